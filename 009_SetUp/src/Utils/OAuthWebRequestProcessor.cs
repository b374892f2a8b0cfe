/*
 * Every public overload funnels into Send, passing null for the extra authorization parameters and
 * 0 for the timeout when it takes none. Send creates the HttpWebRequest and sets its Authorization
 * header from AuthorizationHeader before writing any body, because headers can no longer change
 * once GetRequestStream has been called. AuthorizationHeader reads the credentials on each call
 * and makes a fresh timestamp and nonce each time, so a repeated call is signed anew.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace SetUp.Utils
{
    /// <summary>
    /// Sends web requests as the signed-in user: each is signed with OAuth 1.0a (HMAC-SHA1, the parameters in the
    /// Authorization header) from the user's consumer and access tokens. The response body is returned; a failed
    /// request's WebException reaches the caller.
    /// </summary>
    public class OAuthWebRequestProcessor
    {
        private const string XmlContentType = "application/xml";
        private readonly OAuthCredentials m_credentials;

        public OAuthWebRequestProcessor(OAuthCredentials credentials)
        {
            m_credentials = credentials;
        }

        public string SendWebRequest(string url, string method, string body)
        {
            // A timeout of 0 leaves HttpWebRequest's default of 100000 ms in place.
            return Send(url, method, body, null, 0);
        }

        /// <param name="timeout">milliseconds</param>
        public string SendWebRequest(string url, string method, string body, int timeout)
        {
            return Send(url, method, body, null, timeout);
        }

        /// <param name="authorizationParameters">extra parameters signed and sent in the Authorization header</param>
        public string SendWebRequest(string url, string method, string body, Dictionary<string, string> authorizationParameters)
        {
            return Send(url, method, body, authorizationParameters, 0);
        }

        public string PostWebRequestForXmlContentType(string url, string body)
        {
            return Send(url, "POST", body, null, 0);
        }

        public string PostWebRequestForXmlContentType(string url, string body, Dictionary<string, string> authorizationParameters)
        {
            return Send(url, "POST", body, authorizationParameters, 0);
        }

        public string PutWebRequestForXmlContentType(string url, string body)
        {
            return Send(url, "PUT", body, null, 0);
        }

        private string Send(string url, string method, string body, Dictionary<string, string> authorizationParameters, int timeout)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            // Non-positive values are skipped, so -1 does not make the request wait without limit.
            if (timeout > 0)
            {
                request.Timeout = timeout;
            }
            request.Headers[HttpRequestHeader.Authorization] = AuthorizationHeader(request.RequestUri, method, authorizationParameters);
            if (!string.IsNullOrEmpty(body))
            {
                // ContentLength counts UTF-8 bytes, not characters: a body of "é" is 1 char but 2
                // bytes.
                byte[] content = Encoding.UTF8.GetBytes(body);
                request.ContentType = XmlContentType;
                request.ContentLength = content.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                }
            }

            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private string AuthorizationHeader(Uri uri, string method, Dictionary<string, string> authorizationParameters)
        {
            // The timestamp is whole seconds since the Unix epoch in UTC. The "N" format gives a
            // 32-hex-digit nonce without hyphens.
            var oauth = new Dictionary<string, string>
            {
                { "oauth_consumer_key", m_credentials.ConsumerKey },
                { "oauth_token", m_credentials.AccessKey },
                { "oauth_signature_method", "HMAC-SHA1" },
                { "oauth_timestamp", ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString() },
                { "oauth_nonce", Guid.NewGuid().ToString("N") },
                { "oauth_version", "1.0" }
            };
            // An extra parameter with the same name as a default one, oauth_token for example,
            // replaces it. Every extra parameter is both signed and sent in the header.
            foreach (var parameter in authorizationParameters ?? new Dictionary<string, string>())
            {
                oauth[parameter.Key] = parameter.Value;
            }

            // The signature base: the method, the URL without its query, and every header and query parameter,
            // each encoded, sorted by name and then value.
            var query = uri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split(new[] { '=' }, 2))
                .Select(pair => new KeyValuePair<string, string>(Decode(pair[0]), pair.Length > 1 ? Decode(pair[1]) : string.Empty));
            // Duplicate query names are kept. The sort is ordinal on the encoded text, so a query
            // of a=2&a=10 sorts as a=10 before a=2.
            string normalized = string.Join("&", oauth.Concat(query)
                .Select(p => new { Name = Encode(p.Key), Value = Encode(p.Value) })
                .OrderBy(p => p.Name, StringComparer.Ordinal).ThenBy(p => p.Value, StringComparer.Ordinal)
                .Select(p => p.Name + "=" + p.Value));
            // The scheme and host are lowercased and a default port is dropped: HTTPS on port 443
            // gets no suffix, while port 8080 adds ":8080".
            string baseUrl = uri.Scheme.ToLowerInvariant() + "://" + uri.Host.ToLowerInvariant()
                + (uri.IsDefaultPort ? string.Empty : ":" + uri.Port) + uri.AbsolutePath;
            // The normalized pairs are encoded a second time here, so a value "a b" becomes
            // "a%20b" in its pair and "a%2520b" in the signature base.
            string signatureBase = method.ToUpperInvariant() + "&" + Encode(baseUrl) + "&" + Encode(normalized);
            string key = Encode(m_credentials.ConsumerKeySecret) + "&" + Encode(m_credentials.AccessKeySecret);
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.ASCII.GetBytes(key)))
            {
                // The 20-byte SHA-1 digest becomes 28 Base64 characters, whose '+', '/' and '='
                // are percent-encoded when the header is built.
                oauth["oauth_signature"] = Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(signatureBase)));
            }

            // The header lists the entries in dictionary order, not sorted; the signature depends
            // only on the sorted base string, so this order doesn't matter.
            return "OAuth " + string.Join(", ", oauth.Select(p => Encode(p.Key) + "=\"" + Encode(p.Value) + "\""));
        }

        private static string Encode(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }

        /// <summary>
        /// '+' becomes a space before unescaping, as in form-encoded queries, while "%2B" still
        /// decodes to '+'.
        /// </summary>
        private static string Decode(string value)
        {
            return Uri.UnescapeDataString(value.Replace('+', ' '));
        }
    }
}
