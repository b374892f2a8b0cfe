namespace OnBoardingServiceAccess.Utils {
    /// <summary>
    /// The services whose URIs EnvConfig gives: the on-boarding and PAAF services, and the
    /// sign-in, app and help services the other parts reach through the same environment.
    /// </summary>
    public enum SyncService {
        FindAccounts,
        CreateOrder,
        UpdateOrder,
        FindOrderById,
        FindAccountById,
        GetAutoLogin,
        RecoverAutoLogin,
        SYNC_TEMPLATE_UPLOAD,
        MyAppsUrl,
        MyAppsTokenUrl,
        MyAppsHydrateUrl,
        MyAppsTrackUrl,
        V1_USER_CURRENT,
        Directory_Anon_Resetpassword,
        Environment_WorksForgotPassword,
        QBSync_LearnMore,
        Environment_WorksLearnMoreOnlinebackupSync,
    }
}
