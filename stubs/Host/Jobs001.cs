// The host's part of 001's jobs (report-template sharing): it sets Wrapper.WebUrl to the stand-in
// server and calls Wrapper with the command line's input.
using System.IO;
using SolreTec.Net;
using StandIns;

namespace Host
{
    internal static partial class Program
    {
        private const string TemplateServer = "TEMPLATE_SHARING_URL";

        private static Wrapper TemplateWrapper()
        {
            return new Wrapper { WebUrl = ServerUrl<TemplateSharingServer>(TemplateServer).TrimEnd('/') };
        }

        [Job("templates-serve", "(keeps a template-sharing stand-in running; set " + TemplateServer + " to its URL)")]
        private static string TemplatesServe(string[] args) => Serve(new TemplateSharingServer(), TemplateServer);

        [Job("templates-list", "TOKEN INDEXVERSION COUNTRYCODE")]
        private static string TemplatesList(string[] args) => TemplateWrapper().GetTemplates(args[0], args[1], args[2]);

        [Job("templates-download", "RECORDNUMBER PATH (the host's record number: two characters, then the report id)")]
        private static string TemplatesDownload(string[] args) => TemplateWrapper().DownloadTemplate(args[0], args[1]).ToString();

        [Job("templates-share", "METADATA.XML (a <metadata> document naming the preview and template files)")]
        private static string TemplatesShare(string[] args) => TemplateWrapper().AddRecord(File.ReadAllText(args[0])).ToString();

        [Job("templates-review", "REPORTID DESCRIPTION USERNAME RATING")]
        private static string TemplatesReview(string[] args) => TemplateWrapper().AddReview(args[0], args[1], args[2], args[3]).ToString();

        [Job("templates-abuse", "METADATA.XML (a <metadata> document with title, description, username, useremail)")]
        private static string TemplatesAbuse(string[] args) => TemplateWrapper().ReportFeedback(File.ReadAllText(args[0])).ToString();
    }
}
