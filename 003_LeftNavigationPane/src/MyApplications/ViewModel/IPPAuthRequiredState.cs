/*
 * Adds nothing to IPPNoAuthState: passes its context and command data to the base constructor and
 * inherits all its behavior.
 */
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.Utils;
using ManagedCommon.Utils.Tracing;

namespace LeftNavigationPane.MyApplications.ViewModel
{
    public class IPPAuthRequiredState : IPPNoAuthState
    {
        public IPPAuthRequiredState(ILoginStateContext context, IPPCommandData data ): base(context, data)
        {
        }
    }
}
