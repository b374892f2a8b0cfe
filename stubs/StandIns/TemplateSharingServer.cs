// Stand-in for the report-template sharing web service that 001's Wrapper talks to. It keeps the shared
// templates, their reviews and the abuse reports in memory and answers from them in the service's
// <response> XML (errcode 0 on success, a non-zero errcode and errtext for a bad request).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public class TemplateSharingServer : StandInServer
    {
        public class Template
        {
            public int Id;
            public Dictionary<string, string> Fields = new Dictionary<string, string>();
            public List<Dictionary<string, string>> Reviews = new List<Dictionary<string, string>>();
        }

        private static readonly string[] Required =
            { "title", "description", "username", "useremail", "reportcategory", "calendartype",
              "applicableindustries", "countrycode", "daterange", "reportpreview", "reporttemplate" };

        public List<Template> Templates { get; } = new List<Template>();
        public List<Dictionary<string, string>> AbuseReports { get; } = new List<Dictionary<string, string>>();

        protected override void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var command = request.Url.AbsolutePath.Trim('/');
            if (request.HttpMethod == "GET" && command == "metadata")
            {
                ListTemplates(context);
            }
            else if (request.HttpMethod == "GET" && command == "reporttemplate")
            {
                var template = Find(request.QueryString["reportid"]);
                if (template == null)
                    Reply(context, 404, Error(2, "unknown report id"));
                else
                    Reply(context, 200, Convert.FromBase64String(template.Fields["reporttemplate"]), "application/zip");
            }
            else if (request.HttpMethod == "POST")
            {
                var fields = XDocument.Parse(ReadBody(request)).Element("params").Elements()
                    .ToDictionary(e => e.Name.LocalName, e => e.Value);
                Reply(context, 200, Post(command, fields));
            }
            else
            {
                Reply(context, 404, Error(1, "unknown command " + command));
            }
        }

        private void ListTemplates(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            if (string.IsNullOrEmpty(query["token"]) || string.IsNullOrEmpty(query["countrycode"]))
            {
                Reply(context, 200, Error(1, "token and countrycode are required"));
                return;
            }

            var reports = new XElement("Reports",
                Templates.Where(t => t.Fields["countrycode"] == query["countrycode"]).Select(t =>
                    new XElement("report",
                        new XElement("reportid", t.Id),
                        t.Fields.Where(f => f.Key != "reporttemplate").Select(f => new XElement(f.Key, f.Value)),
                        new XElement("reviews", t.Reviews.Select(r =>
                            new XElement("review", r.Select(f => new XElement(f.Key, f.Value))))))));
            Reply(context, 200, new XElement("response", new XElement("errcode", 0),
                new XElement("indexversion", Templates.Count), reports).ToString());
        }

        private string Post(string command, Dictionary<string, string> fields)
        {
            switch (command)
            {
                case "report":
                    var missing = Required.FirstOrDefault(name => string.IsNullOrEmpty(Value(fields, name)));
                    if (missing != null)
                        return Error(3, missing + " is required");
                    var template = new Template { Id = Templates.Count + 1, Fields = fields };
                    Templates.Add(template);
                    return new XElement("response", new XElement("errcode", 0), new XElement("reportid", template.Id)).ToString();
                case "review":
                    var reviewed = Find(Value(fields, "reportid"));
                    if (reviewed == null)
                        return Error(2, "unknown report id");
                    if (!int.TryParse(Value(fields, "rating"), out var rating) || rating < 1 || rating > 5)
                        return Error(4, "rating must be 1 to 5");
                    fields["reviewid"] = (reviewed.Reviews.Count + 1).ToString();
                    fields["date"] = DateTime.UtcNow.ToString("yyyy-MM-dd");
                    reviewed.Reviews.Add(fields);
                    return Error(0, string.Empty);
                case "feedback":
                    if (string.IsNullOrEmpty(Value(fields, "title")) || string.IsNullOrEmpty(Value(fields, "description")))
                        return Error(3, "title and description are required");
                    AbuseReports.Add(fields);
                    return Error(0, string.Empty);
                default:
                    return Error(1, "unknown command " + command);
            }
        }

        private Template Find(string id)
        {
            return Templates.FirstOrDefault(t => t.Id.ToString() == id);
        }

        private static string Value(Dictionary<string, string> fields, string name)
        {
            return fields.TryGetValue(name, out var value) ? value : null;
        }

        private static string Error(int code, string text)
        {
            return new XElement("response", new XElement("errcode", code), new XElement("errtext", text)).ToString();
        }
    }
}
