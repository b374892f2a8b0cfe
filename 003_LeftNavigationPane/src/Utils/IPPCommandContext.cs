/*
 * Runs a parsed app command either directly or behind a sign-in step. The base InvokeCommand
 * checks the forceauth flag from IPPCommandData. It either calls ExecuteCommand at once or hands
 * ExecuteCommand to the current login context as a SIGNIN operation. ExecuteCommand asks
 * IPPStateFactory for a state object and lets it run the command. IPPUserCommandContext replaces
 * this flow with a pre-sign-in step, and the other subclasses only pass data to their base.
 */
using LeftNavigationPane.MyApplications.ViewModel;
using LeftNavigationPane.MyApplications.Model;

namespace LeftNavigationPane.Utils
{
    public class IPPCommandContext
    {
        /// <summary>
        /// Public and set only in the constructor; every step reads its flags and values from it.
        /// </summary>
        public IPPCommandData m_ippAppData;

        public IPPCommandContext(IPPCommandData data)
        {
            m_ippAppData = data;
        }

        protected void RequiresSignIn()
        {
            // ExecuteCommand is passed as a delegate, so it is this object's virtual override that
            // eventually runs.
            StateOperation stateOperation = ExecuteCommand;
            LoginStateFactory.GetCurrentContext().PerformOperation(stateOperation, IAMLoginState.SIGNIN);
        }

        public virtual void InvokeCommand()
        {
            // A true m_forceauth sends the call through sign-in; otherwise the command runs right
            // away on the calling thread.
            if (m_ippAppData.m_forceauth)
            {
                RequiresSignIn();
            }
            else
            {
                ExecuteCommand();
            }
        }

        protected virtual void ExecuteCommand()
        {
            // A fresh state object is requested on each call, built from the command data and the
            // current login context.
            IIPPAppBaseState ippAppBaseState = IPPStateFactory.GetInstance(m_ippAppData, LoginStateFactory.GetCurrentContext());
            ippAppBaseState.ExecuteCommand();
        }
    }

    public class IPPUserCommandContext : IPPCommandContext
    {
        public IPPUserCommandContext(IPPCommandData data) : base(data) {}

        public override void InvokeCommand()
        {
            // This override ignores m_forceauth. It requests sign-in only when the pre-sign-in
            // step returns true, and it never calls ExecuteCommand directly.
            bool requiresSignIn = ExecutePreSignIn();
            if (requiresSignIn)
            {
                RequiresSignIn();
            }
        }

        public bool ExecutePreSignIn()
        {
            IIPPAppBaseState ippAppBaseState = IPPStateFactory.GetInstance(m_ippAppData, LoginStateFactory.GetCurrentContext());
            return ippAppBaseState.ExecutePreSignInCommand();
        }
    }

    /// <summary>
    /// AppCenter, AppLaunch and AccountMgmt contexts add nothing to the base class and use its
    /// forceauth flow.
    /// </summary>
    public class AppCenterContext : IPPCommandContext
    {
        public AppCenterContext(IPPCommandData data) : base(data) {}
    }

    public class AppLaunchContext : IPPCommandContext
    {
        public AppLaunchContext(IPPCommandData data) : base(data) {}
    }

    public class AccountMgmtContext : IPPCommandContext
    {
        public AccountMgmtContext(IPPCommandData data) : base(data) {}
    }

    /// <summary>
    /// Inherits the pre-sign-in flow from IPPUserCommandContext.
    /// </summary>
    public class AppActivationContext : IPPUserCommandContext
    {
        public AppActivationContext(IPPCommandData data) : base(data) {}
    }

    public class AppPurchaseContext : IPPUserCommandContext
    {
        public AppPurchaseContext(IPPCommandData data) : base(data) {}
    }

    public class IPPUserDefinedContext : IPPCommandContext
    {
        public IPPUserDefinedContext(IPPCommandData data) : base(data) {}
    }
}
