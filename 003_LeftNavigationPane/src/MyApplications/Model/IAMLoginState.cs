namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>The user's sign-in state as the My Apps pane shows it.</summary>
    public enum IAMLoginState
    {
        SIGNOUT,
        SIGNIN,
        STRONGHINT,
        OFFLINE,
        CATCHALL
    }
}
