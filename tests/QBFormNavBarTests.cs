/*
 * Drives ribbon view models from the factory, the way the host does. Each test points the host log
 * and settings into a fresh folder, with a payment email and a search URL among the settings, and
 * clears the factory's static instance through reflection. The view models are fetched with
 * Ribbon<T>; the test then calls commands or pushes state strings into them. The test reads back
 * the calls that reached the host as lines of the log file through Sent(). Dispose puts back the
 * UI culture that the factory changes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using QBFormNavBar.Model;
using QBFormNavBar.Properties;
using QBFormNavBar.ViewModel;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The transaction-form ribbon (010) as the host drives it: the factory's view model per form type,
    /// the host's strings pushed into it, and what reaches the host through the FeaturesBridge stand-in.
    /// </summary>
    [Collection("FeaturesBridge")]
    public class QBFormNavBarTests : IDisposable
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        private readonly string _log;
        /// <summary>
        /// The culture is captured before any factory exists, so Dispose can restore the thread's
        /// original value.
        /// </summary>
        private readonly CultureInfo _culture = Thread.CurrentThread.CurrentUICulture;

        public QBFormNavBarTests()
        {
            _log = Path.Combine(_dir, "host.log");
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_LOG", _log);
            // IPNEmail ends up in the online-payment link (309), and IPDSearchTransURL ends up in
            // the search command (343).
            Settings("IPNEmail=owner@example.com", "IPDSearchTransURL=qbw:searchtrans");
            // A new factory for each test: its view models and shared controls start as built.
            typeof(QBFormNavBarFactory).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        public void Dispose()
        {
            // The factory sets the UI culture of the thread that makes it.
            Thread.CurrentThread.CurrentUICulture = _culture;
            // Deleting the folder also removes the log and settings written during the test.
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// Each call rewrites the whole file, so later calls (398, 410) drop the defaults set in
        /// the constructor. It must run before the factory or view model reads the settings.
        /// </summary>
        private void Settings(params string[] lines)
        {
            var path = Path.Combine(_dir, "host.settings");
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("FEATURESBRIDGE_SETTINGS", path);
        }

        private string[] Sent()
        {
            // No log file means nothing has reached the host yet, which is read as no calls.
            return File.Exists(_log) ? File.ReadAllLines(_log) : new string[0];
        }

        private static T Ribbon<T>(FormType form) where T : QBFormNavBarVMBase
        {
            // The cast throws if the form type maps to a different view model class than T.
            return (T)QBFormNavBarFactory.Instance.getRibbonViewModel((int)form);
        }

        [Fact]
        public void FactoryFoldsRelatedFormsOntoOneViewModelWithItsModel()
        {
            var paycheck = Ribbon<QBFormNavBarVMWRCHK>(FormType.FORM_PAYCHECK);

            Assert.NotNull(paycheck.PayOnline);
            // Check and paycheck forms share one cached view model, so the same object comes back.
            Assert.Same(paycheck, Ribbon<QBFormNavBarVMWRCHK>(FormType.FORM_CHECK));
            // Form id 2 has no ribbon, and the factory answers null instead of throwing.
            Assert.Null(QBFormNavBarFactory.Instance.getRibbonViewModel(2));
        }

        [Fact]
        public void ClosingTheFormEvictsItsViewModel()
        {
            var invoice = Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE);
            // While the form is open, repeated requests return the cached view model.
            Assert.Same(invoice, Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE));

            invoice.RibbonUserCtrlUnloaded();

            // After unloading, the next request builds a fresh view model.
            Assert.NotSame(invoice, Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE));
        }

        [Fact]
        public void ClickSendsTheCommandItsTypeRoutesTo()
        {
            var invoice = Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE);

            invoice.Save.Command.Execute(null);
            invoice.PrintLater.Command.Execute(true);
            invoice.SelectPO.Command.Execute(null);
            invoice.MarkAs.Command.Execute(null);
            invoice.DownloadTemplates.Command.Execute(null);

            // The log lines follow the order of the clicks, and each shows a different route. Save
            // sends a command string; PrintLater sends a property change carrying its argument;
            // SelectPO sends a button key; MarkAs sends a menu message; DownloadTemplates sends a
            // property with an empty value.
            Assert.Equal(new[]
            {
                "OnExecuteQBCommandQBFormNavBar qbw:save_and_stay",
                "OnExecutePropertyChangedQBFormNavBar ToBePrinted=true",
                "HandlePTxnBtn " + StringResources.KeySelectPOButton,
                "OnExecuteMenuAppMsgQBFormNavBar Pending",
                "OnExecutePropertyChangedQBFormNavBar dlg_dwnld_template=",
            }, Sent());
        }

        [Fact]
        public void FormStateSetsLabelsChecksIconsAndLinks()
        {
            var invoice = Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE);

            // The state string is a list of name=value pairs separated by semicolons. A trailing
            // semicolon leaves an empty entry, which is accepted here.
            invoice.UpdateData("pending=1;print=1;UpadateAttachment=2;ShowOrHidePaafLinks=0;");

            // With pending=1, the button offers the opposite action, marking the invoice as final.
            Assert.Equal(StringResources.LabelMarkAsFinalButton, invoice.MarkAs.Label);
            Assert.True(((CheckBoxData)invoice.PrintLater).IsChecked);
            Assert.EndsWith("rbn_attached_20.ico", invoice.Attach.LargeImage.OriginalString);
            // The link ends with the IPNEmail from the settings.
            Assert.EndsWith("?u=owner@example.com", invoice.OnlinePayment.CmdValue);
        }

        [Fact]
        public void FormStateStopsAtANonNumericValueKeepingEarlierPairs()
        {
            var invoice = Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE);

            // The pairs are applied in order until "yes" fails to parse as a number. print=1 has
            // already taken effect, and pending=1 is never reached.
            Assert.Throws<FormatException>(() => invoice.UpdateData("print=1;email=yes;pending=1"));

            Assert.True(((CheckBoxData)invoice.PrintLater).IsChecked);
            // The label is still the one for the not-pending state.
            Assert.Equal(StringResources.LabelMarkAsPendingButton, invoice.MarkAs.Label);
        }

        [Fact]
        public void SimpleStartHidesControlsAndLaterPreferencesShowThemAgain()
        {
            var invoice = Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE);

            // simplestart=1 collapses New and DoCreditMemo. BatchInvoice=1, which comes after it
            // in the same string, leaves BatchInvoice visible. Print is unaffected.
            invoice.UpdatePreference("simplestart=1;BatchInvoice=1");

            Assert.Equal(Visibility.Collapsed, invoice.New.Visibility);
            Assert.Equal(Visibility.Collapsed, invoice.DoCreditMemo.Visibility);
            Assert.Equal(Visibility.Visible, invoice.BatchInvoice.Visibility);
            Assert.Equal(Visibility.Visible, invoice.Print.Visibility);
        }

        [Fact]
        public void PaymentServicesStatePicksButtonsByTheNamesInOrder()
        {
            var payment = Ribbon<QBFormNavBarVMAppPay>(FormType.FORM_APPPAY);

            // With MASEnabled before ScanChecksEnabled, the scan-checks button is shown, and the
            // search button keeps the URL from the settings.
            payment.UpdateIPDBasedOnServices("MASEnabled=1;ScanChecksEnabled=1");
            Assert.Equal(Visibility.Visible, payment.ScanChecks.Visibility);
            Assert.Equal("qbw:searchtrans", payment.SearchTrans.CmdValue);

            // The same names in the reverse order give a different result: scan checks is
            // collapsed and credit-card processing is offered. The order of the pairs decides
            // which buttons win.
            payment.UpdateIPDBasedOnServices("ScanChecksEnabled=1;MASEnabled=1");
            Assert.Equal(Visibility.Collapsed, payment.ScanChecks.Visibility);
            Assert.Equal(Visibility.Visible, payment.AddCreditCardProcessing.Visibility);

            // A boarded user loses the get-online-payments button, and the search command switches
            // to the not-enabled action.
            payment.UpdateIPDBasedOnServices("BoardedPaafUser=1");
            Assert.Equal(Visibility.Collapsed, payment.GetOnlinePayments.Visibility);
            Assert.Equal("qbw:qbpaaf_not_enabled", payment.SearchTrans.CmdValue);
        }

        [Fact]
        public void XmlOverrideHidesAndRelabelsControlsByKeyUntilABadImagePath()
        {
            var payment = Ribbon<QBFormNavBarVMAppPay>(FormType.FORM_APPPAY);
            // Each ButtonContext picks a control by its key. The elements inside it then set that
            // control's visibility, label, action, tooltip or image.
            string Context(string key, string inner) => "<ButtonContext><Key>" + key + "</Key>" + inner + "</ButtonContext>";

            // The contexts are applied in order. ScanChecks carries the bad image path, so the
            // PaySnapshot entry after it never takes effect.
            payment.UpdateIPDData("<IPDDATA><Buttons>"
                + Context(StringResources.KeySwipeButton, "<ButtonVisibility>false</ButtonVisibility>")
                + Context(StringResources.KeySearchTransButton, "<LabelText>Find</LabelText><Action>qbw:find</Action><ToolTip>Find payments</ToolTip>")
                + Context(StringResources.KeyScanChecksButton, "<LabelText>Scan</LabelText><Action>qbw:scan</Action><ImagePath>scan.ico</ImagePath>")
                + Context(StringResources.KeyPaySnapshotButton, "<ButtonVisibility>false</ButtonVisibility>")
                + "</Buttons></IPDDATA>");

            Assert.Equal(Visibility.Collapsed, payment.Swipe.Visibility);
            Assert.Equal("qbw:find", payment.SearchTrans.CmdValue);
            Assert.Equal("Find", payment.SearchTrans.ToolTipTitle);
            Assert.Equal("Find payments", payment.SearchTrans.ToolTipDescription);
            // PaySnapshot stays visible because processing stopped before its context.
            Assert.Equal(Visibility.Visible, payment.PaySnapshot.Visibility);

            // A later update still applies, and non-ASCII text comes through unchanged into the
            // tooltip title and description.
            payment.UpdateIPDData("<IPDDATA><Buttons>" + Context(StringResources.KeySearchTransButton, "<LabelText>Réglé</LabelText><Action>qbw:find</Action><ToolTip>Paiements réglés</ToolTip>") + "</Buttons></IPDDATA>");
            Assert.Equal("Réglé Paiements réglés", payment.SearchTrans.ToolTipTitle + " " + payment.SearchTrans.ToolTipDescription);
        }

        [Fact]
        public void CollapseResizesTheFormWhileSuperMaxTellsTheHostOnly()
        {
            var invoice = Ribbon<QBFormNavBarVMInv>(FormType.FORM_INVOICE);

            // The first toggle collapses the ribbon and the second expands it again. Each asks the
            // host to resize the form, with 1 and then 0.
            invoice.ExpandCollapseRibbon();
            invoice.ExpandCollapseRibbon();
            invoice.SuperMaxMode();

            // SuperMaxMode leaves the ribbon minimized, but it only notifies the host and sends no
            // resize call.
            Assert.True(invoice.IsRibbonMinimizedState);
            Assert.Equal(new[]
            {
                "OnFormResizeOnRibbonExpandCollapse 1",
                "OnFormResizeOnRibbonExpandCollapse 0",
                "OnSuperMaxMode 1",
            }, Sent());
        }

        [Fact]
        public void HostQueriesAnswerFromTheHost()
        {
            // These settings replace the defaults before the view model is made. AccountantCopy=1
            // marks an accountant's copy, and PrintCreditMemoStatus=0 hides the credit memo print
            // item.
            Settings("AccountantCopy=1", "PrintCreditMemoStatus=0");
            var payment = Ribbon<QBFormNavBarVMAppPay>(FormType.FORM_APPPAY);

            // The menu item's visibility is decided from the host's answer when this method is
            // called.
            payment.ShowPrintCrMemoMenuItem();

            Assert.True(payment.IsAccntCopy());
            Assert.Equal(Visibility.Collapsed, payment.PrnCrMemo.Visibility);
        }

        [Fact]
        public void HostLocaleSetsTheUICulture()
        {
            // The factory reads the Locale setting when it is built, so it is written first.
            Settings("Locale=1");

            Assert.NotNull(QBFormNavBarFactory.Instance);
            // Locale=1 gives en-CA. The original culture is put back in Dispose.
            Assert.Equal("en-CA", Thread.CurrentThread.CurrentUICulture.Name);
        }
    }
}
