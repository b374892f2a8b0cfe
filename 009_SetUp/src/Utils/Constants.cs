namespace SetUp.Utils
{
    /// <summary>
    /// Values the set-up windows share with the host.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// The situations the sign-in control is shown in (SetDisplayMode): a new company file, the upgrade of a file
        /// (with or without a signed-in user or data sync), the catch-all step after set-up, or sign-in only.
        /// </summary>
        public enum IPPLOGIN_MODE
        {
            MODE_NEW_COMPANY = 0,
            MODE_UPGRADE_NEWSTATE_NOIAM_NOSYNC,
            MODE_UPGRADE_STATE_NOIAM_SYNCEXIST,
            MODE_UPGRADE_STATE_IAMEXIST_NOSYNC,
            MODE_CATCH_ALL_NEWSTATE_NOIAM_NOSYNC,
            MODE_CATCH_ALL_STATE_NOIAM_SYNCEXIST,
            MODE_CATCH_ALL_STATE_IAMEXIST_NOSYNC,
            MODE_IAMEXIST_SYNCEXIST,
            MODE_LOGIN_ONLY
        }

        /// <summary>
        /// Usage events the host counts (ProxyToQB.TrackFormObjEvent).
        /// </summary>
        public enum TrackingCode : ulong
        {
            QuickBooksSetupHelpLinkClick = 1
        }
    }
}
