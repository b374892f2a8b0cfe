namespace Intuit.CynoRen.QBBridge
{
    /// <summary>
    /// Hands out the objects every part of the process shares.
    /// </summary>
    public static class QBBridgeSharedFactory
    {
        private static readonly ICompanyFileInfoRepository m_companyFileInfoRepository = new CompanyFileInfoRepository();

        public static ICompanyFileInfoRepository GetCompanyFileInfoRepository()
        {
            return m_companyFileInfoRepository;
        }
    }
}
