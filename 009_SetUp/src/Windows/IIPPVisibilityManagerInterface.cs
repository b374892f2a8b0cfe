namespace SetUp.Windows
{
    /// <summary>
    /// What the host asks a visibility manager (IPPVisibilityMgrFactory.Instance) before it shows an online-account
    /// button: the system checks, the sign-in service's health, and whether the button may show.
    /// </summary>
    public interface IIPPVisibilityManagerInterface
    {
        bool DoSystemCheck();

        bool DoIPPCheck();

        bool IsReadyToShowIPP();
    }
}
