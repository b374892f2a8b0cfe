/*
 * Checks the onboarding service's data model and environment settings. An order is written with
 * XmlSerializer, read through XPath in the wire namespace, then read back and written again, and
 * two owner types go through DataContractSerializer. EnvConfig is loaded from a temporary
 * environments file, and then from a missing one, which gives the built-in Production defaults.
 * EnvConfigParser is given a broken file, a selection that names nothing, and a duplicate
 * Production entry. EnvConfig's file name and its cached Current are process-wide, so the test
 * that changes them puts them back and resets in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using OnBoardingServiceAccess.CDM;
using OnBoardingServiceAccess.Utils;
using Xunit;

namespace Tests
{
    // EnvConfig is one instance per process: tests that set its file run in this collection.
    [Collection("EnvConfig")]
    public class OnBoardingServiceAccessCDMTests
    {
        /// <summary>
        /// The namespace bound to the "psd" prefix in At; every element the checks look up must be
        /// in it.
        /// </summary>
        private const string Psd = "http://www.intuit.com/psd/cdm/v1";

        /// <summary>
        /// StringWriter reports UTF-16, so the XML declaration says utf-16, which
        /// XmlDocument.LoadXml and XmlSerializer both accept from a string.
        /// </summary>
        private static string Write<T>(T value)
        {
            var text = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(text, value);
            return text.ToString();
        }

        private static T Read<T>(string xml) => (T)new XmlSerializer(typeof(T)).Deserialize(new StringReader(xml));

        // Reads a path as the merchant client does: "//psd:" + path in the wire namespace.
        private static string At(string xml, string path)
        {
            // The result is the first match in document order, or null when nothing matches, so a
            // missing element fails the equality check instead of throwing.
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("psd", Psd);
            // Each slash gets the prefix, so "MerchantOrder/Id" becomes the query
            // "//psd:MerchantOrder/psd:Id".
            return doc.SelectSingleNode("//psd:" + path.Replace("/", "/psd:"), ns)?.InnerText;
        }

        /// <summary>
        /// Wraps the environment entries in a config root, with the given name as the Current
        /// selection.
        /// </summary>
        private static string Environments(string current, string body) =>
            "<OnBoardingServiceEnvironmentConfig><Current>" + current + "</Current><OnBoardingServiceEnvironments>"
            + body + "</OnBoardingServiceEnvironments></OnBoardingServiceEnvironmentConfig>";

        [Fact]
        public void OrderIsWrittenWithTheElementsTheClientReadsAndReadsBack()
        {
            // The business and its owner share one address, so OwnerAddress/PostalCode is expected
            // to be "62701" like the business address.
            var address = new PhysicalAddress { Line1 = "1 Main St", City = "Springfield", PostalCode = "62701", CountrySubDivisionCode = "IL" };
            var order = new MerchantOrder
            {
                Id = "17", MasterAccountId = "m1", RealmId = "r1",
                AttachUserType = AttachUserType.Upgrador, AttachUserTypeSpecified = true, Status = DecisionEnum.INREVIEW,
                OfferDetail = new OfferDetail { OfferingProgramId = "offer", BrandId = "brand" },
                BusinessInfo = new BusinessInfo
                {
                    LegalName = "Ann's Bakery", DBA = "Bakery", EIN = "12-345", IndustryName = "Food", OwnershipType = "LLC",
                    BusinessAddress = address,
                    BusinessPhone = new TelephoneNumber { CountryCode = "1", AreaCode = "217", ExchangeCode = "555", Extension = "9", FreeFormNumber = "2175550100" },
                    BusinessEmail = new EmailAddress { Address = "ann@example.com" },
                    BusinessWebSite = new WebSiteAddress { URI = "http://bakery.example" },
                    BusinessOwner = new List<BusinessOwner> { new BusinessOwner { FirstName = "Ann", MiddleName = "B", LastName = "Lee", SSN = "078", DOB = "1970-01-02", OwnerAddress = address } }
                },
                DepositAccount = new DepositAccount { AccountNumber = "12345", RoutingNumber = "021000021" }
            };

            // This is the text the expected paths are checked against, as the merchant client
            // would read it.
            var xml = Write(order);

            // Wire names can differ from property names: OfferingProgramId is expected under
            // OfferId, and DecisionEnum.INREVIEW as "InReview".
            var expected = new Dictionary<string, string>
            {
                ["MerchantOrder/Id"] = "17", ["MerchantOrder/MasterAccountId"] = "m1", ["MerchantOrder/RealmId"] = "r1",
                ["MerchantOrder/Status"] = "InReview", ["MerchantOrder/AttachUserType"] = "Upgrador",
                ["MerchantOrder/OfferDetail/OfferId"] = "offer", ["MerchantOrder/OfferDetail/BrandId"] = "brand",
                ["MerchantOrder/BusinessInfo/LegalName"] = "Ann's Bakery", ["MerchantOrder/BusinessInfo/DBA"] = "Bakery",
                ["MerchantOrder/BusinessInfo/EIN"] = "12-345", ["MerchantOrder/BusinessInfo/IndustryName"] = "Food",
                ["MerchantOrder/BusinessInfo/OwnershipType"] = "LLC",
                ["MerchantOrder/BusinessInfo/BusinessAddress/CountrySubDivisionCode"] = "IL",
                ["MerchantOrder/BusinessInfo/BusinessPhone/ExchangeCode"] = "555",
                ["MerchantOrder/BusinessInfo/BusinessPhone/FreeFormNumber"] = "2175550100",
                ["MerchantOrder/BusinessInfo/BusinessEmail/Address"] = "ann@example.com",
                ["MerchantOrder/BusinessInfo/BusinessWebSite/URI"] = "http://bakery.example",
                ["MerchantOrder/BusinessInfo/BusinessOwner/FirstName"] = "Ann",
                ["MerchantOrder/BusinessInfo/BusinessOwner/DOB"] = "1970-01-02",
                ["MerchantOrder/BusinessInfo/BusinessOwner/OwnerAddress/PostalCode"] = "62701",
                ["MerchantOrder/DepositAccount/AccountNumber"] = "12345", ["MerchantOrder/DepositAccount/RoutingNumber"] = "021000021",
            };
            // Written again after a read, so a value the read drops or renames fails the second
            // check for its path.
            var again = Write(Read<MerchantOrder>(xml));
            foreach (var path in expected)
            {
                // Assert.True with the path as message, so a failure names the element that
                // differs.
                Assert.True(path.Value == At(xml, path.Key), path.Key);
                Assert.True(path.Value == At(again, path.Key), "read back: " + path.Key);
            }

            // LastName is not in the path table, so it is checked on the object that was read.
            var back = Read<MerchantOrder>(xml);
            Assert.Equal("Lee", back.BusinessInfo.BusinessOwner[0].LastName);

            // The contract serializer writes an owner's names in the model's namespace too.
            foreach (ContactPerson person in new ContactPerson[] { back.BusinessInfo.BusinessOwner[0], new Owner { FirstName = "Ann", Percentage = 60 } })
            {
                // The using block disposes the XmlWriter before contract.ToString() runs, which
                // flushes the output first.
                var contract = new StringWriter();
                using (var writer = XmlWriter.Create(contract))
                    new DataContractSerializer(person.GetType()).WriteObject(writer, person);
                // The element is named after the runtime type, so the paths are
                // "BusinessOwner/FirstName" and then "Owner/FirstName".
                Assert.Equal("Ann", At(contract.ToString(), person.GetType().Name + "/FirstName"));
            }
        }

        [Fact]
        public void EnvConfigGivesTheSelectedEnvironmentsUrisAndTheDefaultsWithoutAFile()
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, Environments("Local",
                    "<OnBoardingServiceEnvironment Name='Other'><OnBoardingServiceBase>http://127.0.0.1:1</OnBoardingServiceBase></OnBoardingServiceEnvironment>"
                    + "<OnBoardingServiceEnvironment Name='Local'><OnBoardingServiceBase>http://127.0.0.1:2</OnBoardingServiceBase>"
                    + "<PAAFServiceBase>http://127.0.0.1:3</PAAFServiceBase><IPPServiceBase>http://127.0.0.1:4</IPPServiceBase></OnBoardingServiceEnvironment>"));
                // Reset follows each change of file so that Current is built from the new file.
                EnvConfig.FilenameInternal = file;
                EnvConfig.Reset();
                var local = EnvConfig.Current;
                Assert.Equal("Local", local.ConfigurationName);
                Assert.False(local.IsProduction);
                Assert.Equal("http://127.0.0.1:2/v1/orders", local[SyncService.CreateOrder].ToString());
                Assert.Equal("http://127.0.0.1:3/paaf/v1/recoverlogin", local[SyncService.RecoverAutoLogin].ToString());
                Assert.Equal("http://127.0.0.1:4/v1/user/current", local[SyncService.V1_USER_CURRENT].ToString());
                // Current is cached: a second read returns the same instance until the next Reset.
                Assert.Same(local, EnvConfig.Current);

                // With no file at this path, Current falls back to Production and its built-in
                // bases.
                EnvConfig.FilenameInternal = file + ".missing";
                EnvConfig.Reset();
                var production = EnvConfig.Current;
                Assert.Equal("Production", production.ConfigurationName);
                Assert.True(production.IsProduction);
                Assert.Equal(OnBoardingServiceEnvironment.OnBoardingServiceBaseDefault + "/v1/accounts", production[SyncService.FindAccountById].ToString());
                // Every service has a URI; the callers append the template path and the token to these two.
                foreach (SyncService service in Enum.GetValues(typeof(SyncService)))
                    Assert.NotNull(production[service]);
                // This URI is just the IPP base with a trailing slash.
                Assert.Equal(OnBoardingServiceEnvironment.IPPServiceBaseDefault + "/", production[SyncService.SYNC_TEMPLATE_UPLOAD].ToString());
                Assert.EndsWith("/myapps/v1/hydrate?token=", production[SyncService.MyAppsHydrateUrl].ToString());
            }
            finally
            {
                // Clears the file name and resets, so later tests in the EnvConfig collection see
                // the defaults and not the deleted file.
                EnvConfig.FilenameInternal = null;
                EnvConfig.Reset();
                File.Delete(file);
            }
        }

        [Fact]
        public void EnvironmentsFileFaultsKeepProductionOrTheDefaults()
        {
            // The unclosed root tag cannot be parsed, and the selection stays Production.
            Assert.Equal("Production", new EnvConfigParser("<OnBoardingServiceEnvironmentConfig>").SelectedEnvironmentName);
            // A Current name that no listed environment has also leaves Production selected.
            Assert.Equal("Production", new EnvConfigParser(Environments("Nowhere",
                "<OnBoardingServiceEnvironment Name='Local' />")).SelectedEnvironmentName);

            // An entry named Production never replaces the built-in one; a missing base keeps its default.
            var parser = new EnvConfigParser(Environments("Local",
                "<OnBoardingServiceEnvironment Name='production'><OnBoardingServiceBase>http://127.0.0.1:1</OnBoardingServiceBase></OnBoardingServiceEnvironment>"
                + "<OnBoardingServiceEnvironment Name='Local'><IPPServiceBase> http://127.0.0.1:4 </IPPServiceBase></OnBoardingServiceEnvironment>"));
            // Two environments, the built-in Production and Local: the entry named "production"
            // does not add a third.
            Assert.Equal(2, parser.Environments.Count);
            Assert.Equal(OnBoardingServiceEnvironment.OnBoardingServiceBaseDefault, parser.Environments.Find("Production").OnBoardingServiceBase);
            var local = parser.SelectedEnvironment;
            Assert.Equal("Local", local.Name);
            // Local gives no PAAF base, so it gets the default.
            Assert.Equal(OnBoardingServiceEnvironment.PAAFServiceBaseDefault, local.PAAFServiceBase);
            // The spaces around the listed IPP base are dropped.
            Assert.Equal("http://127.0.0.1:4", local.IPPServiceBase);
            Assert.False(local.IsProduction);

            // The file the parser writes reads back to the same selection and bases.
            var again = new EnvConfigParser(parser.GetSerializedEnvConfig()).SelectedEnvironment;
            // The parser's output file was read by a new parser, which must keep the Local
            // selection and its listed IPP base.
            Assert.Equal("Local", again.Name);
            Assert.Equal("http://127.0.0.1:4", again.IPPServiceBase);
        }
    }
}
