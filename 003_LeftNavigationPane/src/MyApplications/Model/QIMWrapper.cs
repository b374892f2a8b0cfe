using System;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using LeftNavigationPane.Utils;
using DataSyncUtils;
using SetUp.IPPAPIs;
using SetUp.QIM;

namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>
    /// The My Apps pane's way to the user's identity, sign-in and sync (the SetUp identity manager
    /// and IPP operations) and to the host's facts about the company file and the user.
    /// </summary>
    public static class QIMWrapper
    {
        /// <summary>Whether the company file syncs, as last read by the login state.</summary>
        public static bool isSyncSetup;

        /// <summary>Shows the sign-in window; true when the user signed in.</summary>
        public static bool CallSignIn()
        {
            return QBIdentityManager.Instance.Login();
        }

        public static void CallSignOut()
        {
            QBIdentityManager.Instance.LogOff();
        }

        /// <summary>Runs the host's flow that fixes the account's set-up; true when it finished.</summary>
        public static bool CallCatchAll(IntPtr parentHwnd)
        {
            return FEATURESBRIDGE.CallCatchAll(parentHwnd);
        }

        public static void CallSyncNow()
        {
            FEATURESBRIDGE.CallSyncNow();
        }

        /// <summary>Starts setting up the company file's sync with the signed-in user.</summary>
        public static void StartSync()
        {
            IPPOperationMgr.IPPinstance.IsStartSyncChecked = true;
            IPPOperationMgr.IPPinstance.CreateIPPCompany(QBInformation.GetCurrentCompanyName(), false);
            IPPOperationMgr.IPPinstance.StartSetupForCompanyFileAtNow();
        }

        public static bool IsSyncSetup()
        {
            return IPPOperationMgr.IsAlreadyInSync(string.Empty);
        }

        public static void LoadIPPCredentials()
        {
            IPPOperationMgr.IPPinstance.SetoAuthCredentials();
        }

        /// <summary>The signed-in user's OAuth tokens, or null when there are none.</summary>
        public static OAuthCredentials GetOauthToken()
        {
            return QBIdentityManager.Instance.GetOauthTokens();
        }

        public static string GetOpaqueToken()
        {
            return QBIdentityManager.Instance.GetOpaqueToken();
        }

        public static string GetSignedInUserName()
        {
            return QBIdentityManager.Instance.GetCurrentIAMUser();
        }

        public static string GetRealmId()
        {
            return IPPOperationMgr.GetRealmToBeUsed();
        }

        public static string GetLicenseNumber()
        {
            return QBInformation.GetLicenseKey();
        }

        public static bool IsIPPUp()
        {
            return IPPOperationMgr.IPPinstance.PingIPPHealth();
        }

        public static bool IsInternetConnectionAvailable()
        {
            return FEATURESBRIDGE.IsInternetConnectionAvailable();
        }

        public static void EnableFTUForApps()
        {
            FEATURESBRIDGE.EnableFTUForApps();
        }

        public static string GetActiveSku()
        {
            return FEATURESBRIDGE.GetActiveSku();
        }

        public static void GetCustVendEmp(ref long customers, ref long vendors, ref long employees)
        {
            FEATURESBRIDGE.GetCustVendEmp(ref customers, ref vendors, ref employees);
        }

        public static string GetLastSyncTime()
        {
            return FEATURESBRIDGE.GetLastSyncTime();
        }

        public static int GetQBMajorVersion()
        {
            return FEATURESBRIDGE.GetQBMajorVersion();
        }

        public static bool IsAdminUser()
        {
            return FEATURESBRIDGE.IsAdminUser();
        }

        public static bool IsIDPEnabled()
        {
            return FEATURESBRIDGE.IsIDPEnabled();
        }
    }
}
