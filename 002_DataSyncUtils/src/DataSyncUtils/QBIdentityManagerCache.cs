/*
 * Caches the identity record for the current user of the company file. CompanyFileOpened loads the
 * record from the database only when none is cached. CompanyFileClosed saves the record, drops it,
 * then clears the native identity-manager keys, in that order. ResetCache drops the record only
 * when the retriever's file manager pointer is null. GetRecord and IsLoaded report the cached
 * record, which may be null.
 */
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace DataSyncUtils
{
    public class QBIdentityManagerRecord
    {
        private OAuthCredentials m_credentials;
        private string m_opaqueToken;
        private string m_ippUserID;
        private IPPUserInfo m_userInfo;

        /// <summary>
        /// Starts with null credentials and user info and empty strings for both tokens.
        /// </summary>
        public QBIdentityManagerRecord()
        {
            m_credentials = null;
            m_opaqueToken = string.Empty;
            m_ippUserID = string.Empty;
            m_userInfo = null;
        }

        public OAuthCredentials Credentials
        {
            get { return m_credentials; }
            set { m_credentials = value; }
        }

        public string OpaqueToken
        {
            get { return m_opaqueToken; }
            set { m_opaqueToken = value; }
        }

        public string IPPUserID
        {
            get { return m_ippUserID; }
            set { m_ippUserID = value; }
        }

        public IPPUserInfo UserInfo
        {
            get { return m_userInfo; }
            set { m_userInfo = value; }
        }
    }

    public partial class QBIdentityManagerCache
    {
        private QBIdentityManagerRecord m_QIMCurrentUserRecord;

        public void SetIPPUserInfo(IPPUserInfo userInfo)
        {
            QBIdentityManagerRecord record = m_QIMCurrentUserRecord;
            // With no cached record the call does nothing, so the user info passed in is dropped.
            if (record != null)
            {
                record.UserInfo = userInfo;
            }
        }

        public unsafe void ResetCache()
        {
            using (var retriever = new CompanyInformationRetriever())
            {
                // A non-null pointer returns early and keeps the cached record; the retriever is
                // still disposed by the using block.
                if (retriever.GetActiveFileManager() != null)
                    return;
                m_QIMCurrentUserRecord = null;
            }
        }

        public void CompanyFileOpened()
        {
            // An already cached record is kept rather than reloaded, so repeated open events do
            // not read the database again.
            if (m_QIMCurrentUserRecord == null)
            {
                LoadRecordFromDB();
            }
        }

        public void CompanyFileClosed()
        {
            // The record is saved before it is set to null and before the keys are cleared.
            SaveToDB();
            m_QIMCurrentUserRecord = null;
            using (var retriever = new CompanyInformationRetriever())
            {
                retriever.ClearQIMKeys();
            }
        }

        public void CompleteCacheForUnassociatedTokens()
        {
            SaveToDB();
        }

        public QBIdentityManagerRecord GetRecord()
        {
            return m_QIMCurrentUserRecord;
        }

        public bool IsLoaded()
        {
            return null != m_QIMCurrentUserRecord;
        }
    }
}
