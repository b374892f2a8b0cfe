/*
 * Runs a command string end to end: it parses the string into IPPCommandData, picks a context from
 * the factory, and invokes it.
 */
using System.Collections.Concurrent;
using System.Web;

namespace LeftNavigationPane.Utils
{
    public class IPPCommandHelper
    {
        public static void InvokeIPPAppCommandHandler(string strUrlParams)
        {
            IPPCommandData commandData = new IPPCommandData(strUrlParams);
            IPPCommandContext cmdContext = IPPCommandFactory.GetInstance(commandData);
            cmdContext.InvokeCommand();
        }
    }



}
