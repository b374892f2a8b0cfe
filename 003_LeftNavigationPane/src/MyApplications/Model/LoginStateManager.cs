namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>
    /// Finds the user's sign-in state from the connection, the identity the sign-in service left
    /// and the company file's set-up: no connection is OFFLINE; full OAuth tokens are SIGNIN; only
    /// the opaque token (a partial sign-in) is STRONGHINT; without tokens, a set-up begun for the
    /// company file (its realm chosen) but not finished is CATCHALL, the flow that finishes it;
    /// else SIGNOUT.
    /// </summary>
    public class LoginStateManager
    {
        public IAMLoginState GetCurrentState()
        {
            if (!QIMWrapper.IsInternetConnectionAvailable())
                return IAMLoginState.OFFLINE;
            var tokens = QIMWrapper.GetOauthToken();
            if (tokens != null && !string.IsNullOrEmpty(tokens.AccessKey))
                return IAMLoginState.SIGNIN;
            if (!string.IsNullOrEmpty(QIMWrapper.GetOpaqueToken()))
                return IAMLoginState.STRONGHINT;
            if (!string.IsNullOrEmpty(QIMWrapper.GetRealmId()) && !QIMWrapper.IsSyncSetup())
                return IAMLoginState.CATCHALL;
            return IAMLoginState.SIGNOUT;
        }
    }
}
