/*
 * Client for a report-template web service rooted at WebUrl. Each public method packs its
 * arguments into a StringDictionary. The dictionary is sent either as an XML params body by POST
 * (Params2Xml then sendCommand) or as a query string by GET (sendGetCommand); DownloadTemplate
 * builds its own URL. POST replies are read as a response element whose errcode "0" means success.
 * When a client version was passed to the constructor, every request also carries it under the
 * quickbooksversion key. Constructing an instance installs it as the process-wide certificate
 * policy, and the public methods turn errors into empty, false or 0 results.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml.Linq;
using ManagedCommon.Utils.Tracing;

namespace SolreTec.Net
{
    public class Wrapper : ICertificatePolicy
    {
        /// <summary>
        /// Base address that command names are appended to. When it is null or empty, the two send
        /// helpers return an empty string without making any request.
        /// </summary>
        public string WebUrl { get; set; }
        private UTF8Encoding _encoding = new UTF8Encoding();
        /// <summary>
        /// Stays empty unless the second constructor sets it. While empty, no version parameter is
        /// added to any request.
        /// </summary>
        private string _ClientVersion = string.Empty;

        public Wrapper()
        {
            // ServicePointManager.CertificatePolicy is static, so the most recently constructed
            // Wrapper decides certificate acceptance for every WebRequest in the process.
            ServicePointManager.CertificatePolicy = this;
        }

        public Wrapper(string _clientVersion)
        {
            _ClientVersion = _clientVersion;
            ServicePointManager.CertificatePolicy = this;
        }

        /// <summary>
        /// Accepts a certificate only when the framework reported no problem (code 0) and a chain
        /// can then be built. The chain check includes an online revocation check of every
        /// certificate except the root, with a one-minute limit for fetching revocation data. Any
        /// nonzero problem code is rejected without building a chain.
        /// </summary>
        public bool CheckValidationResult(ServicePoint srvPoint, X509Certificate certificate, WebRequest request, int certificateProblem)
        {
            TraceMessage.Debug("Entering CheckValidationResult()");

            var ok = false;
            if (certificateProblem == 0)
            {
                var chain = new X509Chain();
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.ExcludeRoot;
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                ok = chain.Build((X509Certificate2)certificate);
            }

            TraceMessage.Debug(string.Format("Certificate valid: {0}. CertificateProblem: {1}", ok, certificateProblem));
            return ok;
        }

        /// <summary>
        /// Turns the dictionary into compact XML, e.g. {token: "abc"} becomes
        /// "&lt;params&gt;&lt;token&gt;abc&lt;/token&gt;&lt;/params&gt;". Null or empty data gives
        /// an empty params element. A key whose value is null produces no child, because
        /// SetElementValue with null removes the child instead of adding one. StringDictionary
        /// hands back keys in lowercase and not necessarily in insertion order.
        /// </summary>
        private string Params2Xml(StringDictionary data)
        {
            var document = new XDocument();
            var paramsElement = new XElement("params");
            if (data != null && data.Count > 0)
            {
                foreach (string key in data.Keys)
                {
                    paramsElement.SetElementValue(key, data[key]);
                }
            }

            document.Add(paramsElement);
            return document.ToString(SaveOptions.DisableFormatting);
        }

        // build up method name to be attached with posting url
        private string sendCommand(string cmdName, string xmlRequest)
        {
            if (string.IsNullOrEmpty(WebUrl))
            {
                return string.Empty;
            }

            var targetUrl = string.Format("{0}/{1}", WebUrl, cmdName);
            TraceMessage.Debug(string.Format("Sending request to {0}", targetUrl));

            var replyXml = string.Empty;
            using (var client = new WebClient())
            {
                try
                {
                    // UploadData sends the UTF-8 request bytes with POST, and the reply bytes are
                    // decoded as UTF-8.
                    var response = client.UploadData(targetUrl, _encoding.GetBytes(xmlRequest));
                    replyXml = _encoding.GetString(response);
                }
                catch (Exception ex)
                {
                    TraceMessage.Error(string.Format("Exception in sendCommand(). Error: {0}", ex.Message));
                    replyXml = string.Empty;
                }
            }

            TraceMessage.Debug("sendCommand() completed.");
            return replyXml;
        }

        private string sendGetCommand(string cmdName, StringDictionary data)
        {
            if (string.IsNullOrEmpty(WebUrl))
            {
                return string.Empty;
            }

            var replyXml = string.Empty;
            using (var client = new WebClient())
            {
                try
                {
                    var targetUrl = new StringBuilder();
                    targetUrl.AppendFormat("{0}/{1}", WebUrl, cmdName);
                    // Null data throws here and is caught below, giving an empty reply.
                    if (data.Count > 0)
                    {
                        targetUrl.Append("?");
                        int index = 0;
                        foreach (string key in data.Keys)
                        {
                            if (index > 0)
                            {
                                targetUrl.Append("&");
                            }

                            // Keys are inserted as they are and values are URL-encoded, e.g. token
                            // "a b" becomes "token=a+b".
                            targetUrl.AppendFormat("{0}={1}", key, System.Web.HttpUtility.UrlEncode(data[key]));
                            index++;
                        }
                    }

                    // Only the base address and command are traced, not the query string with its
                    // values.
                    TraceMessage.Debug(string.Format("GET: {0}/{1}", WebUrl, cmdName));
                    replyXml = client.DownloadString(targetUrl.ToString());
                }
                catch (Exception ex)
                {
                    TraceMessage.Error(string.Format("Exception in sendGetCommand(). Error: {0}", ex.Message));
                    replyXml = string.Empty;
                }
            }

            TraceMessage.Debug("sendGetCommand() completed.");
            return replyXml;
        }

        /// <summary>
        /// Returns the raw reply text unparsed, or an empty string when the request failed or
        /// WebUrl is unset.
        /// </summary>
        public string GetTemplates(string _Token, string _cacheVersion, string _countryCode)
        {
            // get templates list
            string _result = string.Empty;
            try
            {
                var data = new StringDictionary();
                data.Add(ReportMetaData.Token, _Token);
                data.Add(ReportMetaData.LocalCacheVersion, _cacheVersion);
                data.Add(ReportMetaData.CountryCode, _countryCode);
                if (!string.IsNullOrEmpty(_ClientVersion))
                {
                    data.Add(ReportMetaData.QuickBooksVersion, _ClientVersion);
                }

                _result = sendGetCommand(Apis.DoQuery, data);
            }
            catch
            {
                _result = string.Empty;
            }

            return _result;
        }

        /// <summary>
        /// Main method that download report template package
        /// </summary>
        /// <param name="_recordNum">target template ID </param>
        /// <param name="path">local path to store template destination</param>
        /// <returns>true if completed successfully, false - otherwise</returns>
        public bool DownloadTemplate(string _recordNum, string path)
        {
            var ok = false;
            TraceMessage.Debug(string.Format("Downloading report for record# {0}", _recordNum));

            try
            {
                var data = new StringDictionary();
                // The first two characters of the record number are dropped, e.g. "ab1234" is sent
                // as "1234". A string shorter than two characters throws, and the catch below
                // turns that into false.
                data.Add(ReportMetaData.ReportId, _recordNum.Substring(2));
                if (!string.IsNullOrEmpty(_ClientVersion))
                {
                    data.Add(ReportMetaData.QuickBooksVersion, _ClientVersion);
                }

                var url = new StringBuilder();
                // The GET address is written out by hand, and here the version value is not
                // URL-encoded, unlike in sendGetCommand.
                url.AppendFormat("{0}/{1}?{2}={3}", WebUrl, Apis.DownloadReport, ReportMetaData.ReportId, _recordNum.Substring(2));
                if (!string.IsNullOrEmpty(_ClientVersion))
                {
                    url.AppendFormat("&{0}={1}", ReportMetaData.QuickBooksVersion, _ClientVersion);
                }

                // The archive is downloaded next to the target as path + ".zip". Its first entry
                // is then extracted to path, and the archive is deleted.
                var temp = path + ".zip";
                using (var client = new WebClient())
                {
                    client.DownloadFile(url.ToString(), temp);
                }

                // unzip files to destination
                if (File.Exists(temp))
                {
                    Utils.UnzipToFile(temp, path);
                    File.Delete(temp);
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                TraceMessage.Error(string.Format("Exception in DownloadTemplate(). Error: {0}", ex.Message));
                ok = false;
            }

            TraceMessage.Debug(string.Format("Download status: {0}", ok));
            return ok;
        }

        /// <summary>
        /// The report id is sent as given, with no prefix stripped as in DownloadTemplate. An empty
        /// reply makes XDocument.Load throw, which yields false.
        /// </summary>
        public bool AddReview(string rid, string desc, string user, string rating)
        {
            var result = false;
            try
            {
                var data = new StringDictionary();
                data.Add(ReportMetaData.ReportId, rid);
                data.Add(Reviews.Description, desc);
                data.Add(Reviews.UserName, user);
                data.Add(Reviews.Rating, rating);
                if (!string.IsNullOrEmpty(_ClientVersion))
                {
                    data.Add(ReportMetaData.QuickBooksVersion, _ClientVersion);
                }

                var xmlRequest = Params2Xml(data);
                var res = sendCommand(Apis.AddReview, xmlRequest);

                var xdoc = XDocument.Load(new System.IO.StringReader(res));
                // Success requires the errcode text to be exactly "0". A missing response or
                // errcode element throws and yields false.
                result = xdoc.Element(ReportMetaData.ServerResponseRootTag).Element(ReportMetaData.ErrorCode).Value == "0";
            }
            catch
            {
                result = false;
            }

            return result;
        }

        public int AddRecord(string _data)
        {
            TraceMessage.Debug("Entering AddRecord()");

            var _record = 0;
            // Each of these must exist as a child of the metadata root of the input. A missing
            // element causes a NullReferenceException, and the catch turns it into record 0.
            string [] metaNode = {
                                     ReportMetaData.Title,
                                     ReportMetaData.Description,
                                     ReportMetaData.UserName,
                                     ReportMetaData.UserEmail,
                                     ReportMetaData.ReportCategory,
                                     ReportMetaData.CalendarType,
                                     ReportMetaData.ApplicableIndustries,
                                     ReportMetaData.CountryCode
                                 };
            try
            {
                var data = XDocument.Parse(_data);

                // Prepare metadata node
                var node = new StringDictionary();
                foreach (var item in metaNode)
                {
                    node.Add(item, data.Element("metadata").Element(item).Value);
                }
                
                if (!string.IsNullOrEmpty(_ClientVersion))
                {
                    node.Add(ReportMetaData.QuickBooksVersion, _ClientVersion);
                }
                // The daterange element holds an index into DateRangesList, and the matching label
                // is sent: "3" sends "ID: 3 : This Month". A value that is not a number or lies
                // outside 0 to 24 throws and yields 0.
                node.Add(ReportMetaData.DateRange, DateRangesList[int.Parse(data.Element("metadata").Element(ReportMetaData.DateRange).Value)]);

                // The preview and template elements hold local file paths. Each file is zipped and
                // base64-encoded by Utils.EncodeFile. If either gives an empty result, 0 is
                // returned before any request is sent, and the exit trace is skipped.
                var previewImage = data.Element("metadata").Element(ReportMetaData.ReportPreview).Value;
                previewImage = Utils.EncodeFile(previewImage);
                if (string.IsNullOrEmpty(previewImage))
                {
                    return 0;
                }

                var reportFile = data.Element("metadata").Element(ReportMetaData.ReportTemplate).Value;
                reportFile = Utils.EncodeFile(reportFile);
                if (string.IsNullOrEmpty(reportFile))
                {
                    return 0;
                }

                node.Add(ReportMetaData.ReportPreview, previewImage);
                node.Add(ReportMetaData.ReportTemplate, reportFile);

                var xmlRequest = Params2Xml(node);
                var res = sendCommand(Apis.AddRecord, xmlRequest);
                // An empty reply, meaning the POST failed, leaves the record at 0 without parsing.
                if (!string.IsNullOrEmpty(res))
                {
                    var xdoc = XDocument.Load(new System.IO.StringReader(res));
                    if (xdoc.Element(ReportMetaData.ServerResponseRootTag).Element(ReportMetaData.ErrorCode).Value == "0")
                    {
                        // A record id that cannot be parsed also leaves 0, so 0 is the only
                        // failure value callers ever see.
                        int.TryParse(xdoc.Element(ReportMetaData.ServerResponseRootTag).Element(ReportMetaData.ReportId).Value, out _record);
                    }
                }

                TraceMessage.Debug(string.Format("New template record# {0}", _record));
            }
            catch (Exception ex)
            {
                _record = 0;
                TraceMessage.Error(string.Format("Error while adding record. Error: {0}", ex.Message));
            }

            TraceMessage.Debug("Exiting AddRecord()");
            return _record;
        }

        /// <summary>
        /// Reads title, description, user name and email from a metadata document, as AddRecord
        /// does, and posts them to the feedback command. It returns true only when the reply's
        /// errcode is "0".
        /// </summary>
        public bool ReportFeedback(string _data)
        {
            string[] metaNode = {
                                     ReportMetaData.Title,
                                     ReportMetaData.Description,
                                     ReportMetaData.UserName,
                                     ReportMetaData.UserEmail
                                 };
            var ok = false;
            try
            {
                // Prepare metadata node
		        var node = new StringDictionary();
                var data = XDocument.Parse(_data);
                foreach (string item in metaNode)
                {
                    node.Add(item, data.Element("metadata").Element(item).Value);
                }
                
                if (!string.IsNullOrEmpty(_ClientVersion))
                {
                    node.Add(ReportMetaData.QuickBooksVersion, _ClientVersion);
                }

                var xmlRequest = Params2Xml(node);

                var res = sendCommand(Apis.ReportAbuse, xmlRequest);

                // An empty reply from a failed POST makes Load throw, which is logged and returns
                // false.
                var xdoc = XDocument.Load(new System.IO.StringReader(res));
                ok = xdoc.Element(ReportMetaData.ServerResponseRootTag).Element(ReportMetaData.ErrorCode).Value == "0";
            }
            catch (Exception ex)
            {
                TraceMessage.Error(string.Format("Error while adding record. Error: {0}", ex.Message));
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// A label's position equals the number after "ID:", giving 25 entries for indices 0 to 24.
        /// AddRecord looks them up by that index.
        /// </summary>
        public static string[] DateRangesList = new[]
                                                    {
                                                        "ID: 0 : All",
                                                        "ID: 1 : Today",
                                                        "ID: 2 : This Week",
                                                        "ID: 3 : This Month",
                                                        "ID: 4 : This Fiscal/Calendar/Tax Quarter",
                                                        "ID: 5 : This Fiscal/Calendar/Tax Year",
                                                        "ID: 6 : This Fiscal/Calendar/Tax Year-to-date",
                                                        "ID: 7 : Yesterday",
                                                        "ID: 8 : Last Week",
                                                        "ID: 9 : Last Month",
                                                        "ID: 10 : Last Fiscal/Calendar/Tax Quarter",
                                                        "ID: 11 : Last Fiscal/Calendar/Tax Year",
                                                        "ID: 12 : Last Fiscal/Calendar/Tax Year-to-date",
                                                        "ID: 13 : Custom",
                                                        "ID: 14 : Next Week",
                                                        "ID: 15 : Next 4 Weeks",
                                                        "ID: 16 : Next Month",
                                                        "ID: 17 : Next Fiscal/Calendar/Tax Quarter",
                                                        "ID: 18 : Next Fiscal/Calendar/Tax Year",
                                                        "ID: 19 : This Week-to-date",
                                                        "ID: 20 : This Month-to-date",
                                                        "ID: 21 : This Fiscal/Calendar/Tax Quarter-to-date",
                                                        "ID: 22 : Last Week-to-date",
                                                        "ID: 23 : Last Month-to-date",
                                                        "ID: 24 : Last Fiscal/Calendar/Tax Quarter-to-date"
                                                    };
    }

    /// <summary>
    /// Command names that the send helpers append to WebUrl as the last path segment.
    /// </summary>
    public static class Apis
    {
        public const string DoQuery = "metadata";
        public const string AddRecord = "report";
        public const string AddReview = "review";
        public const string DownloadReport = "reporttemplate";
        public const string ReportAbuse = "feedback";
    }
}
