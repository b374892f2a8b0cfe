/*
 * Defines the two operations a host uses to fill the favorite reports pane: add one ReportItem at
 * a time, or clear the whole list.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using ManagedCommon.BusienssObjects;
using LeftNavigationPane.LeftPaneCommon;
using LeftNavigationPane.LeftPaneCommon.ViewModel;
using LeftNavigationPane.Reports.Model;
using System.Resources;
using ManagedCommon.Constants;


namespace LeftNavigationPane.Reports.Model
{
    public interface IReportsPaneOperations
    {
        void Add(ReportItem item);
        void RemoveAll();
    }
}
