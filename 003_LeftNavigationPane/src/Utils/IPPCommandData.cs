/*
 * Parses a query-string style command into typed fields and keeps the leftover parameters for
 * passing back on a URL. The constructor runs HttpUtility.ParseQueryString through
 * CommandParamsParser. It then reads context, launch type, qbcmd, forceauth, url and Action with
 * GetStringValue, and copies every other non-empty parameter into a passback dictionary.
 * GetTokenRequest later appends that dictionary to a base command, and AddParam can add to it
 * before that. Enum values that fail to parse fall back to defaults instead of throwing, and any
 * other exception during parsing is traced rather than rethrown.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Web;
using ManagedCommon.Constants;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;

namespace LeftNavigationPane.Utils
{
    /// <summary>
    /// Names are matched ignoring case; a missing or unknown name maps to UserDefined.
    /// </summary>
    public enum Context
    {
        AppCenter,
        AppLaunch,
        AccountMgmt,
        AppActivation,
        AppPurchase,
        UserDefined
    }

    public class IPPCommandData
    {
        public Context m_context;

        public string m_contextName;

        /// <summary>
        /// Stays EXTERNAL_BROWSER unless urllaunchtype parses to a member.
        /// </summary>
        public LaunchType m_urlLaunchType;

        public string m_QBCmd;

        public bool m_forceauth;

        public string m_strAppUrl;

        public string m_strAction;

        public string m_strPassbackParams;

        private NameValueCollection paramsDictionary;

        private StringDictionary m_dictPassbackParams;

        /// <summary>
        /// If any step throws, the error is traced with the raw input, and the fields not yet
        /// assigned keep their default values; a failure in the first step leaves both dictionaries
        /// null.
        /// </summary>
        public IPPCommandData(string urlParams)
        {
            try
            {
                paramsDictionary = CommandParamsParser.GetParams(urlParams);

                m_contextName = GetStringValue("context");
                // Must come after the m_contextName assignment, because GetContext parses that
                // field.
                m_context = GetContext();
                m_urlLaunchType = GetUrlLaunchType();
                m_QBCmd = GetStringValue("qbcmd");
                // Only the exact lowercase "true" after trimming counts; "True" or "1" give false.
                m_forceauth = GetStringValue("forceauth") == "true" ? true : false;
                m_strAppUrl = GetStringValue("url");
                m_strAction = GetStringValue("Action");
                // Built from the same parsed collection, without the six standard keys.
                m_dictPassbackParams = CommandParamsParser.GetPassbackParams(paramsDictionary);
            }
            catch (Exception ex)
            {
                TraceMessage.Error("Exception : " + ex +  "in parsing url: " + urlParams); 
            }
        }

        public void AddParam(string key, string value)
        {
            // StringDictionary stores keys in lower case; a key already present gets the new
            // value.
            m_dictPassbackParams[key] = value;
        }

        public string GetTokenRequest(string strBaseCmd)
        {
            StringBuilder comBuilder = new StringBuilder();
            comBuilder.Append(strBaseCmd);
            // An empty passback set returns strBaseCmd unchanged, with no "?" added.
            if (m_dictPassbackParams.Count > 0)
            {
                int i = 0;
                // A base that already has a query string starts the counter at 1, so even the
                // first pair gets an "&" in front. For example, "cmd?x=1" with passback b=2 gives
                // "cmd?x=1&b=2", while "cmd" gives "cmd?b=2".
                if (strBaseCmd.Contains("?"))
                {
                    i = 1;
                }
                else
                {
                    comBuilder.Append("?");
                }
                foreach (string strKey in m_dictPassbackParams.Keys)
                {
                    if (i > 0)
                    {
                        comBuilder.Append("&");
                    }
                    // Only the value is URL-encoded, so "a b" becomes "a+b". Keys come out
                    // lowercase from StringDictionary, and pairs follow the dictionary's
                    // enumeration order, which is not insertion order.
                    comBuilder.AppendFormat("{0}={1}", strKey,
                                            HttpUtility.UrlEncode(
                                                m_dictPassbackParams[strKey]));
                    i++;
                }
            }
            return comBuilder.ToString();
        }

        public string GetStringValue(string key)
        {
            // NameValueCollection lookups ignore case by default, so "Action" also finds "action".
            // When a key repeats, only its first value is used, and a missing key yields an empty
            // string.
            var val = paramsDictionary.GetValues(key);
            if (val != null && val.Count() > 0)
            {
                // Surrounding quotes, spaces and parentheses are removed from the value the parser
                // already decoded, e.g. "(abc)" becomes "abc".
                return val[0].Trim('\"', ' ', '(', ')');
            }
            return "";
        }

        #region Private methods

        private LaunchType GetUrlLaunchType()
        {
            LaunchType urlLaunchType = LaunchType.EXTERNAL_BROWSER;
            try
            {
                // A missing value parses as an empty string, which throws and keeps
                // EXTERNAL_BROWSER; Enum.Parse also accepts numbers, so "2" gives WPF_WINDOW.
                urlLaunchType = (LaunchType) Enum.Parse(typeof (LaunchType), GetStringValue("urllaunchtype"), true);
            }
            catch (Exception ex)
            {
            }
            return urlLaunchType;
        }

        private Context GetContext()
        {
            Context cont = Context.UserDefined;

            try
            {
                // Case-insensitive, so "appcenter" gives AppCenter; a blank or unknown name throws
                // and leaves UserDefined.
                cont = (Context) Enum.Parse(typeof (Context), m_contextName, true);
            }
            catch (Exception ex)
            {
            }

            return cont;
        }
        #endregion
    }


    public class CommandParamsParser
    {
        public static StringDictionary GetPassbackParams(NameValueCollection args)
        {
            // Compared against the trimmed, lowercased key, so "Context" or " URL" is excluded
            // too.
            var standardParams = new[] { "context", "urllaunchtype", "qbcmd", "forceauth", "url", "action" };
            var dict = new StringDictionary();
            if (args == null || args.Count == 0)
            {
                return dict;
            }

            foreach (string key in args.AllKeys)
            {
                // Skips the null key, under which ParseQueryString files segments without "=", and
                // also skips parameters with empty values.
                if (!String.IsNullOrEmpty(key) && 
                    !standardParams.Contains(key.Trim().ToLower()) &&
                    !String.IsNullOrEmpty(args[key]))
                {
                    // The indexer joins repeated values with commas, so "a=1&a=2" stores "1,2"
                    // before the same trim that GetStringValue applies.
                    string val = args[key].Trim('\"', ' ', '(', ')');
                    dict.Add(key, val);
                }
            }
            return dict;
        }
        
        public static NameValueCollection GetParams(string urlParams)
        {
            // Names and values come back URL-decoded, with percent escapes and "+" turned into
            // their characters.
            return HttpUtility.ParseQueryString(urlParams);
        }
        
    }
}
