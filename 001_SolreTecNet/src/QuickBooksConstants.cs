/*
 * String keys for the XML exchanged with the report-template service. ReportMetaData holds the
 * element and parameter names used for report records, requests and server replies. Reviews holds
 * the names used for review entries. Wrapper builds its request dictionaries and reads replies
 * with these keys.
 */
namespace SolreTec.Net
{
    public static class ReportMetaData
    {
        public static string ReportsRootTag     = "Reports";
        /// <summary>
        /// Root element of every reply that Wrapper parses. Its errcode child is "0" on success,
        /// and after an add-record call its reportid child holds the new record number.
        /// </summary>
        public static string ServerResponseRootTag = "response";
        public static string ReportTag			= "report";
        public static string ReportId			= "reportid";
        public static string Deleted			= "deleted";
        public static string Title				= "title";
        public static string Description		= "description";
        public static string UserName			= "username";
        public static string UserEmail			= "useremail";
        public static string ReportPreview		= "reportpreview";
        public static string DownloadCount		= "downloadcount";
        public static string ReportCategory		= "reportcategory";
        public static string ReportTemplate     = "reporttemplate";
        public static string CalendarType       = "calendartype";
        public static string QuickBooksVersion  = "quickbooksversion";
        public static string ApplicableIndustries = "applicableindustries";
        public static string DateRange          = "daterange";
        /// <summary>
        /// Sent as the query key "indexversion" by GetTemplates, together with the token and
        /// country code.
        /// </summary>
        public static string LocalCacheVersion  = "indexversion";
        public static string Token              = "token";
        public static string CountryCode        = "countrycode";
        public static string MoreData           = "moredata";
        public static string ErrorCode          = "errcode";
        public static string ErrorText          = "errtext";
    }

    /// <summary>
    /// AddReview combines these keys with ReportMetaData.ReportId to build a review request.
    /// </summary>
    public static class Reviews
    {
        public static string ReviewsTag = "reviews";
        public static string ReviewTag = "review";
        public static string Description = "description";
        public static string UserName	= "username";
        public static string Date = "date";
        public static string Rating	= "rating";
        public static string ReviewId = "reviewid";
        public static string Deleted = "deleted";
    }
}
