using System.Collections.Generic;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace Intuit.CynoRen.QBBridge
{
    /// <summary>
    /// The company files that running desktop instances have open.
    /// </summary>
    public interface ICompanyFileInfoRepository
    {
        /// <summary>Adds the file, or replaces what is kept for the same path.</summary>
        void AddCompanyFileInfo(CompanyFileRegistrationInfo companyFileInfo);

        IList<CompanyFileRegistrationInfo> GetCompanyFileInfos();
    }
}
