using System;
using System.Collections.Generic;
using System.Windows.Controls;
using LeftNavigationPane.AlertsAndNotifications.Model;
using LeftNavigationPane.AlertsAndNotifications.View;
using LeftNavigationPane.AlertsAndNotifications.ViewModel;
using LeftNavigationPane.LeftPaneCommon.ViewModel;
using LeftNavigationPane.MyApplications.Model;
using LeftNavigationPane.MyApplications.View;
using LeftNavigationPane.MyApplications.ViewModel;
using LeftNavigationPane.Reports.Model;
using LeftNavigationPane.Reports.View;
using LeftNavigationPane.Reports.ViewModel;

// The stand-in host and the tests make the Do-Today pane's view model as the builder does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Host")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Tests")]

namespace LeftNavigationPane
{
    /// <summary>
    /// What the host makes to show its left navigation bar: the Do-Today, favourite reports and
    /// My Apps panes, each a view model set going with Initialize and, where it has one, its view.
    /// The host shows the views in its window and calls a pane's PaneItemSelected and
    /// RefreshPaneItem when the user opens it, and Cleanup when the company file closes.
    /// </summary>
    public class LeftNavPaneBuilder
    {
        public LeftNavPaneBuilder(IntPtr parentHwnd)
        {
            ParentHwnd = parentHwnd;
            AlertsAndNotificationsPaneModel doToday = AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel();
            doToday.ParentWindowHandle = parentHwnd;
            Add(new AlertsAndNotificationsPaneViewModel(doToday), new AlertsAndNotificationsPanelView());
            Add(new ReportsPaneViewModel(ReportsPanefactory.GetReportsPaneModel()), new ReportsPaneView());
            Add(new MyApplicationsPaneViewModel(new MyApplicationsPaneModel()), new MyApplicationsPaneView());
        }

        /// <summary>The host window the panes and their dialogs belong to.</summary>
        public static IntPtr ParentHwnd { get; private set; }

        public List<PaneItemViewModel> Panes { get; } = new List<PaneItemViewModel>();
        public List<UserControl> Views { get; } = new List<UserControl>();

        private void Add(PaneItemViewModel pane, UserControl view)
        {
            pane.Initialize();
            Panes.Add(pane);
            if (view != null)
            {
                view.DataContext = pane;
                Views.Add(view);
            }
        }

        public void Cleanup()
        {
            foreach (PaneItemViewModel pane in Panes)
                pane.Cleanup();
        }
    }
}
