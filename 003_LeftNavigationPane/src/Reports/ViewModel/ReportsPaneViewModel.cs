/*
 * Backs the reports entry in the left navigation pane. It sets the pane's icon and title, supplies
 * locale-dependent link text, and routes its one command to the host through ProxyToQb. The
 * constructor stores the model, picks the title spelling from the country check and builds the
 * command. Initialize only asks the proxy to load favorite reports and does not touch the model
 * itself. LinkText and ReportCentreText query the locale on every read and fall back to a fixed
 * string when that call throws.
 */
using System.Windows.Input;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using ManagedCommon.Constants;
using ManagedCommon.Commands;
using System.Windows;
using LeftNavigationPane.LeftPaneCommon;
using System.ComponentModel;
using LeftNavigationPane.LeftPaneCommon.ViewModel;
using System;
using LeftNavigationPane.Reports.Model;
using System.Windows.Controls;

namespace LeftNavigationPane.Reports.ViewModel

{
    public class ReportsPaneViewModel : PaneItemViewModel
    {
        ProxyToQb proxyToQb = null;
        private ReportsPaneModel _model;

        private ICommand _launchCustomizeReportsPane;

        /// <summary>
        /// The model is stored as passed, including null; the view binds to whatever instance is
        /// given here.
        /// </summary>
        public ReportsPaneViewModel(ReportsPaneModel model)
        {
            _launchCustomizeReportsPane = new DelegateCommand<object>(OnExecuteQbCommand);

            Model = model;
            ItemImage = "/LeftNavigationPane;component/LeftPaneCommon/Resources/Images/leftnav_reports_16.png";

            proxyToQb = new ProxyToQb();

            // When IsCountryCAUK returns true the title uses the "Favourite" spelling; otherwise
            // it uses "Favorite".
            if (proxyToQb.IsCountryCAUK())
            {
                ItemName = "Run Favourite Reports";
            }
            else
            {
                ItemName = "Run Favorite Reports";
            }
        }

        #region Properties

        public ReportsPaneModel Model
        {
            get { return _model; }
            set
            {
                _model = value;
            }
        }

        #endregion

        #region Overriden Methods

        public override void Initialize()
        {
            proxyToQb.LoadFavoriteReports();
        }

        public String LinkText
        {
            get
            {                
                // Only the UK locale gets the "Customise" spelling; any other locale, or a
                // GetLocale exception (which is traced), yields "Customize Reports".
                try
                {
                    if (proxyToQb.GetLocale() == (int)Locale.UK)
                    {
                        return "Customise Reports";
                    }
                }
                catch (Exception ex)
                {
                    TraceMessage.Error("GetLocale Error: " + ex.StackTrace);
                }
                return "Customize Reports";                    
            }
        }

         public String BindImage
        {
            get
            {
                // Builds a pack URI into this assembly's resources, and returns the same path on
                // every read.
                string strFolder = @"/LeftNavigationPane;component/QBShortCuts/Resources/Images/";
                string strFull = @"icbdomain_reports.png";
                return string.Format("{0}{1}", strFolder, strFull);
            }
        }

        public String ReportCentreText
        {
            get
            {
                // The default runs the other way from LinkText: only the US locale gets "Report
                // Center", while any other locale or a traced exception yields "Report Centre". A
                // locale that is neither US nor UK therefore shows "Customize Reports" next to
                // "Report Centre".
                try
                {
                    if (proxyToQb.GetLocale() == (int)Locale.US)
                    {
                        return "Report Center";
                    }

                }
                catch (Exception ex)
                {
                    TraceMessage.Error("GetLocale Error: " + ex.StackTrace);
                }
                return "Report Centre";
            }
        }


        public ICommand LaunchCustomizeReportsPane
        {
            get { return _launchCustomizeReportsPane; }
        }


        private void OnExecuteQbCommand(object data)
        {
            // A null parameter becomes an empty string, so it falls through to
            // LaunchAddFavoriteReports.
            string strData = string.Empty;

            if (data != null)
            {
                strData = data.ToString();
            }
    
            // This is an exact, case-sensitive match; any other parameter, such as "reportcenter",
            // calls LaunchAddFavoriteReports instead.
            if (strData.Equals("ReportCenter"))
            {
                proxyToQb.ExecQBCommand("qbw:ReportNavigator");
            }
            else
            {
                proxyToQb.LaunchAddFavoriteReports();
            }
        }

        /// <summary>
        /// Does nothing on cleanup; the model and the proxy stay referenced.
        /// </summary>
        public override void Cleanup() { }

        /// <summary>
        /// Only writes a trace line; any exception from tracing is swallowed so the worker does not
        /// fault.
        /// </summary>
        private void LoadReports_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                TraceMessage.Info("LoadReports_DoWork Initialize Begins ...");
            }
            catch (Exception)
            {
            }
        }

        private void LoadReports_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
            }
            finally
            {
                // Placed in finally so the two handlers are always passed to ReleaseAsync,
                // whatever the try block does.
                ReleaseAsync(LoadReports_DoWork, LoadReports_RunWorkerCompleted);
            }
        }
        #endregion
    }
}
