// The host's part of 005's jobs (merchant on-boarding client): it points the host's service settings
// (FeaturesBridge) at the merchant on-boarding stand-in, gets the client for the signed-in user as 009
// does, calls it with the command line's input and prints what comes back as the service's XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using OnBoardingServiceAccess.CDM;
using OnBoardingServiceAccess.Consumer;
using StandIns;

namespace Host
{
    internal static partial class Program
    {
        private const string OnBoardingServer = "MERCHANT_ONBOARDING_URL";

        /// <summary>
        /// The host's settings with the on-boarding service's URLs first: a copy of the settings file that
        /// FeaturesBridge reads from now on.
        /// </summary>
        private static void OnBoardingSettings()
        {
            var path = Environment.GetEnvironmentVariable("FEATURESBRIDGE_SETTINGS");
            path = string.IsNullOrEmpty(path) ? "FeaturesBridge.settings" : path;
            var settings = Path.GetTempFileName();
            File.WriteAllLines(settings, MerchantOnBoardingServer.Settings(ServerUrl<MerchantOnBoardingServer>(OnBoardingServer))
                .Concat(File.Exists(path) ? File.ReadAllLines(path) : new string[0]));
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", settings);
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => File.Delete(settings);
        }

        private static IOnBoardingServiceAccessConsumer OnBoardingClient()
        {
            OnBoardingSettings();
            UseSignInService();
            return OnBoardingServiceAccessConsumerImpl.GetInstanceForNewCompany()
                ?? throw new InvalidOperationException("no client: nobody is signed in");
        }

        private static string Describe(MerchantOrder order)
        {
            if (order == null || order.Id == null)
                return order == null ? "(none: the call failed)" : "no such order";
            var info = order.BusinessInfo;
            var owner = info.BusinessOwner.FirstOrDefault();
            return string.Format("order {0}: {1}, {2}, realm {3}, master account {4}\n{5} (trading as {6}), {7}, phone {8}\nowner {9} {10}",
                order.Id, order.Status, order.AttachUserType, order.RealmId, order.MasterAccountId, info.LegalName, info.DBA,
                info.BusinessEmail.Address, info.BusinessPhone.FreeFormNumber, owner?.FirstName, owner?.LastName);
        }

        private static string Describe(MasterAccount account)
        {
            if (account == null || account.Id == null)
                return account == null ? "(none: the call failed)" : "no such account";
            return "account " + account.Id + ": " + string.Join("; ", account.SubscriptionService.Select(service =>
                string.Format("{0} {1} {2}", service.ServiceType, service.AccountNumber, service.Status)));
        }

        private static MerchantOrder NewOrder(string realmId, string company, string email, string firstName, string lastName)
        {
            return new MerchantOrder
            {
                RealmId = realmId,
                AttachUserTypeSpecified = true,
                AttachUserType = AttachUserType.Upgrador,
                BusinessInfo = new BusinessInfo
                {
                    LegalName = company,
                    DBA = company,
                    BusinessEmail = new EmailAddress { Address = email },
                    BusinessOwner = new List<BusinessOwner> { new BusinessOwner { FirstName = firstName, LastName = lastName } },
                },
            };
        }

        [Job("onboarding-serve", "(keeps a merchant on-boarding stand-in running; set " + OnBoardingServer + " to its URL)")]
        private static string OnBoardingServe(string[] args) => Serve(new MerchantOnBoardingServer(), OnBoardingServer);

        [Job("onboarding-client", "(the client for the signed-in user's tokens)")]
        private static string OnBoardingClientJob(string[] args) => OnBoardingClient().GetType().FullName;

        [Job("onboarding-recommend", "REALMID EMAIL")]
        private static string OnBoardingRecommend(string[] args) => OnBoardingClient().Recommend(args[0], args[1]).ToString();

        [Job("onboarding-accounts", "(the signed-in user's master accounts)")]
        private static string OnBoardingAccounts(string[] args)
        {
            var accounts = OnBoardingClient().findAccounts();
            return accounts == null ? "(none: the call failed)" : accounts.Count == 0 ? "no accounts" : string.Join("\n", accounts.Select(Describe));
        }

        [Job("onboarding-account", "ACCOUNTID")]
        private static string OnBoardingAccount(string[] args) => Describe(OnBoardingClient().FindAccountById(args[0]));

        [Job("onboarding-order-create", "REALMID COMPANY EMAIL FIRSTNAME LASTNAME")]
        private static string OnBoardingOrderCreate(string[] args) =>
            Describe(OnBoardingClient().CreateMerchantOrder(NewOrder(args[0], args[1], args[2], args[3], args[4])));

        [Job("onboarding-order-update", "ORDERID DBA PHONE (finds the order, changes its trading name and phone, sends it back)")]
        private static string OnBoardingOrderUpdate(string[] args)
        {
            var client = OnBoardingClient();
            var order = client.FindOrderById(args[0]);
            order.BusinessInfo.DBA = args[1];
            order.BusinessInfo.BusinessPhone.FreeFormNumber = args[2];
            return Describe(client.UpdateMerchantOrder(order));
        }

        [Job("onboarding-order", "ORDERID")]
        private static string OnBoardingOrder(string[] args) => Describe(OnBoardingClient().FindOrderById(args[0]));

        [Job("onboarding-autologin", "REALMID (a new auto-login ticket for the signed-in user)")]
        private static string OnBoardingAutoLogin(string[] args) => OnBoardingClient().GetAutoLogin(args[0]) ?? "(none)";

        [Job("onboarding-autologin-recover", "REALMID (the last ticket issued)")]
        private static string OnBoardingRecoverAutoLogin(string[] args) => OnBoardingClient().RecoverAutoLogin(args[0]) ?? "(none)";

        /// <summary>
        /// 009's upgrade enrolment (IPPLoginUpgrade.FindAndCreateMerchantAccount): the WPF control does not
        /// load under Mono, so the host follows its path: the client from the file of that name in the
        /// host's folder (none when that fails), then recommend, find the user's accounts and, with none,
        /// create the order.
        /// </summary>
        [Job("onboarding-enrol", "REALMID COMPANY EMAIL FIRSTNAME LASTNAME (009's upgrade enrolment through the file it loads)")]
        private static string OnBoardingEnrol(string[] args)
        {
            OnBoardingSettings();
            UseSignInService();
            IOnBoardingServiceAccessConsumer client;
            try
            {
                var type = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OnBoardingServiceAccessImpl.dll")).GetType("OnBoardingServiceAccess.Consumer.OnBoardingServiceAccessConsumerImpl");
                client = (IOnBoardingServiceAccessConsumer)type.GetMethod("GetInstanceForNewCompany").Invoke(new object(), new object[0]);
            }
            catch (Exception ex)
            {
                return "no client (" + (ex.InnerException ?? ex).Message + "): no order";
            }
            if (!client.Recommend(args[0], args[2]))
                return "not recommended: no order";
            var accounts = client.findAccounts();
            if (accounts == null || accounts.Count != 0)
                return accounts == null ? "accounts unknown: no order" : "has accounts: no order";
            return Describe(client.CreateMerchantOrder(NewOrder(args[0], args[1], args[2], args[3], args[4])));
        }
    }
}
