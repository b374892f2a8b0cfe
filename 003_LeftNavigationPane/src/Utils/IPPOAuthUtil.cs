/*
 * Builds an OAuth 1.0 Authorization header value from the tokens held by the identity manager. It
 * fills a DevDefined consumer context with the consumer key, the consumer secret and HMAC-SHA1,
 * and attaches the access token to a session. It then prepares a POST request to the configured
 * template upload URL with the realm id appended, signs it, and returns only the header parameter
 * string. It returns null when no tokens are available, and the request itself is never sent.
 */
using System;
using ManagedCommon.Utils;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using QBIM = SetUp.QIM;
using DevDefined.OAuth.Consumer;
using DevDefined.OAuth.Framework;
using ManagedCommon.Utils.Tracing;
using LeftNavigationPane.MyApplications.Model;

namespace LeftNavigationPane.Utils
{
    class IPPOauthUtil
    {

        public IPPOauthUtil()
        {

        }
        //Alignment of URL with SYNC manager
        private static String kIDSTemplateUploadURLInInProd = "https://services.intuit.com/sb/templateUpload/v2/";

        public static String GenerateOAuthAuthorizationHeaderFromKey()
        {
            OAuthCredentials oauthKeys = QBIM.QBIdentityManager.Instance.GetOauthTokens();

            // With no stored tokens there is no header, so callers get null rather than an empty
            // string.
            if (oauthKeys == null)
                return null;

            OAuthConsumerContext consumerCxt = new OAuthConsumerContext
            {
                ConsumerKey = oauthKeys.ConsumerKey,
                ConsumerSecret = oauthKeys.ConsumerKeySecret,
                SignatureMethod = "HMAC-SHA1"
            };

            OAuthSession session = new OAuthSession(consumerCxt, "https://intuit.com",
                                                        "https://intuit.com",
                                                        "https://intuit.com");

            session.AccessToken = new TokenBase
            {
                Token = oauthKeys.AccessKey,
                ConsumerKey = oauthKeys.ConsumerKey,
                TokenSecret = oauthKeys.AccessKeySecret
            };

            // The OAuth parameters go in the header, which is what
            // GenerateOAuthParametersForHeader reads back.
            session.ConsumerContext.UseHeaderForOAuthParameters = true;

            IConsumerRequest conReq = session.Request();
            // The HTTP method and URL take part in the OAuth signature base string, so the header
            // only matches a POST to serviceUrl.
            conReq = conReq.Post();
            //To upload we use template upload service, fake url
            String baseUrl = Intuit.CynoRen.SyncServicesConfig.EnvConfig.Current[Intuit.CynoRen.SyncServicesConfig.SyncService.SYNC_TEMPLATE_UPLOAD].ToString();
            baseUrl += "sb/templateUpload/v2/";


            //We validate in production only, not in ACPT (and other dev environments)
            if (!baseUrl.Equals(kIDSTemplateUploadURLInInProd))
            {
                // Only traces; the header is still built for a URL that does not match.
                TraceMessage.Info("Custom template upload, We are not in production env");
            }
            // The realm id becomes the last path segment of the signed URL.
            String serviceUrl = baseUrl + QIMWrapper.GetRealmId();

            conReq = conReq.ForUrl(serviceUrl);
            try
            {
                // A signing failure is traced, not rethrown, and the method still goes on to
                // generate header parameters from the request context.
                conReq = conReq.SignWithToken();
            }
            catch (Exception e)
            {
                TraceMessage.Error("Exception in GenerateOAuthAuthorizationHeaderFromKey method" + e);
            }

            string result = conReq.Context.GenerateOAuthParametersForHeader();
            return result;

        }
    }
}
