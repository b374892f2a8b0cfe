using System;
using SetUp.IPPAPIs;
using SetUp.IPPCommonTypes;
using SetUp.QIM;
using SetUp.Utils;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using Intuit.CynoRen.SyncManagerServiceConsumer;
using DataSyncUtils;
using ManagedCommon.Utils.Tracing;


namespace SetUp.IPPAPIs
{
    /// <summary>
    /// IPPOperationMgr serves as a data for IPP UI.
    /// </summary>
    public class IPPOperationMgr
    {
        /// <summary>
        /// Created once with the licence key and product id. Every method that replaces oAuthCrens
        /// also pushes the new tokens here, so later calls such as CreateCompany run as the current
        /// user.
        /// </summary>
        private IPPAPIsConsumer ippAPIUsr;
        private bool canWeSkipThis = false;
        public string IppRealmId { get; set; } = string.Empty;

        /// <summary>
        /// Reached only through IPPinstance. Both fields start as fresh objects, so
        /// GetoAuthCredentials and GetCompResponse return non-null values until something replaces
        /// them.
        /// </summary>
        private IPPOperationMgr()
        {
            //Construct: Initialize all the solution level params.
            ippAPIUsr = new IPPAPIsConsumer(QBInformation.GetLicenseKey(), QBInformation.GetProductId());

            oAuthCrens = new Intuit.CynoRen.SyncManagerServiceCommonTypes.OAuthCredentials();
            cmpRspns = new CompanyResponse();
        }

        /// <summary>
        /// Built on first access and then shared by every caller for the rest of the process.
        /// </summary>
        public static IPPOperationMgr IPPinstance
        {
            get
            {
                // Lazy Initialization if the instance is null
                if (ippInstance == null)
                {
                    ippInstance = new IPPOperationMgr();
                }

                return ippInstance;
            }
        }

        private static IPPOperationMgr ippInstance;

        #region Public APIs
        /// <summary>
        /// API to retunr oAth cridentials.
        /// </summary>
        /// <returns></returns>
        public Intuit.CynoRen.SyncManagerServiceCommonTypes.OAuthCredentials GetoAuthCredentials()
        {
            return oAuthCrens;
        }
        /// <summary>
        /// Method to SetOAuth Cridnetials.
        /// </summary>
        public void SetoAuthCredentials()
        {
            // Credentials that already have both a key and a secret are kept. Otherwise they are
            // reloaded from the identity cache, which returns null when it holds no record.
            if ((oAuthCrens == null) || (oAuthCrens.AccessKey == null) || (oAuthCrens.AccessKeySecret == null))
            {
                oAuthCrens = QBIdentityManager.Instance.GetOauthTokens();
                ippAPIUsr.OAuthTokens = oAuthCrens;
            }            
        }
        /// <summary>
        /// API to get CompanyResponse()
        /// </summary>
        /// <returns></returns>
        public CompanyResponse GetCompResponse()
        {
            return cmpRspns;
        }
        /// <summary>
        /// Method to Get/Sets Login check box value.
        /// </summary>
        public bool IsStartSyncChecked
        {
            get
            {
                return m_bIsStartSyncChecked;
            }
            set
            {
                m_bIsStartSyncChecked = value;
            }
        }

        private bool m_bIsStartSyncChecked = false;
        //IPP APIs exposed to IPP UI layer.
        //IPP Auth Login
        /// <summary>
        /// This is call as part of IPP Login operation. After successful call
        /// the oAuthCridential will be populated as part of this.
        /// </summary>
        /// <param name="userID"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool LoginAndGetOAuthTokens(string userID, string password)
        {
            // This is always true. The method reports no failure through its return value.
            bool bIPPLoginResponse = true;

            //Call the IPP API to to login
            //This will also store the credentials in Crediential Vault (SyncMgr).
            oAuthCrens = QBIdentityManager.Instance.LoginAs(userID, password);
            // Keeps the consumer in step with oAuthCrens, so company calls use the newly signed-in
            // user.
            ippAPIUsr.OAuthTokens = oAuthCrens;

            return bIPPLoginResponse;
        }

        /// <summary>
        /// Clears only the start-sync choice. Credentials, the company response and IppRealmId are
        /// kept.
        /// </summary>
        public void ResetIPPOpsMgr()
        {
            IsStartSyncChecked = false;
        }

        /// <summary>
        /// IPP User Registration scenario. With this user account will be created in the IPP.
        /// </summary>
        /// <param name="newUserReq"></param>
        /// <returns></returns>
        public bool CreateIPPAccount(RegisterIPPAccountRequest newUserReq)
        {
            // This is always true, as with login.
            bool bIPPAccStatus = true;

            // This will also store the credentials and intuit opaque token in Credentials Vault (SyncMgr).
            oAuthCrens = QBIdentityManager.Instance.CreateIPPAccount(newUserReq);
            ippAPIUsr.OAuthTokens = oAuthCrens;

            return bIPPAccStatus;
        }

        public static string GetCurrentIAMUser()
        {
            return QBIdentityManager.Instance.GetCurrentIAMUser();
        }

        /// <summary>
        /// PingIPPHealth: To determine whether IPP is up and running.
        /// </summary>
        /// <returns></returns>
        public bool PingIPPHealth()
        {
            return ippAPIUsr.PingIPP();
        }

        //IPP Check User

        /// <summary>
        /// Method to Check whether the given user exists or not.
        /// </summary>
        /// <param name="userID"></param>
        /// <returns></returns>
        public bool CheckUsrExists(string userID)
        {
            return ippAPIUsr.DoesUserExists(userID);
        }

        // "Company" APIs

        /// <summary>
        /// Method to Initiate the sync process.
        /// </summary>
        public void StartSetupForCompanyFileAtFileOpen()
        {
            // Sync setup starts only when the user ticked the start-sync option. Otherwise the
            // call does nothing.
            if (IsStartSyncChecked)
            {                
                CompanyFileSyncStarter syncStarter = CompanyFileSyncStarter.Instance();
                // The realm comes from the last CreateIPPCompany call. Before that call it is
                // whatever a new CompanyResponse holds.
                syncStarter.SetSyncParameters(GetoAuthCredentials(), (GetCompResponse().RealmId));
                syncStarter.StartSetupForCompanyFileAtFileOpen();
            }
        }
        /// <summary>
        /// Method to Initiate the sync process.
        /// </summary>
        public void StartSetupForCompanyFileAtNow()
        {
            if (IsStartSyncChecked)
            {
                CompanyFileSyncStarter syncStarter = CompanyFileSyncStarter.Instance();
                syncStarter.SetSyncParameters(GetoAuthCredentials(), (GetCompResponse().RealmId));
                syncStarter.StartSetupForCompanyFileNow();
            }
        }

        /// <summary>
        /// Gets whether user has clicked any button in the overlay
        /// </summary>
        /// <returns></returns>
        public bool CanWeSkipThis()
        {
            return canWeSkipThis;
        }

        /// <summary>
        /// Sets whether user has clicked any button in the overlay
        /// </summary>
        public void SetSkipThis(bool bOktoSkip)
        {
            canWeSkipThis = bOktoSkip;
        }
        /// <summary>
        /// Method to Cancel Operations
        /// </summary>
        public void CancelLogin()
        {
            // Also resets the identity cache. The next SetoAuthCredentials therefore reloads from
            // a reset cache rather than reusing these tokens.
            IsStartSyncChecked = false;
            QBIdentityManager.Instance.CancelCompanyFileSetup();
            oAuthCrens = null;
        }

        /// <summary>
        /// Method SetIPPCompany Account info and Sample company file info
        /// </summary>
        /// <param name="strCompanyFile"></param>
        /// <param name="bSample"></param>
        /// <returns></returns>
        public bool CreateIPPCompany(string strCompanyFile, bool bSample)
        {
            // Read realm for companyfile on atleast local machine
            string savedRealm = QBInformation.GetRealmToBeUsedForSetup();
            // This is always true. Failures are not reported through the return value.
            bool status = true;
            
            // An online company is created only when no realm is saved. The new realm is stored at
            // once, so a crash before sync setup finishes reuses that company instead of creating
            // a second one.
            if (string.IsNullOrEmpty(savedRealm))
            {
                CompanyRequest createCompanyReq = new CompanyRequest();
                createCompanyReq.CompanyName = strCompanyFile;
                createCompanyReq.IsSample = bSample;
                cmpRspns = ippAPIUsr.CreateCompany(createCompanyReq);

                //write realm locally for the case of crash
                QBInformation.SetRealmToBeUsedForSetup(cmpRspns.RealmId);
            }
            else
            {
                // Saved realm is found, re-use it
                TraceMessage.Info("Found a RealmToBeUsedForSetup in cf_sysinfo, re-using: " + savedRealm);

                // The saved realm always wins. A mismatched or empty response is replaced by one
                // that carries only the saved realm.
                if (string.IsNullOrEmpty(cmpRspns.RealmId) || cmpRspns.RealmId != savedRealm) // No realm in cmpRspns (probably returned by CheckUser)
                {
                    // We should not reach here, if it happened - it's a bug. Still, use saved realm
                    // because that was the one used at the beginning (when CreateCompany (or UpdateCompany) was called initially).
                    TraceMessage.Info(string.Format("RelamToBeUsedForSetup={0} is not same as current company response realm", savedRealm));
                    cmpRspns = new CompanyResponse() { RealmId = savedRealm };
                }
            }

            // IppRealmId is overwritten only by a non-empty realm, so an empty response leaves the
            // previous value in place.
            if (!(string.IsNullOrEmpty(cmpRspns.RealmId)))
            {
                IppRealmId = cmpRspns.RealmId;
            }

            return status;

        }

        public static bool IsAlreadyInSync(string companyfile)
        {
            // Any exception is logged and treated as "not in sync".
            try
            {
                return SetUp.Utils.FEATURESBRIDGE.IsDataSyncSetupComplete();
            }
            catch (Exception ex)
            {
                TraceMessage.Error("error occured in IsAlreadyInSync event" + ex.ToString());
            }
            return false;
        }

        public static string GetSynUserName(string companyfile)
        {
            string synUserName = "";
            try
            {
                // An empty file name returns "" without contacting the sync manager. A null name
                // throws here, is caught below, and also yields "".
                if (!(companyfile.Equals(String.Empty)))
                {
                    using (SyncManagerServiceClient syncmgrSvcClient = new SyncManagerServiceClient())
                    {
                        // Any failure of the service call is logged and yields "".
                        IPPUserInfo userInfo = syncmgrSvcClient.GetSyncUserInformation(companyfile);

                        synUserName = userInfo.LoginId;
                    }
                }
            }

            catch (Exception ex)
            {
                TraceMessage.Error("error occured in GetSynUserInfo event" + ex.ToString());
            }

            return synUserName;
        }

        public static string GetRealmToBeUsed()
        {
            return QBInformation.GetRealmToBeUsedForSetup();
        }
        #endregion Public APIs

        //Oauth Cridentials
        private Intuit.CynoRen.SyncManagerServiceCommonTypes.OAuthCredentials oAuthCrens;

        //Company Rsp
        private CompanyResponse cmpRspns;

    }
}
