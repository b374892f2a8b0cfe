/*
 * Tests the template-sharing Wrapper against a local template server. Each test makes a folder and
 * a wrapper aimed at the server's URL. Metadata writes a preview file and a template file, then
 * returns metadata XML that refers to them by full path. The tests share a template and then list,
 * download, review and report it. Other tests check that a non-zero server error code, bad
 * metadata, or a missing WebUrl lead to failure values.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SolreTec.Net;
using StandIns;
using Xunit;

namespace Tests
{
    public class SolreTecNetTests : IDisposable
    {
        private readonly TemplateSharingServer _server = new TemplateSharingServer();
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly Wrapper _wrapper;

        public SolreTecNetTests()
        {
            // WebUrl is set to the server's URL without its trailing '/'.
            _wrapper = new Wrapper { WebUrl = _server.Url.TrimEnd('/') };
        }

        public void Dispose()
        {
            _server.Dispose();
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// The default date range "3" is listed as "ID: 3 : This Month" (697). Passing "25" makes
        /// AddRecord refuse the metadata (734).
        /// </summary>
        private string Metadata(string dateRange = "3")
        {
            var preview = Path.Combine(_dir, "preview.png");
            var template = Path.Combine(_dir, "template.qbr");
            File.WriteAllText(preview, "preview image");
            File.WriteAllText(template, "template body");
            return new XElement("metadata",
                new XElement("title", "Sales by rep"), new XElement("description", "Monthly sales"),
                new XElement("username", "ann"), new XElement("useremail", "ann@example.com"),
                new XElement("reportcategory", "Sales"), new XElement("calendartype", "fiscal"),
                new XElement("applicableindustries", "Retail"), new XElement("countrycode", "US"),
                new XElement("daterange", dateRange), new XElement("reportpreview", preview),
                new XElement("reporttemplate", template)).ToString();
        }

        [Fact]
        public void SharedTemplateIsListedAndDownloadsTheSameFile()
        {
            var metadata = Metadata();
            int id;
            // The template is shared while another reader has it open.
            using (File.OpenRead(Path.Combine(_dir, "template.qbr")))
                id = _wrapper.AddRecord(metadata);
            // This is the first template on a fresh server, so its id is 1.
            Assert.Equal(1, id);

            var list = XDocument.Parse(_wrapper.GetTemplates("token", "0", "US"));
            var report = list.Root.Element("Reports").Elements("report").Single();
            Assert.Equal("Sales by rep", report.Element("title").Value);
            Assert.Equal("ID: 3 : This Month", report.Element("daterange").Value);
            // Listings are filtered by country code, so a US template does not appear for CA.
            Assert.Empty(XDocument.Parse(_wrapper.GetTemplates("token", "0", "CA")).Root.Element("Reports").Elements());

            var target = Path.Combine(_dir, "downloaded.qbr");
            // Downloads name the template as "ID" followed by its number. The file comes back with
            // the same content and leaves no .zip beside it.
            Assert.True(_wrapper.DownloadTemplate("ID" + id, target));
            Assert.Equal("template body", File.ReadAllText(target));
            Assert.False(File.Exists(target + ".zip"));
        }

        [Fact]
        public void ReviewIsAddedToItsTemplate()
        {
            var id = _wrapper.AddRecord(Metadata());
            // The review is attached to the template with that id. It then shows up in the listing
            // with its description and rating.
            Assert.True(_wrapper.AddReview(id.ToString(), "Useful", "bob", "5"));
            var review = XDocument.Parse(_wrapper.GetTemplates("token", "0", "US")).Descendants("review").Single();
            Assert.Equal("Useful", review.Element("description").Value);
            Assert.Equal("5", review.Element("rating").Value);
        }

        [Fact]
        public void AbuseReportReachesTheServer()
        {
            Assert.True(_wrapper.ReportFeedback(Metadata()));
            // The server records the report's fields, and the title matches the metadata.
            Assert.Equal("Sales by rep", _server.AbuseReports.Single()["title"]);
        }

        [Fact]
        public void NonZeroErrorCodeIsFailure()
        {
            // There is no template 7, so the server's non-zero error code makes both calls return
            // false.
            Assert.False(_wrapper.AddReview("7", "no such report", "bob", "5"));
            Assert.False(_wrapper.DownloadTemplate("ID7", Path.Combine(_dir, "missing")));
            // Metadata with every field empty is refused by the server in the same way.
            Assert.False(_wrapper.ReportFeedback("<metadata><title/><description/><username/><useremail/></metadata>"));
        }

        [Fact]
        public void BadMetadataSharesNothing()
        {
            // A date range the wrapper cannot map gives id 0, and nothing is sent.
            Assert.Equal(0, _wrapper.AddRecord(Metadata("25")));
            Assert.Equal(0, _wrapper.AddRecord("<metadata><title>t</title></metadata>"));
            // Neither call stored a template on the server.
            Assert.Empty(_server.Templates);
        }

        [Fact]
        public void EmptyWebUrlSendsNothing()
        {
            // This wrapper has no WebUrl.
            var wrapper = new Wrapper();
            var trace = new StringWriter();
            var listener = new TextWriterTraceListener(trace);
            // Trace listeners are process-wide, so this one is removed in the finally block even
            // if an assertion fails.
            Trace.Listeners.Add(listener);
            try
            {
                // With no URL, each call returns its failure value: an empty string, 0, or false.
                Assert.Equal(string.Empty, wrapper.GetTemplates("token", "0", "US"));
                Assert.Equal(0, wrapper.AddRecord(Metadata()));
                Assert.False(wrapper.AddReview("1", "d", "u", "5"));
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            // No request is made: the one the wrapper would trace before sending is absent.
            Assert.DoesNotContain("Sending request", trace.ToString());
            // No GET line was traced either.
            Assert.DoesNotContain("GET:", trace.ToString());
        }
    }
}
