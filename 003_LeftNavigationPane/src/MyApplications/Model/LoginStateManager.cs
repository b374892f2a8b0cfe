namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>
    /// Finds the user's sign-in state from the connection and the identity the sign-in service
    /// left: full OAuth tokens are SIGNIN; only the opaque token (a partial sign-in) is
    /// STRONGHINT; a known user with neither is CATCHALL (the account needs fixing before sign-in);
    /// no user is SIGNOUT; no connection is OFFLINE.
    /// </summary>
    public class LoginStateManager
    {
        public IAMLoginState GetCurrentState()
        {
            if (!QIMWrapper.IsInternetConnectionAvailable())
                return IAMLoginState.OFFLINE;
            QIMWrapper.LoadIPPCredentials();
            var tokens = QIMWrapper.GetOauthToken();
            if (tokens != null && !string.IsNullOrEmpty(tokens.AccessKey))
                return IAMLoginState.SIGNIN;
            if (!string.IsNullOrEmpty(QIMWrapper.GetOpaqueToken()))
                return IAMLoginState.STRONGHINT;
            if (!string.IsNullOrEmpty(QIMWrapper.GetSignedInUserName()))
                return IAMLoginState.CATCHALL;
            return IAMLoginState.SIGNOUT;
        }
    }
}
