using LeftNavigationPane.MyApplications.ViewModel;

namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>
    /// Makes the login state objects. The context they are made for (the My Apps pane) is the
    /// current context that host commands run in.
    /// </summary>
    public class LoginStateFactory
    {
        private static readonly LoginStateManager _stateManager = new LoginStateManager();
        private static ILoginStateContext _currentContext;

        public static LoginState GetInstance(ILoginStateContext context, IAMLoginState state)
        {
            _currentContext = context;
            switch (state)
            {
                case IAMLoginState.SIGNIN:
                    return new SignInState(context);
                case IAMLoginState.STRONGHINT:
                    return new StrongHintState(context);
                case IAMLoginState.OFFLINE:
                    return new OfflineState(context);
                case IAMLoginState.CATCHALL:
                    return new CatchAllState(context);
                default:
                    return new SignOutState(context);
            }
        }

        public static ILoginStateContext GetCurrentContext()
        {
            return _currentContext;
        }

        public static LoginStateManager GetStateManager()
        {
            return _stateManager;
        }
    }
}
