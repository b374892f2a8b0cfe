/*
 * Hands out one shared ReportsPaneModel, created lazily on the first request. The internal getter
 * returns the concrete model for pane code. The public getter returns the same instance through
 * IReportsPaneOperations, so items added through the interface appear in the pane.
 */
using System.Windows.Controls;

namespace LeftNavigationPane.Reports.Model
{
    /// <summary>
    /// This is singleton assuming that favorite reports will be loaded one time.
    /// </summary>
    public class ReportsPanefactory
    {
        #region Members
        static private ReportsPaneModel _reportsPaneModel = null;
        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the model only while the static field is null; later calls reuse it for the life
        /// of the process.
        /// </summary>
        private static void GetModel()
        {
            if (_reportsPaneModel == null)
            {
                _reportsPaneModel = new ReportsPaneModel();
            }
        }

        internal static ReportsPaneModel GetReportsPaneModel()
        {
            GetModel();
            return _reportsPaneModel;
        }

        public static IReportsPaneOperations GetQBFavoriteReportsOperations()
        {
            GetModel();
            return _reportsPaneModel;
        }

        #endregion
    }
}
