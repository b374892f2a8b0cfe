using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace DataSyncUtils
{
    /// <summary>
    /// The record is stored in the open company file's cf_sysinfo table, one per desktop user, as the
    /// record's XML.
    /// </summary>
    public partial class QBIdentityManagerCache
    {
        private static readonly string RECORD_KEY = "QBIdentityManagerRecord.";
        private static readonly DataContractSerializer m_recordSerializer = new DataContractSerializer(typeof(QBIdentityManagerRecord));

        /// <summary>
        /// Loads the current desktop user's record of the open company file; with no file open or no
        /// record stored, the cache stays as it was.
        /// </summary>
        public void LoadRecordFromDB()
        {
            using (var retriever = new CompanyInformationRetriever())
            {
                string stored = retriever.GetCFSysInfo(RecordKey(retriever));
                if (!string.IsNullOrEmpty(stored))
                {
                    using (var reader = XmlReader.Create(new StringReader(stored)))
                    {
                        m_QIMCurrentUserRecord = (QBIdentityManagerRecord)m_recordSerializer.ReadObject(reader);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the cached record for the current desktop user; does nothing with no record or no
        /// company file open.
        /// </summary>
        private void SaveToDB()
        {
            QBIdentityManagerRecord record = m_QIMCurrentUserRecord;
            if (record == null)
            {
                return;
            }

            var xml = new StringWriter();
            using (var writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                m_recordSerializer.WriteObject(writer, record);
            }
            using (var retriever = new CompanyInformationRetriever())
            {
                retriever.SetCFSysInfo(RecordKey(retriever), xml.ToString());
            }
        }

        /// <summary>
        /// Caches a signed-in user's tokens and id, starting a record when none is cached, and stores it.
        /// </summary>
        public void CacheSyncParameters(string ippUserID, OAuthCredentials credentials, string opaqueToken)
        {
            if (m_QIMCurrentUserRecord == null)
            {
                m_QIMCurrentUserRecord = new QBIdentityManagerRecord();
            }
            m_QIMCurrentUserRecord.IPPUserID = ippUserID;
            m_QIMCurrentUserRecord.Credentials = credentials;
            m_QIMCurrentUserRecord.OpaqueToken = opaqueToken;
            SaveToDB();
        }

        public void DeleteOAuthTokensForthisUser()
        {
            if (m_QIMCurrentUserRecord != null)
            {
                m_QIMCurrentUserRecord.Credentials = null;
                m_QIMCurrentUserRecord.OpaqueToken = string.Empty;
                SaveToDB();
            }
        }

        public void DeleteIPPUserIDForthisUser()
        {
            if (m_QIMCurrentUserRecord != null)
            {
                m_QIMCurrentUserRecord.IPPUserID = string.Empty;
                SaveToDB();
            }
        }

        private static string RecordKey(CompanyInformationRetriever retriever)
        {
            return RECORD_KEY + retriever.GetCurrentLoggedinQBUserID();
        }
    }
}
