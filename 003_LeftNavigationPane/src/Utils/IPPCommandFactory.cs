/*
 * Chooses the context class that will run a parsed command, keyed on its m_context value. Each
 * named Context gets its matching class. The class picked decides whether InvokeCommand takes the
 * forceauth path or the pre-sign-in path.
 */
using System.Web;
using ManagedCommon.Constants;


namespace LeftNavigationPane.Utils
{
    public class IPPCommandFactory
    {
        public static IPPCommandContext GetInstance(IPPCommandData ippData)
        {
            IPPCommandContext cmdContext = null;
            // AppActivation and AppPurchase map to IPPUserCommandContext subclasses and use the
            // pre-sign-in flow; every other case uses the base flow.
            switch (ippData.m_context)
            {
                case Context.AppCenter:
                    cmdContext = new AppCenterContext(ippData);
                    break;
                case Context.AppLaunch:
                    cmdContext = new AppLaunchContext(ippData);
                    break;
                case Context.AccountMgmt:
                    cmdContext = new AccountMgmtContext(ippData);
                    break;
                case Context.AppActivation:
                    cmdContext = new AppActivationContext(ippData);
                    break;
                case Context.AppPurchase:
                    cmdContext = new AppPurchaseContext(ippData);
                    break;
                case Context.UserDefined:
                    cmdContext = new IPPUserDefinedContext(ippData);
                    break;
                // Catches numeric values outside the named members, which Enum.Parse can produce
                // from a numeric context string.
                default:
                    cmdContext = new IPPUserDefinedContext(ippData);
                    break;
            }
            return cmdContext;
        }
    }
}
