// The host's part of 010's jobs (transaction-form ribbon): a form asks QBFormNavBarFactory for its
// ribbon view model by form type (the numbers of QBFormNavBar.ViewModel.FormType, e.g. 4 invoice) and
// hands it what the form would; the job prints the controls that result, or changed, and the calls that
// reached the host (the lines the FeaturesBridge stand-in appended to its log). Host facts come from the
// FeaturesBridge settings (Locale, AccountantCopy, PrintCreditMemoStatus, IPNEmail, IPDSearchTransURL).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using QBFormNavBar.Model;
using QBFormNavBar.ViewModel;

namespace Host
{
    internal static partial class Program
    {
        private static QBFormNavBarVMBase Ribbon(string form)
        {
            return QBFormNavBarFactory.Instance.getRibbonViewModel(int.Parse(form))
                ?? throw new ArgumentException("no ribbon for form type " + form);
        }

        /// <summary>Each control the form's ribbon has, by its view-model property, with its state.</summary>
        private static SortedDictionary<string, string> Controls(QBFormNavBarVMBase ribbon)
        {
            var controls = new SortedDictionary<string, string>();
            foreach (var property in ribbon.GetType().GetProperties().Where(p => p.PropertyType == typeof(ControlData)))
            {
                if (property.GetValue(ribbon) is ControlData c)
                {
                    var text = new StringBuilder(c.GetType().Name);
                    var menu = c as MenuItemData;
                    var check = c as CheckBoxData;
                    if (c.Label != null)
                        text.AppendFormat(" label=\"{0}\"", c.Label);
                    if (menu?.Header != null)
                        text.AppendFormat(" header=\"{0}\"", menu.Header);
                    text.Append(' ').Append(c.Visibility.ToString().ToLowerInvariant());
                    text.Append(c.IsEnabled ? "" : " disabled");
                    if ((check?.IsChecked ?? false) || (menu?.IsChecked ?? false))
                        text.Append(" checked");
                    var image = c.LargeImage ?? c.SmallImage;
                    if (image != null)
                        text.Append(" image=").Append(Path.GetFileName(image.OriginalString));
                    if (c.ToolTipDescription != null)
                        text.AppendFormat(" tooltip=\"{0}\"", c.ToolTipDescription);
                    text.AppendFormat(" -> {0} {1}", c.Type, c.CmdValue ?? "(none)");
                    controls[property.Name] = text.ToString();
                }
            }
            return controls;
        }

        private static string Lines(IEnumerable<KeyValuePair<string, string>> controls)
        {
            return string.Join(Environment.NewLine, controls.Select(c => c.Key + ": " + c.Value));
        }

        /// <summary>What the action sent to the host: the lines it appended to the FeaturesBridge log.</summary>
        private static string HostLog(Action action)
        {
            var log = Environment.GetEnvironmentVariable("FEATURESBRIDGE_LOG");
            log = string.IsNullOrEmpty(log) ? "FeaturesBridge.log" : log;
            var start = File.Exists(log) ? new FileInfo(log).Length : 0;
            action();
            if (!File.Exists(log))
                return "";
            using (var stream = File.OpenRead(log))
            {
                stream.Seek(start, SeekOrigin.Begin);
                return new StreamReader(stream).ReadToEnd().TrimEnd();
            }
        }

        /// <summary>Hands the host's string to the form's ribbon; prints the controls it changed and what went to the host.</summary>
        private static string Push(string[] args, Action<QBFormNavBarVMBase, string> push)
        {
            var ribbon = Ribbon(args[0]);
            var before = Controls(ribbon);
            var sent = HostLog(() => push(ribbon, args[1]));
            var changed = Controls(ribbon).Where(c => !before.TryGetValue(c.Key, out var old) || old != c.Value);
            return string.Join(Environment.NewLine, new[] { Lines(changed), sent }.Where(s => s.Length > 0));
        }

        [Job("ribbon", "FORMTYPE (the form's ribbon view model and its controls)")]
        private static string RibbonControls(string[] args)
        {
            var ribbon = Ribbon(args[0]);
            return ribbon.GetType().Name + Environment.NewLine + Lines(Controls(ribbon));
        }

        [Job("ribbon-close", "FORMTYPE (asks twice, closes the form's ribbon, asks again)")]
        private static string RibbonClose(string[] args)
        {
            var ribbon = Ribbon(args[0]);
            var again = Ribbon(args[0]);
            ribbon.RibbonUserCtrlUnloaded();
            var afterClose = Ribbon(args[0]);
            return string.Format("second request: {0} view model{1}after the form closed: {2} view model",
                ReferenceEquals(ribbon, again) ? "same" : "new", Environment.NewLine,
                ReferenceEquals(ribbon, afterClose) ? "same" : "new");
        }

        [Job("ribbon-click", "FORMTYPE CONTROL [true|false] (CONTROL: a property the ribbon job lists; a check box's new state)")]
        private static string RibbonClick(string[] args)
        {
            var ribbon = Ribbon(args[0]);
            var control = (ControlData)ribbon.GetType().GetProperty(args[1]).GetValue(ribbon);
            object parameter = args.Length > 2 ? (object)bool.Parse(args[2]) : null;
            return HostLog(() => control.Command.Execute(parameter));
        }

        [Job("ribbon-update", "FORMTYPE \"name=value;...\" (the form's state)")]
        private static string RibbonUpdate(string[] args) => Push(args, (ribbon, s) => ribbon.UpdateData(s));

        [Job("ribbon-preference", "FORMTYPE \"name=value;...\" (preferences; simplestart=1 hides what Simple Start lacks)")]
        private static string RibbonPreference(string[] args) => Push(args, (ribbon, s) => ribbon.UpdatePreference(s));

        [Job("ribbon-services", "FORMTYPE \"name=value;...\" (payment-services state)")]
        private static string RibbonServices(string[] args) => Push(args, (ribbon, s) => ribbon.UpdateIPDBasedOnServices(s));

        [Job("ribbon-override", "FORMTYPE IPDDATA.XML (button overrides)")]
        private static string RibbonOverride(string[] args) => Push(new[] { args[0], File.ReadAllText(args[1]) }, (ribbon, s) => ribbon.UpdateIPDData(s));

        [Job("ribbon-collapse", "FORMTYPE (collapses or expands the ribbon)")]
        private static string RibbonCollapse(string[] args)
        {
            var ribbon = Ribbon(args[0]);
            var sent = HostLog(ribbon.ExpandCollapseRibbon);
            return "minimized=" + ribbon.IsRibbonMinimizedState + Environment.NewLine + sent;
        }

        [Job("ribbon-supermax", "FORMTYPE (turns full-screen mode on or off)")]
        private static string RibbonSuperMax(string[] args)
        {
            var ribbon = Ribbon(args[0]);
            var sent = HostLog(ribbon.SuperMaxMode);
            return string.Format("supermax={0} minimized={1}{2}{3}", ribbon.IsSuperMaxMode, ribbon.IsRibbonMinimizedState, Environment.NewLine, sent);
        }

        [Job("ribbon-accountant-copy", "FORMTYPE (whether the host's company file is an accountant's copy)")]
        private static string RibbonAccountantCopy(string[] args) => Ribbon(args[0]).IsAccntCopy().ToString();

        [Job("ribbon-print-credit-memo", "(the receive-payments form shows Print Credit Memo as the host says)")]
        private static string RibbonPrintCreditMemo(string[] args)
        {
            var ribbon = (QBFormNavBarVMAppPay)Ribbon(((int)FormType.FORM_APPPAY).ToString());
            ribbon.ShowPrintCrMemoMenuItem();
            return "PrnCrMemo: " + Controls(ribbon)["PrnCrMemo"];
        }

        [Job("ribbon-locale", "(the ribbon's UI culture from the host's locale)")]
        private static string RibbonLocale(string[] args)
        {
            var factory = QBFormNavBarFactory.Instance;
            return Thread.CurrentThread.CurrentUICulture.Name;
        }
    }
}
