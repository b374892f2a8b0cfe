/*
 * Chooses the IPP command handler from the current login state. SIGNIN gets IPPAuthGrantedState,
 * STRONGHINT gets IPPAuthRequiredState, and OFFLINE or any other state gets IPPNoAuthState, each
 * built with the same context and command data.
 */
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.Utils;

namespace LeftNavigationPane.MyApplications.ViewModel
{

    public class IPPStateFactory
    {

        /// <summary>
        /// Never returns null, since the default case covers any state that is not listed.
        /// </summary>
        public static IIPPAppBaseState GetInstance(IPPCommandData ippData, ILoginStateContext context)
        {
            LoginState state = context.State;
            IIPPAppBaseState pressState = null;
            switch (state.CurrentState)
            {
                case IAMLoginState.SIGNIN:
                    pressState = new IPPAuthGrantedState(context, ippData);
                    break;
                case IAMLoginState.STRONGHINT:
                    pressState = new IPPAuthRequiredState(context, ippData);
                    break;
                case IAMLoginState.OFFLINE:
                default:
                    pressState = new IPPNoAuthState(context, ippData);
                    break;
            }
            return pressState;
        }
    }
}
