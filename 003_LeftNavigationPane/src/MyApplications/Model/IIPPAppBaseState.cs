namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>Runs one app-platform command in the way the current sign-in state allows.</summary>
    public interface IIPPAppBaseState
    {
        void ExecuteCommand();

        /// <summary>The step before sign-in; true when sign-in and the command should follow.</summary>
        bool ExecutePreSignInCommand();
    }
}
