// The host's part of 004's job (merchant data model and EnvConfig): it builds a merchant order from the
// command line, writes it as the service's XML, and prints the service URIs EnvConfig gives for the
// environments file named (or for none).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using OnBoardingServiceAccess.CDM;
using OnBoardingServiceAccess.Utils;

namespace Host
{
    internal static partial class Program
    {
        /// <summary>Points EnvConfig at an environments file (none: the default file under LocalApplicationData).</summary>
        private static void UseEnvironmentsFile(string path)
        {
            EnvConfig.FilenameInternal = path;
            EnvConfig.Reset();
        }

        [Job("merchant-order", "LEGALNAME OWNERFIRST OWNERLAST PHONE EMAIL WEBSITE ACCOUNT ROUTING [ENVIRONMENTS.XML]")]
        private static string MerchantOrderJob(string[] args)
        {
            var order = new MerchantOrder
            {
                AttachUserType = AttachUserType.UPGRADOR,
                AttachUserTypeSpecified = true,
                BusinessInfo = new BusinessInfo
                {
                    LegalName = args[0],
                    DBA = args[0],
                    BusinessPhone = new TelephoneNumber { FreeFormNumber = args[3] },
                    BusinessEmail = new EmailAddress { Address = args[4] },
                    BusinessWebSite = new WebSiteAddress { URI = args[5] },
                    BusinessOwner = new List<BusinessOwner> { new BusinessOwner { FirstName = args[1], LastName = args[2] } }
                },
                DepositAccount = new DepositAccount { AccountNumber = args[6], RoutingNumber = args[7] }
            };
            var text = new StringWriter();
            new XmlSerializer(typeof(MerchantOrder)).Serialize(text, order);

            UseEnvironmentsFile(args.Length > 8 ? args[8] : null);
            var env = EnvConfig.Current;
            var result = new StringBuilder(text.ToString()).AppendLine().AppendLine();
            result.AppendFormat("Environment: {0} (production: {1})", env.ConfigurationName, env.IsProduction).AppendLine();
            foreach (SyncService service in Enum.GetValues(typeof(SyncService)))
                result.AppendFormat("{0} {1}", service, env[service]).AppendLine();
            return result.ToString().TrimEnd();
        }
    }
}
