/*
 * Calls a remote onboarding service over OAuth-signed HTTP to find merchant accounts and to
 * create, update and look up merchant orders, and calls related endpoints to fetch auto-login
 * values and ask for an upgrade recommendation. A single shared instance comes from GetInstance or
 * GetInstanceForNewCompany, which build it from the current OAuth tokens and show a login dialog
 * first when there are none. Every request then goes through the one OAuthWebRequestProcessor that
 * instance holds. Each public call reads its endpoint from SBS settings and appends a query string
 * or an id. It sends the request and turns the XML reply into domain objects through XPath lookups
 * kept in a NameValueCollection. Most failures are logged and reported as null, an empty object or
 * false, and a 404 on a lookup gives an empty result.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;
using ManagedCommon.Utils.Tracing;
using OnBoardingServiceAccess.CDM;
using OnBoardingServiceAccess.Utils;
using SetUp.QIM;
using SetUp.Utils;

namespace OnBoardingServiceAccess.Consumer
{
  /// <summary>
  /// The constructor is private, so instances come only from the two static factory methods, and
  /// both of them write the one static instance field.
  /// </summary>
  public class OnBoardingServiceAccessConsumerImpl : IOnBoardingServiceAccessConsumer
  {
    /// <summary>
    /// Recommend compares this against the lower-cased recommendation value, so "True" or "TRUE"
    /// from the service also counts as a yes.
    /// </summary>
    private const string TRUEFLAG = "true";
    /// <summary>
    /// Recommend always sends this parameter name and value first, before the optional realm and
    /// email parameters.
    /// </summary>
    private const string RECOMMENDFEATURENAME = "featureName";
    private const string RECOMMENDFEATURENAMEVALUE = "UpgradePath";

    /// <summary>
    /// Query parameter names. ToQueryString escapes both names and values, and these names contain
    /// nothing that escaping would change, so they go out as written.
    /// </summary>
    private readonly string QUERYPARAM_GLOBAL_AUTH_ID = "globalauth_id";
    private readonly string QUERYPARAM_TRACKING_ID = "intuit_tid";
    private readonly string QUERYPARAM_REALM_ID = "realmId";
    private readonly string QUERYPARAM_EMAIL_ADDRESS = "emailAddress";

    /// <summary>
    /// CreateRequestBodyFromObject puts the root element of every serialized request body into this
    /// namespace.
    /// </summary>
    private readonly string REQUESTNODE_NAMESPACE_VALUE = "http://www.intuit.com/psd/cdm/v1";
    private readonly string REQUESTNODE_MERCHANTORDER_NAME = "MerchantOrder";

    /// <summary>
    /// ExtractResponse binds this prefix to this namespace so that the psd: steps in the XPath
    /// constants below resolve. The reply itself may use any prefix for the same namespace, because
    /// matching goes by namespace, not by prefix text.
    /// </summary>
    private readonly string RESPONSENODE_NAMESPACE_NAME = "psd";
    private readonly string RESPONSENODE_NAMESPACE_VALUE = "http://www.intuit.com/psd/cdm/v1";

    /// <summary>
    /// Auto-login replies are read with ns2 bound to this namespace. The recommend pair below holds
    /// the same values, and each extractor binds only its own pair.
    /// </summary>
    private readonly string RESPONSENODE_AUTOLOGIN_NAMESPACE_NAME = "ns2";
    private readonly string RESPONSENODE_AUTOLOGIN_NAMESPACE_VALUE = "http://www.intuit.com/sb/PAAF/v1";

    private readonly string RESPONSENODE_RECOMMEND_NAMESPACE_NAME = "ns2";
    private readonly string RESPONSENODE_RECOMMEND_NAMESPACE_VALUE = "http://www.intuit.com/sb/PAAF/v1";

    /// <summary>
    /// XPath keys for merchant order fields. Each starts with //, so the element is found at any
    /// depth, and when a path matches several nodes ExtractResponse keeps only the first in
    /// document order.
    /// </summary>
    private readonly string RESPONSENODE_MERCHANT_ORDER_ID = "//psd:MerchantOrder/psd:Id";
    private readonly string RESPONSENODE_MERCHANT_ORDER_MASTER_ACCOUNT_ID = "//psd:MerchantOrder/psd:MasterAccountId";
    private readonly string RESPONSENODE_MERCHANT_ORDER_REALM_ID = "//psd:MerchantOrder/psd:RealmId";
    private readonly string RESPONSENODE_MERCHANT_ORDER_STATUS = "//psd:MerchantOrder/psd:Status";
    private readonly string RESPONSENODE_MERCHANT_ORDER_OFFERDETAIL_OFFERID = "//psd:MerchantOrder/psd:OfferDetail/psd:OfferId";
    private readonly string RESPONSENODE_MERCHANT_ORDER_OFFERDETAIL_BRANDID = "//psd:MerchantOrder/psd:OfferDetail/psd:BrandId";
    private readonly string RESPONSENODE_MERCHANT_ORDER_ATTACHUSERTYPE = "//psd:MerchantOrder/psd:AttachUserType";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_LEGALNAME = "//psd:MerchantOrder/psd:BusinessInfo/psd:LegalName";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_DBA = "//psd:MerchantOrder/psd:BusinessInfo/psd:DBA";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_EIN = "//psd:MerchantOrder/psd:BusinessInfo/psd:EIN";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_LINE1 = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessAddress/psd:Line1";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_LINE2 = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessAddress/psd:Line2";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_CITY = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessAddress/psd:City";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_POSTALCODE = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessAddress/psd:PostalCode";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_COUNTRYSUBDIVISIONCODE = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessAddress/psd:CountrySubDivisionCode";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_COUNTRYCODE = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessPhone/psd:CountryCode";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_AREACODE = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessPhone/psd:AreaCode";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_EXCHANGECODE = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessPhone/psd:ExchangeCode";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_EXTENSION = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessPhone/psd:Extension";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_FREEFORMNUMBER = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessPhone/psd:FreeFormNumber";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSEMAIL_ADDRESS = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessEmail/psd:Address";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSWEBSITE_URI = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessWebSite/psd:URI";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_INDUSTRYNAME = "//psd:MerchantOrder/psd:BusinessInfo/psd:IndustryName";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_OWNERSHIPTYPE = "//psd:MerchantOrder/psd:BusinessInfo/psd:OwnershipType";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_FIRSTNAME = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:FirstName";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_MIDDLENAME = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:MiddleName";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_LASTNAME = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:LastName";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_LINE1 = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:OwnerAddress/psd:Line1";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_LINE2 = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:OwnerAddress/psd:Line2";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_CITY = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:OwnerAddress/psd:City";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_POSTALCODE = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:OwnerAddress/psd:PostalCode";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_COUNTRYSUBDIVISIONCODE = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:OwnerAddress/psd:CountrySubDivisionCode";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_SSN = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:SSN";
    private readonly string RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_DOB = "//psd:MerchantOrder/psd:BusinessInfo/psd:BusinessOwner/psd:DOB";
    private readonly string RESPONSENODE_MERCHANT_ORDER_DEPOSITACCOUNT_ACCOUNTNUMBER = "//psd:MerchantOrder/psd:DepositAccount/psd:AccountNumber";
    private readonly string RESPONSENODE_MERCHANT_ORDER_DEPOSITACCOUNT_ROUTINGNUMBER = "//psd:MerchantOrder/psd:DepositAccount/psd:RoutingNumber";
    /// <summary>
    /// Master account paths. The groups under CreditCard, Check and IPN feed the three sub-accounts
    /// that ExtractMasterAccount builds.
    /// </summary>
    private readonly string RESPONSENODE_MASTER_ACCOUNT_ID = "//psd:MasterAccount/psd:Id";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_SERVICE_TYPE = "//psd:MasterAccount/psd:CreditCard/psd:ServiceType";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_ACCOUNT_NUMBER = "//psd:MasterAccount/psd:CreditCard/psd:AccountNumber";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_STATUS = "//psd:MasterAccount/psd:CreditCard/psd:Status";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_CHECK_SERVICE_TYPE = "//psd:MasterAccount/psd:Check/psd:ServiceType";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_CHECK_ACCOUNT_NUMBER = "//psd:MasterAccount/psd:Check/psd:AccountNumber";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_CHECK_STATUS = "//psd:MasterAccount/psd:Check/psd:Status";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_IPN_SERVICE_TYPE = "//psd:MasterAccount/psd:IPN/psd:ServiceType";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_IPN_ACCOUNT_NUMBER = "//psd:MasterAccount/psd:IPN/psd:AccountNumber";
    private readonly string RESPONSENODE_MASTER_ACCOUNT_IPN_STATUS = "//psd:MasterAccount/psd:IPN/psd:Status";
    /// <summary>
    /// Only the first value element that matches is read, so a reply carrying several name-value
    /// pairs yields the value of the first pair.
    /// </summary>
    private readonly string RESPONSENODE_AUTOLOGIN = "//ns2:nameValuePairs/ns2:NameValuePair/ns2:value";

    /// <summary>
    /// This is the same path as the auto-login one. Recommend treats its first value as a
    /// true/false flag.
    /// </summary>
    private readonly string RESPONSENODE_RECOMMEND = "//ns2:nameValuePairs/ns2:NameValuePair/ns2:value";

    /// <summary>
    /// Shared instance. It stays null until a factory method obtains OAuth tokens, and it is
    /// replaced each time GetInstanceForNewCompany obtains them.
    /// </summary>
    private static OnBoardingServiceAccessConsumerImpl instance;
    /// <summary>
    /// Holds the credentials and sends every HTTP request this instance makes.
    /// </summary>
    private OAuthWebRequestProcessor _oauthWebReqProc;

    /// <summary>
    /// The credentials passed in are the ones QBIdentityManager holds when the factory runs. They
    /// are not re-read later, so a new instance is needed to pick up newer tokens.
    /// </summary>
    private OnBoardingServiceAccessConsumerImpl(OAuthCredentials credentials)
    {
      _oauthWebReqProc = new OAuthWebRequestProcessor(credentials);
    }

    /// <summary>
    /// Creates the shared instance on first use. If tokens are already present it builds the
    /// instance at once; otherwise it shows the modal login dialog and builds it only when the
    /// dialog returns OK or Yes. If the dialog is closed any other way, the method returns null,
    /// and the next call tries again.
    /// </summary>
    public static IOnBoardingServiceAccessConsumer GetInstance()
    {
      if (instance == null)
      {
        if (QBIdentityManager.Instance.GetOauthTokens() != null)
        {
          instance = new OnBoardingServiceAccessConsumerImpl(QBIdentityManager.Instance.GetOauthTokens());
        }
        else 
        {
          //This Assumes that no exception will occur on login
          LoginUI loginDlg = new LoginUI();
          // ShowDialog blocks the caller until the user closes the login window.
          DialogResult result = loginDlg.ShowDialog();
          if (result == DialogResult.OK || result == DialogResult.Yes)
          {
            // The tokens are read after the dialog closes, because before login the lookup above
            // returned null.
            instance = new OnBoardingServiceAccessConsumerImpl(QBIdentityManager.Instance.GetOauthTokens());
          }
        }
      }
      // This is null when no tokens existed and the login was not confirmed.
      return instance;
    }

    /// <summary>
    /// Unlike GetInstance, this builds a new instance even when one exists, so requests use the
    /// tokens current at this point. If no tokens are present and the login is cancelled, the
    /// earlier instance is returned unchanged, or null if there was none.
    /// </summary>
    public static IOnBoardingServiceAccessConsumer GetInstanceForNewCompany()
    {
      TraceMessage.Info("Info: OnBoardingServiceAccessConsumer::InstanceForNewCompany. New company file created after opening/reopening QuickBooks.");
      if (instance != null)
      {
        // This is logged only when an earlier instance exists, in addition to the message above.
        TraceMessage.Info("Info: OnBoardingServiceAccessConsumer::InstanceForNewCompany. New company file created after closing previous company file, but not reopening QuickBooks.");
      }
      if (QBIdentityManager.Instance.GetOauthTokens() != null)
      {
        instance = new OnBoardingServiceAccessConsumerImpl(QBIdentityManager.Instance.GetOauthTokens());
      }
      else
      {
        //This Assumes that no exception will occur on login
        LoginUI loginDlg = new LoginUI();
        DialogResult result = loginDlg.ShowDialog();
        if (result == DialogResult.OK || result == DialogResult.Yes)
        {
          instance = new OnBoardingServiceAccessConsumerImpl(QBIdentityManager.Instance.GetOauthTokens());
        }
      }
      return instance;
    }

    /// <summary>
    /// The list holds at most one account, because the response is parsed as a single master
    /// account. A 404 gives an empty list; any other failure gives null, as the class summary says,
    /// so that callers do not take a failed request for "no account".
    /// </summary>
    override public List<MasterAccount> findAccounts()
    {
      // The endpoint is read from settings on every call, so a changed setting takes effect
      // without building a new instance.
      string findAccountsUrl = FEATURESBRIDGE.LookupSBSSettingsFor("OnBoardingService.FindAccountsURL");
      List<MasterAccount> masterAccountList = null;
      // The tracking id is a fresh GUID on each call. With a user id of "u1" the query becomes
      // ?globalauth_id=u1&intuit_tid= followed by the GUID text.
      NameValueCollection params1 = new NameValueCollection
                {
                    { QUERYPARAM_GLOBAL_AUTH_ID, QBIdentityManager.Instance.GetCurrentIAMUser() },
                    { QUERYPARAM_TRACKING_ID, Guid.NewGuid().ToString() }
                };
      string url = findAccountsUrl + ToQueryString(params1);
      // This stays empty when the request fails, and the length check below turns that into a null
      // result.
      string response = new string("".ToCharArray());

      try
      {
        response = _oauthWebReqProc.SendWebRequest(url, "GET", "");
      }
      catch (System.Net.WebException webex)
      {
        // Only an HTTP error status comes with a response to inspect. Timeouts and connection
        // failures have other statuses and fall to the else branch.
        if (webex.Status == WebExceptionStatus.ProtocolError && webex.Response != null)
        {
          HttpWebResponse httpResponse = (HttpWebResponse)webex.Response;
          if (httpResponse.StatusCode == HttpStatusCode.NotFound)
          {
            return new List<MasterAccount>();
          }
          else
          {
            TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::findAccounts" + webex.Message);
          }
        }
        else
        {
          TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::findAccounts" + webex.Message);
        }
      }
      catch (Exception ex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::findAccounts" + ex.Message);
      }

      // Parsing happens outside the try, so a non-empty body that is not well-formed XML makes
      // ExtractMasterAccount throw to the caller.
      if (response.Length > 0)
      {
        // A reply that lacks the account elements still gives one MasterAccount, with empty
        // fields, rather than an empty list.
        masterAccountList = new List<MasterAccount> { ExtractMasterAccount(response) };
      }
      return masterAccountList;
    }

    /// <summary>
    /// Serializes the order under a MerchantOrder root, POSTs it as XML and parses the returned
    /// order. Any exception inside the try gives null, including a failed settings lookup, and so
    /// does an empty reply body.
    /// </summary>
    override public MerchantOrder CreateMerchantOrder(MerchantOrder merchantOrder)
    {
      // Serialization runs before the try, so an exception from XmlSerializer reaches the caller
      // instead of giving null.
      string merchantOrderRequestXML = CreateRequestBodyFromObject(typeof(MerchantOrder), merchantOrder, REQUESTNODE_MERCHANTORDER_NAME);
      string response = new string("".ToCharArray());

      try
      {
          string createOrderURL = FEATURESBRIDGE.LookupSBSSettingsFor("OnBoardingService.CreateOrderURL");
        response = _oauthWebReqProc.PostWebRequestForXmlContentType(createOrderURL, merchantOrderRequestXML);
      }
      catch (Exception ex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::CreateMerchantOrder() : " + ex.Message);
        return null;
      }

      MerchantOrder merchantOrderResponse = null;
      if (response.Length > 0)
      {
        // The result is built from the reply, not from the order passed in, so any field the
        // service leaves out comes back as "".
        merchantOrderResponse = ExtractMerchantOrder(response);
      }

      return merchantOrderResponse;
    }

    /// <summary>
    /// Serializes the order and PUTs it to the update endpoint with the order's Id appended as a
    /// path segment. Only WebException is caught and turned into null; other exceptions, and errors
    /// while building the body or the URL, reach the caller.
    /// </summary>
    override public MerchantOrder UpdateMerchantOrder(MerchantOrder merchantOrder)
    {
      string merchantOrderRequestXML = CreateRequestBodyFromObject(typeof(MerchantOrder), merchantOrder, REQUESTNODE_MERCHANTORDER_NAME);
      string response = new string("".ToCharArray());
      string updateOrderURL = FEATURESBRIDGE.LookupSBSSettingsFor("OnBoardingService.UpdateOrderURL");
      // The Id is appended as it stands. An Id of "7" sends the request to the configured URL
      // followed by "/7", and a null Id leaves only the trailing slash. The order itself must not
      // be null, because its Id is read here.
      string url = new string((updateOrderURL + "/" + merchantOrder.Id).ToCharArray());
      
      try
      {
        response = _oauthWebReqProc.PutWebRequestForXmlContentType(url, merchantOrderRequestXML);
      }
      catch (System.Net.WebException webex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::UpdateMerchantOrder() : " + webex.Message);
        return null;
      }

      MerchantOrder merchantOrderResponse = null;
      // An empty reply body gives null, the same value a failed request gives.
      if (response.Length > 0)
      {
        merchantOrderResponse = ExtractMerchantOrder(response);
      }

      return merchantOrderResponse;
    }

    /// <summary>
    /// Looks up one order by id. A 404 returns a new, empty MerchantOrder, while any other failure
    /// or an empty body returns null.
    /// </summary>
    override public MerchantOrder FindOrderById(string order_id)
    {
      string findOrderByIdUrl = FEATURESBRIDGE.LookupSBSSettingsFor("OnBoardingService.FindOrderByIdURL");
      // The id is appended unescaped after a slash, so an id of "A1" gives the configured URL
      // followed by "/A1".
      string url = new string((findOrderByIdUrl + "/" + order_id).ToCharArray());
      string response = new string("".ToCharArray());

      try
      {
        response = _oauthWebReqProc.SendWebRequest(url, "GET", "");
      }
      catch (System.Net.WebException webex)
      {
        if (webex.Status == WebExceptionStatus.ProtocolError && webex.Response != null)
        {
          HttpWebResponse httpResponse = (HttpWebResponse)webex.Response;
          if (httpResponse.StatusCode == HttpStatusCode.NotFound)
          {
            return new MerchantOrder();
          }
          else
          {
            TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::FindOrderById" + webex.Message);
          }
        }
        else
        {
          TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::FindOrderById" + webex.Message);
        }
      }
      catch (Exception ex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::FindOrderById" + ex.Message);
      }

      MerchantOrder merchantOrderResponse = null;
      // As in findAccounts, parsing is outside the try, so a body that is not well-formed XML
      // throws to the caller.
      if (response.Length > 0)
      {
        merchantOrderResponse = ExtractMerchantOrder(response);
      }

      return merchantOrderResponse;
    }

    /// <summary>
    /// Follows the same pattern as FindOrderById, for master accounts. A 404 gives an empty
    /// MasterAccount, and any other failure or an empty body gives null.
    /// </summary>
    override public MasterAccount FindAccountById(string account_id)
    {
      string findOrderByIdUrl = FEATURESBRIDGE.LookupSBSSettingsFor("OnBoardingService.FindAccountByIdURL");
      string url = new string((findOrderByIdUrl + "/" + account_id).ToCharArray());
      string response = new string("".ToCharArray());

      try
      {
        response = _oauthWebReqProc.SendWebRequest(url, "GET", "");
      }
      catch (System.Net.WebException webex)
      {
        if (webex.Status == WebExceptionStatus.ProtocolError && webex.Response != null)
        {
          HttpWebResponse httpResponse = (HttpWebResponse)webex.Response;
          if (httpResponse.StatusCode == HttpStatusCode.NotFound)
          {
            return new MasterAccount();
          }
          else
          {
            TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::FindAccountById" + webex.Message);
          }
        }
        else
        {
          TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::FindAccountById" + webex.Message);
        }
      }
      catch (Exception ex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::FindAccountById" + ex.Message);
      }

      MasterAccount masterAccount = null;
      if (response.Length > 0)
      {
        masterAccount = ExtractMasterAccount(response);
      }

      return masterAccount;
    }

    /// <summary>
    /// Asks for an auto-login value for a realm and the current user. The request and the XML parse
    /// share one try, so any failure, a malformed reply included, returns null. A well-formed reply
    /// without the value element returns "".
    /// </summary>
    override public string GetAutoLogin(string realmId)
    {
      // The current IAM user is sent as the email address parameter, and ToQueryString escapes
      // both values.
      NameValueCollection params1 = new NameValueCollection
                {
                    { QUERYPARAM_REALM_ID, realmId },
                    { QUERYPARAM_EMAIL_ADDRESS, QBIdentityManager.Instance.GetCurrentIAMUser() }
                };

      string autoLoginUrl = FEATURESBRIDGE.LookupSBSSettingsFor("PAAFService.GetAutoLoginURL");
      string url = autoLoginUrl + ToQueryString(params1);
      string response = new string("".ToCharArray());

      try
      {
        response = _oauthWebReqProc.SendWebRequest(url, "GET", "");
        response = ExtractAutoLogin(response);
      }
      catch (Exception ex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::GetAutoLogin() : " + ex.Message);
        return null;
      }

      return response;
    }

    /// <summary>
    /// Works the same way as GetAutoLogin but calls the recover endpoint. The reply is read with
    /// the same path, and failures likewise return null.
    /// </summary>
    override public string RecoverAutoLogin(string realmId)
    {
      NameValueCollection params1 = new NameValueCollection
                {
                    { QUERYPARAM_REALM_ID, realmId },
                    { QUERYPARAM_EMAIL_ADDRESS, QBIdentityManager.Instance.GetCurrentIAMUser() }
                };

      string recoverAutoLoginUrl = FEATURESBRIDGE.LookupSBSSettingsFor("PAAFService.RecoverAutoLoginURL");
      string url = recoverAutoLoginUrl + ToQueryString(params1);
      string response = new string("".ToCharArray());

      try
      {
        response = _oauthWebReqProc.SendWebRequest(url, "GET", "");
        response = ExtractAutoLogin(response);
      }
      catch (Exception ex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::RecoverAutoLogin() : " + ex.Message);
        return null;
      }

      return response;
    }

    /// <summary>
    /// Returns true only when the first value element of the reply equals "true" in any letter
    /// case. Null or empty ids are left out of the query, and any failure, including a malformed
    /// reply, gives false.
    /// </summary>
    override public bool Recommend(string realmId, string emailId)
    {
      bool response = false;
      NameValueCollection params1 = new NameValueCollection
                {
                    { RECOMMENDFEATURENAME, RECOMMENDFEATURENAMEVALUE }
                };

      // Null or empty ids are skipped rather than sent as empty parameters. For example, realmId
      // "123" with emailId "" gives ?featureName=UpgradePath&realmId=123.
      if (!string.IsNullOrEmpty(realmId))
      {
        params1.Add(QUERYPARAM_REALM_ID, realmId);
      }
      if (!string.IsNullOrEmpty(emailId))
      {
        params1.Add(QUERYPARAM_EMAIL_ADDRESS, emailId);
      }

      string SBSRecommendServiceUrl = FEATURESBRIDGE.LookupSBSSettingsFor("PAAFService.RecommendPAAFServiceURL");

      string url = SBSRecommendServiceUrl + ToQueryString(params1);
      string extractedResponse = new string("".ToCharArray());

      try
      {
        extractedResponse = _oauthWebReqProc.SendWebRequest(url, "GET", "");
        extractedResponse = ExtractRecommendResult(extractedResponse);

        // ExtractRecommendResult returns "" when the element is absent, and the IsNullOrEmpty
        // check turns that into false. "TRUE" lower-cases to "true" and gives true, while "yes"
        // gives false.
        if ((!string.IsNullOrEmpty(extractedResponse) && (string.Compare(extractedResponse.ToLower(), OnBoardingServiceAccessConsumerImpl.TRUEFLAG) == 0)))
        {
          response = true;
        }

      }
      catch (Exception ex)
      {
        TraceMessage.Error("Error occured at OnBoardingServiceAccessConsumer::Recommend() : " + ex.Message);
      }

      return response;
    }

    /// <summary>
    /// Builds a query string that starts with "?", joins every value of every key with "&amp;", and
    /// escapes names and values with Uri.EscapeDataString. An empty collection gives just "?". A
    /// key with two values, a=1 and a=2, gives ?a=1&amp;a=2, and a value of "a b&amp;c" is sent as
    /// a%20b%26c.
    /// </summary>
    private string ToQueryString(NameValueCollection nvc)
    {
      var querybuilder = new StringBuilder("?");
      // Tracks whether a separator is needed, so no "&" comes before the first pair.
      var first = true;

      foreach (var key in nvc.AllKeys)
      {
        foreach (var value in nvc.GetValues(key))
        {
          if (!first) querybuilder.Append("&");
          querybuilder.AppendFormat("{0}={1}", Uri.EscapeDataString(key), Uri.EscapeDataString(value));

          first = false;
        }
      }

      return querybuilder.ToString();
    }

    /// <summary>
    /// Serializes obj as XML whose root element is elementName in the request namespace, overriding
    /// any root naming on the type. IsNullable lets a null object serialize as a nil root element
    /// instead of being left out.
    /// </summary>
    private string CreateRequestBodyFromObject(Type type, object obj, string elementName)
    {
      XmlRootAttribute xRoot = new XmlRootAttribute();
      xRoot.ElementName = elementName;
      xRoot.Namespace = REQUESTNODE_NAMESPACE_VALUE;
      xRoot.IsNullable = true;

      XmlSerializer serializer = new XmlSerializer(type, xRoot);
      Stream stream = new MemoryStream();
      serializer.Serialize(stream, obj);
      // The serializer leaves the stream at its end. Without rewinding, ReadToEnd would return an
      // empty string.
      stream.Seek(0, SeekOrigin.Begin);
      StreamReader reader = new StreamReader(stream);
      return reader.ReadToEnd();
    }

    /// <summary>
    /// Maps a merchant order reply onto a fully built MerchantOrder. Every nested object is created
    /// even when the reply lacks it, so callers never meet null sub-objects, and each field whose
    /// element is missing holds "" rather than null.
    /// </summary>
    private MerchantOrder ExtractMerchantOrder(string response)
    {
      MerchantOrder merchantOrder = new MerchantOrder();
      NameValueCollection merchantOrderResponseElementAndValueCollection = new NameValueCollection();
      // Each XPath is added with "" so that it appears in AllKeys for ExtractResponse to fill, and
      // it stays "" when no node matches.
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_ID, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_MASTER_ACCOUNT_ID, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_REALM_ID, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_ATTACHUSERTYPE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_STATUS, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_OFFERDETAIL_OFFERID, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_OFFERDETAIL_BRANDID, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_LEGALNAME, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_DBA, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_EIN, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_LINE1, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_LINE2, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_CITY, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_POSTALCODE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_COUNTRYSUBDIVISIONCODE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_COUNTRYCODE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_AREACODE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_EXCHANGECODE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_EXTENSION, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_FREEFORMNUMBER, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSEMAIL_ADDRESS, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSWEBSITE_URI, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_INDUSTRYNAME, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_OWNERSHIPTYPE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_FIRSTNAME, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_MIDDLENAME, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_LASTNAME, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_LINE1, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_LINE2, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_CITY, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_POSTALCODE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_COUNTRYSUBDIVISIONCODE, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_SSN, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_DOB, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_DEPOSITACCOUNT_ACCOUNTNUMBER, "");
      merchantOrderResponseElementAndValueCollection.Add(RESPONSENODE_MERCHANT_ORDER_DEPOSITACCOUNT_ROUTINGNUMBER, "");

      // Fills the collection in place, replacing the "" placeholder for each path that matches a
      // node.
      ExtractResponse(response, merchantOrderResponseElementAndValueCollection);

      merchantOrder.Id = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_ID];
      merchantOrder.MasterAccountId = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_MASTER_ACCOUNT_ID];
      merchantOrder.RealmId = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_REALM_ID];
      // Unrecognised or missing attach user types map to NEW. The Specified flag is always set, so
      // the value is serialized even when it came from that default.
      merchantOrder.AttachUserType = GetMerchantOrderAttachUserTypeEnumFromString(merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_ATTACHUSERTYPE]);
      merchantOrder.AttachUserTypeSpecified = true;
      // Status text is matched case-sensitively. "InReview" gives INREVIEW, while "inreview" or a
      // missing status gives CLOSED.
      merchantOrder.Status = GetMerchantOrderStatusEnumFromString(merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_STATUS]);
      merchantOrder.OfferDetail = new OfferDetail();
      // The reply's OfferId element fills OfferingProgramId.
      merchantOrder.OfferDetail.OfferingProgramId = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_OFFERDETAIL_OFFERID];
      merchantOrder.OfferDetail.BrandId = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_OFFERDETAIL_BRANDID];
      merchantOrder.BusinessInfo = new BusinessInfo();
      merchantOrder.BusinessInfo.LegalName = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_LEGALNAME];
      merchantOrder.BusinessInfo.DBA = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_DBA];
      merchantOrder.BusinessInfo.EIN = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_EIN];
      merchantOrder.BusinessInfo.BusinessAddress = new PhysicalAddress();
      merchantOrder.BusinessInfo.BusinessAddress.Line1 = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_LINE1];
      merchantOrder.BusinessInfo.BusinessAddress.Line2 = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_LINE2];
      merchantOrder.BusinessInfo.BusinessAddress.City = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_CITY];
      merchantOrder.BusinessInfo.BusinessAddress.PostalCode = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_POSTALCODE];
      merchantOrder.BusinessInfo.BusinessAddress.CountrySubDivisionCode = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSADDRESS_COUNTRYSUBDIVISIONCODE];
      merchantOrder.BusinessInfo.BusinessPhone = new TelephoneNumber();
      merchantOrder.BusinessInfo.BusinessPhone.CountryCode = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_COUNTRYCODE];
      merchantOrder.BusinessInfo.BusinessPhone.AreaCode = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_AREACODE];
      merchantOrder.BusinessInfo.BusinessPhone.ExchangeCode = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_EXCHANGECODE];
      merchantOrder.BusinessInfo.BusinessPhone.Extension = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_EXTENSION];
      merchantOrder.BusinessInfo.BusinessPhone.FreeFormNumber = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSPHONE_FREEFORMNUMBER];
      merchantOrder.BusinessInfo.BusinessEmail = new EmailAddress();
      merchantOrder.BusinessInfo.BusinessEmail.Address = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSEMAIL_ADDRESS];
      merchantOrder.BusinessInfo.BusinessWebSite = new WebSiteAddress();
      merchantOrder.BusinessInfo.BusinessWebSite.URI = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSWEBSITE_URI];
      merchantOrder.BusinessInfo.IndustryName = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_INDUSTRYNAME];
      merchantOrder.BusinessInfo.OwnershipType = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_OWNERSHIPTYPE];
      // Only one owner is built. Each path is resolved separately and keeps its first match, so
      // with several owners in the reply, a field missing from the first owner is taken from the
      // next owner that has it.
      merchantOrder.BusinessInfo.BusinessOwner = new List<BusinessOwner>();
      BusinessOwner businessOwner = new BusinessOwner();
      businessOwner.FirstName = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_FIRSTNAME];
      businessOwner.MiddleName = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_MIDDLENAME];
      businessOwner.LastName = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_LASTNAME];
      businessOwner.OwnerAddress = new PhysicalAddress();
      businessOwner.OwnerAddress.Line1 = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_LINE1];
      businessOwner.OwnerAddress.Line2 = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_LINE2];
      businessOwner.OwnerAddress.City = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_CITY];
      businessOwner.OwnerAddress.PostalCode = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_POSTALCODE];
      businessOwner.OwnerAddress.CountrySubDivisionCode = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_OWNERADDRESS_COUNTRYSUBDIVISIONCODE];
      businessOwner.SSN = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_SSN];
      businessOwner.DOB = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_BUSINESSINFO_BUSINESSOWNER_DOB];
      merchantOrder.BusinessInfo.BusinessOwner.Add(businessOwner);
      merchantOrder.DepositAccount = new DepositAccount();
      merchantOrder.DepositAccount.AccountNumber = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_DEPOSITACCOUNT_ACCOUNTNUMBER];
      merchantOrder.DepositAccount.RoutingNumber = merchantOrderResponseElementAndValueCollection[RESPONSENODE_MERCHANT_ORDER_DEPOSITACCOUNT_ROUTINGNUMBER];

      return merchantOrder;
    }

    /// <summary>
    /// Maps a master account reply onto a MasterAccount with three sub-accounts, in the order
    /// credit card, check, IPN. Each sub-account is added whether or not the reply contains its
    /// block.
    /// </summary>
    private MasterAccount ExtractMasterAccount(string response)
    {
      MasterAccount masterAccount = new MasterAccount();
      NameValueCollection masterAccountResponseElementAndValueCollection = new NameValueCollection();
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_ID, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_SERVICE_TYPE, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_ACCOUNT_NUMBER, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_STATUS, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_CHECK_SERVICE_TYPE, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_CHECK_ACCOUNT_NUMBER, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_CHECK_STATUS, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_IPN_SERVICE_TYPE, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_IPN_ACCOUNT_NUMBER, "");
      masterAccountResponseElementAndValueCollection.Add(RESPONSENODE_MASTER_ACCOUNT_IPN_STATUS, "");

      ExtractResponse(response, masterAccountResponseElementAndValueCollection);

      masterAccount.Id = masterAccountResponseElementAndValueCollection[RESPONSENODE_MASTER_ACCOUNT_ID];
      masterAccount.SubscriptionService = new List<SubAccount>();
      SubAccount subAccount1 = new SubAccount();
      // The service type is set by position rather than read from the reply.
      subAccount1.ServiceType = ServiceTypeEnum.CREDITCARD;
      subAccount1.AccountNumber = masterAccountResponseElementAndValueCollection[RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_ACCOUNT_NUMBER];
      // Unknown or missing statuses become CANCELLED. An absent Check block therefore yields a
      // CHECK sub-account with an empty number and status CANCELLED.
      subAccount1.Status = GetSubscriptionAccountStatusEnumFromString(masterAccountResponseElementAndValueCollection[RESPONSENODE_MASTER_ACCOUNT_CREDITCARD_STATUS]);
      masterAccount.SubscriptionService.Add(subAccount1);
      SubAccount subAccount2 = new SubAccount();
      subAccount2.ServiceType = ServiceTypeEnum.CHECK;
      subAccount2.AccountNumber = masterAccountResponseElementAndValueCollection[RESPONSENODE_MASTER_ACCOUNT_CHECK_ACCOUNT_NUMBER];
      subAccount2.Status = GetSubscriptionAccountStatusEnumFromString(masterAccountResponseElementAndValueCollection[RESPONSENODE_MASTER_ACCOUNT_CHECK_STATUS]);
      masterAccount.SubscriptionService.Add(subAccount2);
      SubAccount subAccount3 = new SubAccount();
      subAccount3.ServiceType = ServiceTypeEnum.IPN;
      subAccount3.AccountNumber = masterAccountResponseElementAndValueCollection[RESPONSENODE_MASTER_ACCOUNT_IPN_ACCOUNT_NUMBER];
      subAccount3.Status = GetSubscriptionAccountStatusEnumFromString(masterAccountResponseElementAndValueCollection[RESPONSENODE_MASTER_ACCOUNT_IPN_STATUS]);
      masterAccount.SubscriptionService.Add(subAccount3);

      return masterAccount;
    }

    /// <summary>
    /// Returns the first auto-login value, or "" when the reply has no such element. A reply that
    /// is not well-formed XML makes Load throw, and the exception passes through to the caller.
    /// </summary>
    private string ExtractAutoLogin(string response)
    {
      string returnResponse = new string("".ToCharArray());
      NameValueCollection autoLoginResponseElementAndValueCollection = new NameValueCollection();
      autoLoginResponseElementAndValueCollection.Add(RESPONSENODE_AUTOLOGIN, "");

      ExtractAutoLoginResponse(response, autoLoginResponseElementAndValueCollection);

      returnResponse = autoLoginResponseElementAndValueCollection[RESPONSENODE_AUTOLOGIN];

      return returnResponse;
    }

    /// <summary>
    /// Maps order status text case-sensitively. Anything not listed, including null or "", falls to
    /// CLOSED, because a switch on a null string takes the default branch.
    /// </summary>
    private DecisionEnum GetMerchantOrderStatusEnumFromString(string merchantOrderStatus)
    {
      switch (merchantOrderStatus)
      {
        case "Approved":
          return DecisionEnum.APPROVED;
        case "Boarded":
          return DecisionEnum.BOARDED;
        case "Closed":
          return DecisionEnum.CLOSED;
        case "Complete":
          return DecisionEnum.COMPLETE;
        case "Created":
          return DecisionEnum.CREATED;
        case "Declined":
          return DecisionEnum.DECLINED;
        case "Error":
          return DecisionEnum.ERROR;
        case "InReview":
          return DecisionEnum.INREVIEW;
        case "Processing":
          return DecisionEnum.PROCESSING;
        case "Withdrawn":
          return DecisionEnum.WITHDRAWN;
        default:
          return DecisionEnum.CLOSED;
      }
    }

    /// <summary>
    /// Matches "New" and "Upgrador" exactly. Any other text, null included, becomes NEW.
    /// </summary>
    private AttachUserType GetMerchantOrderAttachUserTypeEnumFromString(string merchantOrderAttachUserType)
    {
      switch (merchantOrderAttachUserType)
      {
        case "New":
          return AttachUserType.NEW;
        case "Upgrador":
          return AttachUserType.UPGRADOR;
        default:
          return AttachUserType.NEW;
      }
    }

    /// <summary>
    /// Expects upper-case status names. "Subscribed" written in another case, or any unlisted
    /// value, becomes CANCELLED.
    /// </summary>
    private SubscriptionAccountStatusEnum GetSubscriptionAccountStatusEnumFromString(string subscriptionAccountStatus)
    {
      switch (subscriptionAccountStatus)
      {
        case "CANCELLED":
          return SubscriptionAccountStatusEnum.CANCELLED;
        case "DENIED":
          return SubscriptionAccountStatusEnum.DENIED;
        case "INITIAL":
          return SubscriptionAccountStatusEnum.INITIAL;
        case "INTRANSITION":
          return SubscriptionAccountStatusEnum.INTRANSITION;
        case "PENDING":
          return SubscriptionAccountStatusEnum.PENDING;
        case "SUBSCRIBED":
          return SubscriptionAccountStatusEnum.SUBSCRIBED;
        case "SUSPENDED":
          return SubscriptionAccountStatusEnum.SUSPENDED;
        default:
          return SubscriptionAccountStatusEnum.CANCELLED;
      }
    }

    /// <summary>
    /// Parses the reply as XML and, for each XPath key in the collection, stores the string value
    /// of the first matching node, which is the joined text of that element and its descendants.
    /// Keys with no match keep their existing value. Only the psd prefix is bound here, so only
    /// paths that use it resolve.
    /// </summary>
    private bool ExtractResponse(string response, NameValueCollection responseElementsAndValues)
    {
      bool nonNullElementsFound = true;
      XmlDocument docResponse = new XmlDocument();
      // With no resolver, Load does not fetch external resources that the reply refers to.
      docResponse.XmlResolver = null;
      // Load throws XmlException on a body that is not well-formed. Whether that becomes null or
      // reaches the caller depends on where the caller's try ends.
      docResponse.Load(new MemoryStream(Encoding.UTF8.GetBytes(response)));

      XPathNavigator nav = docResponse.CreateNavigator();
      XmlNamespaceManager manager = new XmlNamespaceManager(nav.NameTable);
      manager.AddNamespace(RESPONSENODE_NAMESPACE_NAME, RESPONSENODE_NAMESPACE_VALUE);

      foreach (string responseElement in responseElementsAndValues.AllKeys)
      {
        // Select compiles the path with the manager, so a path using an unbound prefix throws
        // here, outside the try below.
        XPathNodeIterator it = nav.Select(responseElement, manager);
        try
        {
          // The loop runs at most once, because the break keeps the first node in document order.
          while (it.MoveNext())
          {
            responseElementsAndValues.Set(responseElement, it.Current.Value);
            break;
          }
        }
        catch (Exception)
        {
          // If reading a node fails, the method stops at that key and returns false, and keys not
          // yet visited keep their "" placeholders.
          nonNullElementsFound = false;
          break;
        }

      }
      return nonNullElementsFound;
    }

    /// <summary>
    /// Uses the same steps as ExtractResponse, but binds the ns2 prefix to the auto-login namespace
    /// instead of psd.
    /// </summary>
    private bool ExtractAutoLoginResponse(string response, NameValueCollection responseElementsAndValues)
    {
      bool nonNullElementsFound = true;
      XmlDocument docResponse = new XmlDocument();
      docResponse.XmlResolver = null;
      docResponse.Load(new MemoryStream(Encoding.UTF8.GetBytes(response)));

      XPathNavigator nav = docResponse.CreateNavigator();
      XmlNamespaceManager manager = new XmlNamespaceManager(nav.NameTable);
      manager.AddNamespace(RESPONSENODE_AUTOLOGIN_NAMESPACE_NAME, RESPONSENODE_AUTOLOGIN_NAMESPACE_VALUE);
      foreach (string responseElement in responseElementsAndValues.AllKeys)
      {
        XPathNodeIterator it = nav.Select(responseElement, manager);
        try
        {
          while (it.MoveNext())
          {
            responseElementsAndValues.Set(responseElement, it.Current.Value);
            break;
          }
        }
        catch (Exception)
        {
          nonNullElementsFound = false;
          break;
        }
      }
      return nonNullElementsFound;
    }

    /// <summary>
    /// Returns the first value of the recommend reply, or "" when there is no value element.
    /// </summary>
    private string ExtractRecommendResult(string response)
    {
      string returnResponse = new string("".ToCharArray());
      NameValueCollection recommendResulttElementAndValueCollection = new NameValueCollection();
      recommendResulttElementAndValueCollection.Add(RESPONSENODE_RECOMMEND, "");

      ExtractRecommendResponse(response, recommendResulttElementAndValueCollection);

      returnResponse = recommendResulttElementAndValueCollection[RESPONSENODE_RECOMMEND];

      return returnResponse;
    }

    /// <summary>
    /// Uses the same steps as ExtractAutoLoginResponse, with its own ns2 binding for the recommend
    /// namespace.
    /// </summary>
    private bool ExtractRecommendResponse(string response, NameValueCollection responseElementsAndValues)
    {
      bool nonNullElementsFound = true;
      XmlDocument docResponse = new XmlDocument();
      docResponse.XmlResolver = null;
      docResponse.Load(new MemoryStream(Encoding.UTF8.GetBytes(response)));

      XPathNavigator nav = docResponse.CreateNavigator();
      XmlNamespaceManager manager = new XmlNamespaceManager(nav.NameTable);
      manager.AddNamespace(RESPONSENODE_RECOMMEND_NAMESPACE_NAME, RESPONSENODE_RECOMMEND_NAMESPACE_VALUE);
      foreach (string responseElement in responseElementsAndValues.AllKeys)
      {
        XPathNodeIterator it = nav.Select(responseElement, manager);
        try
        {
          while (it.MoveNext())
          {
            responseElementsAndValues.Set(responseElement, it.Current.Value);
            break;
          }
        }
        catch (Exception)
        {
          nonNullElementsFound = false;
          break;
        }
      }
      return nonNullElementsFound;
    }
  }
}
