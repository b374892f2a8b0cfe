// Stand-in for the client of the online sign-in service (SetUp.IPPAPIs.IPPAPIsConsumer), an outside assembly that
// is not rebuilt. It sends each call to the sign-in service at the address the environments file gives its
// user-profile request (EnvConfig V1_USER_CURRENT, .../v1/user/current): XML in and out, a reply's ErrorCode
// 0 for success, any other code thrown as IPPException; a transport failure's WebException reaches the caller.
// Calls for the signed-in user carry its tokens (OAuth 1.0 PLAINTEXT).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using OnBoardingServiceAccess.Utils;
using SetUp.IPPCommonTypes;

namespace SetUp.IPPAPIs
{
    public class IPPAPIsConsumer
    {
        private readonly string m_licenseKey;
        private readonly string m_productId;

        public IPPAPIsConsumer(string licenseKey, string productId)
        {
            m_licenseKey = licenseKey;
            m_productId = productId;
        }

        /// <summary>The signed-in user's tokens, sent with the calls made for that user.</summary>
        public OAuthCredentials OAuthTokens { get; set; }

        public bool PingIPP()
        {
            Send("GET", "../ping", null);
            return true;
        }

        public bool DoesUserExists(string userID)
        {
            return Send("GET", "exists?userid=" + Uri.EscapeDataString(userID ?? string.Empty), null).Element(Name("Exists")).Value == "true";
        }

        public LoginTokens Login(string userID, string password)
        {
            return Tokens(Send("POST", "login", new XElement("LoginRequest",
                new XElement("UserID", userID), new XElement("Password", password))));
        }

        public LoginTokens RegisterIPPAccount(RegisterIPPAccountRequest request)
        {
            return Tokens(Send("POST", "register", new XElement("RegisterRequest",
                new XElement("UserID", request.UserID), new XElement("Password", request.Password),
                new XElement("FirstName", request.FirstName), new XElement("LastName", request.LastName))));
        }

        public CompanyResponse CreateCompany(CompanyRequest request)
        {
            XElement reply = Send("POST", "../company", new XElement("CompanyRequest",
                new XElement("CompanyName", request.CompanyName), new XElement("IsSample", request.IsSample ? "true" : "false")));
            return new CompanyResponse { RealmId = reply.Element(Name("RealmId")).Value };
        }

        private static LoginTokens Tokens(XElement reply)
        {
            return new LoginTokens
            {
                OAuthTokens = new OAuthCredentials
                {
                    ConsumerKey = reply.Element(Name("ConsumerKey")).Value,
                    ConsumerKeySecret = reply.Element(Name("ConsumerSecret")).Value,
                    AccessKey = reply.Element(Name("OAuthToken")).Value,
                    AccessKeySecret = reply.Element(Name("OAuthTokenSecret")).Value
                },
                OpaqueToken = reply.Element(Name("OpaqueToken")).Value
            };
        }

        private static XName Name(string localName)
        {
            return XName.Get(localName, "urn:ipp:api:v1");
        }

        private XElement Send(string method, string path, XElement body)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(EnvConfig.Current[SyncService.V1_USER_CURRENT], path));
            request.Method = method;
            request.Headers["X-License-Key"] = m_licenseKey ?? string.Empty;
            request.Headers["X-Product-Id"] = m_productId ?? string.Empty;
            if (OAuthTokens != null)
            {
                request.Headers[HttpRequestHeader.Authorization] = string.Format(
                    "OAuth oauth_consumer_key=\"{0}\", oauth_token=\"{1}\", oauth_signature_method=\"PLAINTEXT\", oauth_signature=\"{2}\"",
                    Uri.EscapeDataString(OAuthTokens.ConsumerKey ?? string.Empty), Uri.EscapeDataString(OAuthTokens.AccessKey ?? string.Empty),
                    Uri.EscapeDataString(Uri.EscapeDataString(OAuthTokens.ConsumerKeySecret ?? string.Empty) + "&" + Uri.EscapeDataString(OAuthTokens.AccessKeySecret ?? string.Empty)));
            }
            if (body != null)
            {
                byte[] content = Encoding.UTF8.GetBytes(body.ToString());
                request.ContentType = "application/xml";
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                }
            }

            string text;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                text = reader.ReadToEnd();
            }
            XElement reply = XElement.Parse(text);
            string errorCode = (string)reply.Element(Name("ErrorCode"));
            if (errorCode == "0")
            {
                return reply;
            }
            IPPErrorCodes code;
            if (!Enum.TryParse(errorCode, out code))
            {
                throw new InvalidResponseException(text);
            }
            throw new IPPException(code, (string)reply.Element(Name("Message")) ?? text);
        }
    }
}
