/*
 * Keeps the signed-in IPP identity for setup. A single shared instance wraps a
 * QBIdentityManagerCache, which is loaded from the database on first use through Instance. LoginAs
 * and CreateIPPAccount get tokens from the IPP consumer and store the user ID, OAuth tokens and
 * opaque token in that cache. They then attach first and last names, taken from the earlier cached
 * record, from the registration request, or from the current-user web call whose XML reply is
 * parsed here. The getters only read the cached record and return empty or null when none exists,
 * except GetOauthTokens, which may also fetch missing names online.
 */
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using DataSyncUtils;
using ManagedCommon.Utils.Tracing;
using SetUp.IPPAPIs;
using SetUp.IPPCommonTypes;
using SetUp.Utils;
using System;
using System.Xml;
using OnBoardingServiceAccess.Utils;
using System.Windows.Forms;

using static OnBoardingServiceAccess.Utils.EnvConfig;

namespace SetUp.QIM
{
    /// <summary>
    /// This class is the QIM proxy that works with SyncManagerUtils.QBIdentityManagerCacheManager.cs class to identify 
    /// the user, and save the relevant identity and cridential information.    
    /// </summary>
    public class QBIdentityManager
    {
        /// <summary>
        /// The cache is created empty here; its database record is read later by
        /// LoadCacheIfNecessary, not by the constructor.
        /// </summary>
        private QBIdentityManager()
        {
            this.m_QIMCache = new QBIdentityManagerCache();
        }

        /// <summary>
        /// Every access runs the load check, so a load that leaves the cache unloaded is tried
        /// again on the next access; once the cache reports loaded, the record is not read again
        /// here.
        /// </summary>
        public static QBIdentityManager Instance
        {
            get
            {
                instance.LoadCacheIfNecessary();
                return instance;
            }
        }

        private void LoadCacheIfNecessary()
        {
            if (!this.m_QIMCache.IsLoaded())
            {
                this.m_QIMCache.LoadRecordFromDB();
            }
        }

        /// <summary>
        /// Turns the reply of the current-user call into an IPPUserInfo, or throws. The apiv1
        /// prefix is bound to whatever namespace the root element uses, so the XPath queries match
        /// whatever namespace URI the reply carries. ErrorCode text of "0" means success; a missing
        /// ErrorCode node yields an empty string and goes to the failure branch.
        /// </summary>
        private IPPUserInfo ParseIPPUserInfoFromXML(string userInfoXML)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the reply are not fetched
            // while the XML loads.
            doc.XmlResolver = null;
            doc.LoadXml(userInfoXML);

            XmlNamespaceManager nsManager = new XmlNamespaceManager(doc.NameTable);
            nsManager.AddNamespace("apiv1", doc.DocumentElement.NamespaceURI);

            string errorCode = GetNodeValue(ref doc, "/apiv1:UserResponse/apiv1:ErrorCode", nsManager);

            if (!string.IsNullOrEmpty(errorCode) && errorCode.Equals("0", StringComparison.OrdinalIgnoreCase))
            {
                // success
                string firstName = GetNodeValue(ref doc, "/apiv1:UserResponse/apiv1:User/apiv1:FirstName", nsManager);
                string lastName = GetNodeValue(ref doc, "/apiv1:UserResponse/apiv1:User/apiv1:LastName", nsManager);
                string email = GetNodeValue(ref doc, "/apiv1:UserResponse/apiv1:User/apiv1:EmailAddress", nsManager);
                string screenName = GetNodeValue(ref doc, "/apiv1:UserResponse/apiv1:User/apiv1:ScreenName", nsManager);
                // Any IsVerified text other than true in some letter case, including the empty
                // string from a missing node, counts as not verified.
                bool isVerified = string.Equals(GetNodeValue(ref doc, "/apiv1:UserResponse/apiv1:User/apiv1:IsVerified", nsManager), "true", StringComparison.OrdinalIgnoreCase);
                string userName = screenName;
                // IPP does not provide a separate username in API response, since email is preferred method of login supported by GP
                // IPP API layer just maintains this instead of login name
                string fullName = string.Empty;
                string guid = string.Empty;
                return new IPPUserInfo(guid, isVerified, screenName, email, userName, lastName, firstName, fullName);
            }
            else
            {
                // failure
                IPPErrorCodes error;
                try
                {
                    // Enum.Parse accepts a member name or a number. Text that is neither, such as
                    // the empty string from a missing node, throws ArgumentException, which
                    // becomes an InvalidResponseException carrying the whole reply. A parsed code
                    // becomes an IPPException instead.
                    error = (IPPErrorCodes)Enum.Parse(typeof(IPPErrorCodes), errorCode);
                }
                catch (ArgumentException)
                {
                    // errorCode is invalid i.e. unexpected, wrap in InvlaidResponse exception
                    throw new InvalidResponseException(userInfoXML);
                }

                // throw an exception with the relevant code and details
                throw new IPPException(error, "/api/v1/user/current failure, respose: " + userInfoXML);
            }
        }

        /// <summary>
        /// Returns the inner text of the first node matching the path, or the empty string when
        /// nothing matches, so callers get an empty string instead of null when the node is absent.
        /// </summary>
        private string GetNodeValue(ref XmlDocument oDoc, string xpath, XmlNamespaceManager nsManager)
        {
            XmlNode node = oDoc.SelectSingleNode(xpath, nsManager);

            if ((node != null) && (node.InnerText != null))
            {
                return node.InnerText;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Fetches the signed-in user's details with the given tokens: a GET to the configured
        /// current-user address with an empty body and IPP_USER_INFO_TIMEOUT, then the reply is
        /// parsed. Web and parse failures propagate; both callers catch and log them.
        /// </summary>
        private IPPUserInfo GetIPPUserInfo(OAuthCredentials oAuthToken)
        {
            if (oAuthToken == null)
            {
                throw new InvalidOperationException(@"Null OAuth credentials, cannot continue");
            }

            OAuthWebRequestProcessor oAuthWRP = new OAuthWebRequestProcessor(oAuthToken);
            string userInfoXML = oAuthWRP.SendWebRequest(EnvConfig.Current[SyncService.V1_USER_CURRENT].ToString(),
                "GET", "", IPP_USER_INFO_TIMEOUT);

            return ParseIPPUserInfoFromXML(userInfoXML);
        }

        /// <summary>
        /// Signs in, caches the result and returns the new OAuth tokens. A failing Login call
        /// propagates before anything is cached. Names are reused only from a cached record with
        /// the same user ID, compared ignoring case, and only when both are non-empty; a record
        /// with a first name but an empty last name still triggers the online fetch.
        /// </summary>
        public OAuthCredentials LoginAs(string userID, string password)
        {
            string firstName = string.Empty;
            string lastName = string.Empty;

            string QBLicenseKey = QBInformation.GetLicenseKey();
            string QBProductId = QBInformation.GetProductId();

            // A missing license key or product ID is logged and replaced by the placeholder
            // constants, so the consumer can still be built.
            if (string.IsNullOrEmpty(QBLicenseKey) || string.IsNullOrEmpty(QBProductId))
            {
                TraceMessage.Error(@"Unable to get QB License Key and ProductId.");
                QBLicenseKey = UNKNOWN_QBLICENSE_KEY;
                QBProductId = UNKNOWN_PRODUCTID;
            }

            IPPAPIsConsumer ippAPIUser = new IPPAPIsConsumer(QBLicenseKey, QBProductId);
            LoginTokens lts = ippAPIUser.Login(userID, password);

            // Read before CacheSyncParameters, so the names come from the record that existed
            // before this sign-in.
            QBIdentityManagerRecord oldUserRecord = this.m_QIMCache.GetRecord();
            if (oldUserRecord != null && oldUserRecord.UserInfo != null
                && string.Equals(oldUserRecord.IPPUserID, userID, StringComparison.OrdinalIgnoreCase))
            {
                // UserInfo maynot have been null, but the fields may be empty
                firstName = oldUserRecord.UserInfo.FirstName;
                lastName = oldUserRecord.UserInfo.LastName;
            }

            // Credentials are cached before the name lookup, so a failed lookup still leaves the
            // tokens stored.
            m_QIMCache.CacheSyncParameters(userID, lts.OAuthTokens, lts.OpaqueToken);

            // If both firstname and lastname are available from previous record... 
            if (!string.IsNullOrEmpty(firstName) && !string.IsNullOrEmpty(lastName))
            {
                // make one record based on previous record name
                IPPUserInfo userInfo = new IPPUserInfo(string.Empty, false, userID, userID, userID, lastName, firstName, string.Empty);
                // The rebuilt info uses the user ID as screen name, email and user name, with
                // verified set to false and an empty guid and full name.
                this.m_QIMCache.SetIPPUserInfo(userInfo);
            }
            else
            {
                // go online and fetch the name, since it is unknown right now
                try
                {
                    IPPUserInfo ippUserInfo = GetIPPUserInfo(lts.OAuthTokens);
                    this.m_QIMCache.SetIPPUserInfo(ippUserInfo);
                }
                catch (Exception e)
                {
                    // A failed name fetch is only logged; the tokens are still returned.
                    TraceMessage.Error("Failed to get IPPUserInfo: " + e);
                }

            }

            return lts.OAuthTokens;
        }

        /// <summary>
        /// Registers a new IPP account and caches it like LoginAs, but takes the names from the
        /// request, so no online lookup happens. The request's UserID fills screen name, email and
        /// user name.
        /// </summary>
        public OAuthCredentials CreateIPPAccount(RegisterIPPAccountRequest newUserReq)
        {
            string QBLicenseKey = QBInformation.GetLicenseKey();
            string QBProductId = QBInformation.GetProductId();

            // Same placeholder fallback as in LoginAs.
            if (string.IsNullOrEmpty(QBLicenseKey) || string.IsNullOrEmpty(QBProductId))
            {
                TraceMessage.Error(@"Unable to get QB License Key and ProductId.");
                QBLicenseKey = UNKNOWN_QBLICENSE_KEY;
                QBProductId = UNKNOWN_PRODUCTID;
            }

            IPPAPIsConsumer ippAPIUser = new IPPAPIsConsumer(QBLicenseKey, QBProductId);
            LoginTokens lts = ippAPIUser.RegisterIPPAccount(newUserReq);
            m_QIMCache.CacheSyncParameters(newUserReq.UserID, lts.OAuthTokens, lts.OpaqueToken);
            IPPUserInfo userInfo = new IPPUserInfo(string.Empty, false, newUserReq.UserID,
                                                        newUserReq.UserID, newUserReq.UserID, newUserReq.LastName,
                                                        newUserReq.FirstName, string.Empty);
            m_QIMCache.SetIPPUserInfo(userInfo);

            return lts.OAuthTokens;
        }

        /// <summary>
        /// Clears the cached identity record through ResetCache.
        /// </summary>
        public void CancelCompanyFileSetup()
        {
            this.m_QIMCache.ResetCache();
        }

        /// <summary>
        /// Shows the login dialog modally. Only an OK result counts as success, so Cancel or
        /// closing the window returns false.
        /// </summary>
        public bool Login()
        {
            LoginUI loginUI = new LoginUI();
            DialogResult loginResult = loginUI.ShowDialog();
            if (loginResult == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets current IAM user name/ID, which can be different from QB user associated with the ESI session
        /// </summary>
        /// <returns>IAM user ID</returns>
        public string GetCurrentIAMUser()
        {
            // Returns the IPP user ID of the cached record, or the empty string when there is no
            // record.
            QBIdentityManagerRecord record = this.m_QIMCache.GetRecord();

            if (record != null)
            {
                return record.IPPUserID;
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the cached OAuth tokens, or null when no record exists. When tokens exist but
        /// either name is empty, it fetches user info online with those tokens and caches it. A
        /// failure there is logged and the cached tokens are returned anyway, so this getter can
        /// wait on a web call.
        /// </summary>
        public OAuthCredentials GetOauthTokens()
        {
            QBIdentityManagerRecord record = this.m_QIMCache.GetRecord();

            if (record == null)
            {
                return null;
            }

            string firstName = string.Empty;
            string lastName = string.Empty;

            if (record.UserInfo != null)
            {
                // UserInfo maynot have been null, but the fields may be empty
                firstName = record.UserInfo.FirstName;
                lastName = record.UserInfo.LastName;
               
            }

            if (record.Credentials != null)
            {
                // If firstname or lastname is not available from previous record... 
                if (string.IsNullOrEmpty(firstName) || string.IsNullOrEmpty(lastName))
                {
                    // go online and fetch the name, since it is unknown right now
                    try
                    {
                        IPPUserInfo ippUserInfo = GetIPPUserInfo(record.Credentials);    
                        this.m_QIMCache.SetIPPUserInfo(ippUserInfo);
                    }
                    catch(Exception e)
                    {
                        TraceMessage.Error("Failed to get IPPUserInfo: " + e);                       
                    }                    
                }
            }
            
            return record.Credentials;
        }

        /// <summary>
        /// Empty string when there is no cached record.
        /// </summary>
        public string GetOpaqueToken()
        {
            QBIdentityManagerRecord record = this.m_QIMCache.GetRecord();

            if (record != null)
            {
                return record.OpaqueToken;
            }

            return string.Empty;
        }

        /// <summary>
        /// Null when there is no cached record.
        /// </summary>
        public IPPUserInfo GetIPPUserInfo()
        {
            QBIdentityManagerRecord record = this.m_QIMCache.GetRecord();

            if (record != null)
            {
                return record.UserInfo;
            }

            return null;
        }


        /// <summary>
        /// Empty when there is no record or the record has no user info.
        /// </summary>
        public string GetFirstName()
        {
            string firstName = string.Empty;
            QBIdentityManagerRecord record = this.m_QIMCache.GetRecord();

            // we need both else, add to user's confusion is chance happens to one of the name being unknown at a particular point in time
            if (record != null)
            {
                firstName = ((null == record.UserInfo) ? string.Empty : record.UserInfo.FirstName); 
            }

            return firstName;
        }

        public string GetLastName()
        {
            string lastName = string.Empty;
            QBIdentityManagerRecord record = this.m_QIMCache.GetRecord();

            if (record != null)
            {
                lastName = ((null == record.UserInfo) ? string.Empty : record.UserInfo.LastName);
            }

            return lastName;
        }


        /// <summary>
        /// Deletes only the OAuth tokens through the cache; other cached user data is not touched
        /// here.
        /// </summary>
        public void LogOff()
        {
            // 1. Delete Oauth tokens for he signing out user
            m_QIMCache.DeleteOAuthTokensForthisUser();

            // 2. keep rest of the user's cached inforamtion
        }

        /// <summary>
        /// Runs LogOff first, then also deletes the cached IPP user ID.
        /// </summary>
        public void RemoveUserIdentityInformation()
        {
            // 1. Delete Oauth tokens for the signing out user
            LogOff();

            // 2. Delete associated user's IPP user ID as well
            m_QIMCache.DeleteIPPUserIDForthisUser();
        }

        /// <summary>
        /// Created during type initialization; callers reach it only through Instance, which adds
        /// the cache load.
        /// </summary>
        private static readonly QBIdentityManager instance = new QBIdentityManager();

        /// <summary>
        /// Placeholders sent in place of a missing license key or product ID.
        /// </summary>
        private readonly string UNKNOWN_QBLICENSE_KEY = "unknown_license_key";
        private readonly string UNKNOWN_PRODUCTID = "unknown_product_id";
        /// <summary>
        /// Passed as the request timeout for the current-user call.
        /// </summary>
        private readonly int IPP_USER_INFO_TIMEOUT = 1000;  // 1 second

        private QBIdentityManagerCache m_QIMCache;
    }
}
