// The host's part of 003's jobs (left navigation pane): it hands the pane its date, transactions,
// to-dos and favourite reports through the pane's operations interfaces, presses the pane's
// commands as the user would, and prints the pane's state and the host commands logged by the
// FeaturesBridge stand-in.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using LeftNavigationPane.AlertsAndNotifications.Model;
using LeftNavigationPane.LeftPaneCommon.Model;
using LeftNavigationPane.Reports.Model;
using LeftNavigationPane.Reports.ViewModel;
using LeftNavigationPane.Utils;
using ToDoCenter.Model;

namespace Host
{
    internal static partial class Program
    {
        [Job("dotoday", "TODAY [todo:ID:TYPE:DETAILS:DUEDATE:STATUS]... [add|update|delete:TXNTYPE:ID:NAME:BALANCE:DUEDATE]... (dates yyyy-MM-dd)")]
        private static string DoToday(string[] args)
        {
            var model = AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel();
            model.Initialize();
            model.SetDateToday(args[0]);
            var changes = new StringBuilder();
            foreach (var f in args.Skip(1).Select(a => a.Split(':')))
            {
                if (f[0] == "todo")
                {
                    ToDoRepository.Instance.ToDos.Add(new ToDoModel
                    {
                        Id = long.Parse(f[1]), Type = new ToDoType { ID = 1, ToDoTypeName = f[2] }, ToDoDetails = f[3],
                        DateTime = new ToDoDateTime { ToDoFinalDueDate = DateTime.ParseExact(f[4], "yyyy-MM-dd", CultureInfo.InvariantCulture) },
                        Status = new ToDoStatus { ToDoStatusName = f[5] }
                    });
                    continue;
                }
                model.LoadData();
                var txn = new QBTransaction
                {
                    TxnType = (QBTransactionTYPE)Enum.Parse(typeof(QBTransactionTYPE), f[1]), QBUniqueID = f[2],
                    FullName = f.Length > 3 ? f[3] : null, BalanceRemaining = f.Length > 4 ? decimal.Parse(f[4], CultureInfo.InvariantCulture) : 0,
                    DueDateStr = f.Length > 5 ? f[5] : null
                };
                var changed = f[0] == "add" ? model.Add(txn) : f[0] == "update" ? model.Update(txn) : model.Delete(txn);
                changes.AppendLine(string.Join(":", f.Take(3)) + " -> " + (changed ? "changed" : "unchanged"));
            }
            model.LoadData();
            var tree = new StringBuilder(changes.ToString());
            foreach (var state in model.TxnStates)
            {
                tree.AppendLine(state.Title);
                foreach (var type in state.Children.Where(c => c.UniqueID != string.Empty))
                {
                    tree.AppendLine("  " + type.Title);
                    foreach (var leaf in type.Children)
                        tree.AppendLine("    " + leaf.Name + (leaf is TransactionDataModel txn ? " " + txn.BalanceRemaining : string.Empty));
                }
            }
            return tree.ToString().TrimEnd();
        }

        [Job("reports", "[ID:TITLE:standard|memorized|industry]... [open:N|customize|center] (favourite reports handed to the pane, then a click)")]
        private static string Reports(string[] args)
        {
            var operations = ReportsPanefactory.GetQBFavoriteReportsOperations();
            operations.RemoveAll();
            var model = (ReportsPaneModel)operations;
            var pane = new ReportsPaneViewModel(model);
            var log = HostLog(() =>
            {
                foreach (var f in args.Select(a => a.Split(':')))
                {
                    if (f[0] == "open")
                        model.FavoriteReportsList[int.Parse(f[1])].ExecuteQBCommand.Execute(null);
                    else if (f[0] == "customize" || f[0] == "center")
                        pane.LaunchCustomizeReportsPane.Execute(f[0] == "center" ? "ReportCenter" : "ReportCustomize");
                    else
                        operations.Add(new ReportItem { ReportId = f[0], Title = f[1], IsStandard = f[2] == "standard", IsMemorized = f[2] == "memorized", IsIndustry = f[2] == "industry" });
                }
            });
            return string.Join("\n", new[] { pane.ItemName, pane.LinkText + " | " + pane.ReportCentreText, "banner: " + model.IsBannerVisible }
                .Concat(model.FavoriteReportsList.Select(r => r.ReportId + " " + r.Title))) + "\n" + log;
        }

        [Job("track", "TRACKINGCODE (e.g. LeftNav_DoTodayPaneLoaded)")]
        private static string Track(string[] args)
        {
            return HostLog(() => Tracking.TrackEvent((Constants.TrackingCode)Enum.Parse(typeof(Constants.TrackingCode), args[0])));
        }
    }
}
