/*
 * Keeps the registered company files as a list in which each path, compared ignoring case, appears
 * once; both methods lock the list, so adds and reads from different threads do not interleave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace Intuit.CynoRen.QBBridge
{
    /// <summary>
    /// Keeps the open company files in memory, one entry per path (paths compared ignoring case).
    /// </summary>
    internal class CompanyFileInfoRepository : ICompanyFileInfoRepository
    {
        private readonly List<CompanyFileRegistrationInfo> m_companyFiles = new List<CompanyFileRegistrationInfo>();

        public void AddCompanyFileInfo(CompanyFileRegistrationInfo companyFileInfo)
        {
            lock (m_companyFiles)
            {
                // Registering C:\A.qbw and then c:\a.qbw leaves one entry, the second, at the end
                // of the list.
                m_companyFiles.RemoveAll(info => string.Equals(info.CompanyFilePath, companyFileInfo.CompanyFilePath, StringComparison.OrdinalIgnoreCase));
                m_companyFiles.Add(companyFileInfo);
            }
        }

        public IList<CompanyFileRegistrationInfo> GetCompanyFileInfos()
        {
            lock (m_companyFiles)
            {
                // Returns a copy, so callers may enumerate it while another thread adds.
                return m_companyFiles.ToList();
            }
        }
    }
}
