/*
 * Exposes a form's ribbon controls to WPF data binding and relays ribbon state between the form
 * and the ribbon. The named properties look up ControlData objects by resource key through c.
 * UpdateData parses "key=value;" strings from the form to set the super-max and simple-start flags
 * and to swap the Attach image. The ribbon-minimized and super-max flags are shared state:
 * changing either one calls the Wpf2QBForms proxy created in the constructor and raises
 * PropertyChanged so bound views refresh. UpdateSimpleStartPref collapses a fixed set of controls,
 * and RibbonUserCtrlUnloaded raises QBFormClosed to its subscribers.
 */
using System;
using System.Linq;
using System.ComponentModel;
using QBFormNavBar.Model;
using System.Windows;
using QBFormNavBar.Properties;
using System.Windows.Automation;

namespace QBFormNavBar.ViewModel
{
    /// <summary>
    /// Abstract base for ribbon view models. It implements INotifyPropertyChanged so that WPF
    /// bindings on the Is* flags update when OnPropertyChanged is raised from their setters.
    /// Derived classes can override the virtual Update* methods to handle more keys.
    /// </summary>
    public abstract class QBFormNavBarVMBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Source of every ControlData returned by the ribbon properties, and the receiver of
        /// UpdateIPDData. It is set once in the constructor, and nothing in this class checks it
        /// for null.
        /// </summary>
        protected BaseRibbonControl c;
        /// <summary>
        /// Backing delegate for the QBFormClosed event. The custom add and remove accessors combine
        /// handlers into it, and RibbonUserCtrlUnloaded invokes it.
        /// </summary>
        private EventHandler _qbFormClosedHandler;

        /// <summary>
        /// Backing value for IsRibbonMinimizedState. The IsSuperMaxMode setter also writes it
        /// directly, so it is true whenever super-max mode has just been switched on.
        /// </summary>
        public bool _isRibbonMinimizedState;
        /// <summary>
        /// Backing value for IsSuperMaxMode. UpdateData sets it from the "supermaxmode" key, and
        /// the SuperMaxMode method toggles it.
        /// </summary>
        private bool _isSuperMaxMode;
        /// <summary>
        /// Backing value for IsSuperMaxModeVisible. UpdateData sets it from the "issimplestart"
        /// key.
        /// </summary>
        private bool _isSuperMaxModeVisible;
        /// <summary>
        /// Proxy used to talk back to the form for resizing, super-max mode and the accountant-copy
        /// query. It is created in the constructor and exposed read-only through
        /// ProxyToQBFormOnRibbonExCol.
        /// </summary>
        protected Wpf2QBForms _proxyToQBFormOnRibbonExCol;
        /// <summary>
        /// The separators of the host's "name=value;name=value" strings.
        /// </summary>
        protected readonly char Delimiter = ';';
        protected readonly char EqualTo = '=';

        #region Properties for ribbon controls

        /// <summary>
        /// Each ribbon property below follows one pattern: it passes its StringResources key to
        /// c.getControlDataObj and returns the result, with no caching. Every access therefore asks
        /// c again, and a key that c does not know yields whatever c returns for it. Callers that
        /// need a concrete type cast the result with "as".
        /// </summary>
        public ControlData Home
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyMainTab);
            }
        }

        public ControlData Format
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyFormatTab);
            }
        }

        public ControlData Send
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySendTab);
            }
        }

        public ControlData Reports
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyReportsTab);
            }
        }

        public ControlData Prev
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPreviousButton);
            }
        }

        public ControlData Next
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyNextButton);
            }
        }

        public ControlData New
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyNewButton);
            }
        }

        public ControlData Save
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySaveButton);
            }
        }

        public ControlData SaveAsPDF
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySavePDFButton);
            }
        }

        public ControlData Duplicate
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyDuplicateButton);
            }
        }

        public ControlData Memorize
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyMemorizeButton);
            }
        }

        public ControlData Delete
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyDeleteButton);
            }
        }

        public ControlData EmailLater
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyEmailLaterChkBox);
            }
        }

        public ControlData PrintLater
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPrintLaterChkBox);
            }
        }

        public ControlData Print
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPrintButton);
            }
        }

        public ControlData Preview
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPreviewButton);
            }
        }

        public ControlData PrintEnvelope
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPrnEnvelopeButton);
            }
        }

        public ControlData Email
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyEmailButton);
            }
        }

        public ControlData EmailBatch
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyEmailBatchButton);
            }
        }

        public ControlData Attach
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyAttachButton);
            }
        }

        public ControlData ManageTemplates
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyManageTemplatesButton);
            }
        }

        public ControlData Customize
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyCustomizeTemplatesButton);
            }
        }

        public ControlData Spelling
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySpellingButton);
            }
        }

        public ControlData InsertLine
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyInsertLineButton);
            }
        }

        public ControlData ExportGJE
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyExportGJEMenuItem);
            }
        }

        public ControlData LaunchBET
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyBETButtonItem);
            }
        }

        public ControlData DeleteLine
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyDeleteLineButton);
            }
        }

        public ControlData QuickReport
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyQuickRptButton);
            }
        }

        public ControlData TxnHistory
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyTxnHistButton);
            }
        }

        public ControlData TxnJournal
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyTxnJrnlButton);
            }
        }

        public ControlData Find
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyFindButton);
            }
        }

        public ControlData PrintPackingSlip
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPackingSlipButton);
            }
        }

        public ControlData PrintShippingLabel
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyShippingLabelButton);
            }
        }

        public ControlData CreateINV
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyCreateInvButton);
            }
        }

        public ControlData CreatePO
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyCreatePOButton);
            }
        }

        public ControlData CreateSO
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyCreateSOButton);
            }
        }

        public ControlData PrintBatch
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPrnBatchButton);
            }
        }

        public ControlData Void
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyVoidButton);
            }
        }

        public ControlData MarkAs
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyMarkAsButton);
            }
        }

        public ControlData PendingTxn
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPendingTxnButton);
            }
        }

        public ControlData OpenTxn
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyOpenTxnButton);
            }
        }

        public ControlData ShipFedEx
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyShipFedExButton);
            }
        }

        public ControlData DropLocationFedEx
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyDropLocationFedExButton);
            }
        }

        public ControlData SchedulePickupFedEx
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySchedulePickupFedExButton);
            }
        }

        public ControlData ManageShipmentFedEx
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyManageShipmentFedExButton);
            }
        }

        public ControlData PrintManifestFedEx
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPrintManifestFedExButton);
            }
        }

        public ControlData SettingsFedEx
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySettingsFedExButton);
            }
        }

        public ControlData ShipUPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyShipUPSButton);
            }
        }

        public ControlData DropLocationUPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyDropLocationUPSButton);
            }
        }

        public ControlData SchedulePickupUPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySchedulePickupUPSButton);
            }
        }

        public ControlData ManageShipmentUPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyManageShipmentUPSButton);
            }
        }

        public ControlData SettingsUPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySettingsUPSButton);
            }
        }

        public ControlData ShipUSPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyShipUSPSButton);
            }
        }

        public ControlData DropLocationUSPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyDropLocationUSPSButton);
            }
        }

        public ControlData SchedulePickupUSPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySchedulePickupUSPSButton);
            }
        }

        public ControlData ManageShipmentUSPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyManageShipmentUSPSButton);
            }
        }

        public ControlData PrintManifestUSPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPrintManifestUSPSButton);
            }
        }

        public ControlData SettingsUSPS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySettingsUSPSButton);
            }
        }

        public ControlData SelectPO
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySelectPOButton);
            }
        }

        public ControlData RecvAll
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyRecvAllButton);
            }
        }

        public ControlData ShowPO
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyShowPOButton);
            }
        }

        public ControlData EnterTime
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyEnterTimeButton);
            }
        }

        public ControlData ClearSplits
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyClearSplitsButton);
            }
        }

        public ControlData ReCalc
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyReCalcButton);
            }
        }

        public ControlData ProcessPayReceipt
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyProcessPayReceiptButton);
            }
        }

        public ControlData IPDChecksMAS
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyIPDChecksMASTab);
            }
        }

        public ControlData AddCreditCardProcessing
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyAddCreditCardButton);
            }
        }

        public ControlData AddEcheckProcessing
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyAddEcheckProcessingButton);
            }
        }

        public ControlData AddCheckScanning
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyAddCheckScanningButton);
            }
        }

        public ControlData Swipe
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySwipeButton);
            }
        }

        public ControlData ScanChecks
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyScanChecksButton);
            }
        }

        public ControlData SetupRecPayments
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySetupRecPayButton);
            }
        }

        public ControlData AuthorizeCapture
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyAuthCaptureButton);
            }
        }

        public ControlData SearchTrans
        {
            get
            {
                return c.getControlDataObj(StringResources.KeySearchTransButton);
            }
        }

        public ControlData GetOnlinePayments
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyGetOnlinePayButton);
            }
        }

        public ControlData EditPayPref
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyEditPayPrefButton);
            }
        }

        public ControlData PaySnapshot
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyPaySnapshotButton);
            }
        }

        public ControlData CustomizeDesign
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyCustomizationDesign);
            }
        }

        public ControlData DownloadTemplates
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyDownloadTemplatesButton);
            }
        }

        public ControlData ApplySavedDesign
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyApplySavedDesign);
            }
        }

        public ControlData GetALogo
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyGetALogo);
            }
        }

        #endregion Properties for ribbon controls

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the QBFormNavBarVMBase class.
        /// </summary>
        public QBFormNavBarVMBase(BaseRibbonControl val)
        {
            // val is stored without a check. If it is null, every ribbon property getter and
            // UpdateIPDData will throw NullReferenceException when used.
            this.c = val;
            // The proxy is built here, before any setter can run, because IsRibbonMinimizedState
            // and IsSuperMaxMode dereference it as soon as their values change.
            _proxyToQBFormOnRibbonExCol = new QBFormNavBar.Model.Wpf2QBForms();
        }

        #endregion Constructor

        /// <summary>
        /// This function is used to update the ribbon data. This would be
        /// called from the form when ever the ribbon button states
        /// are updated.
        /// </summary>
        /// <param name="propertyStr">The contents are of the format:
        /// buttonName1=value;buttonName2=value;...
        /// </param>
        public virtual void UpdateData(string propertyStr)
        {
            String controlStr = propertyStr;

            // A trailing ';' produces an empty last token, which the Length check below skips. For
            // example, "supermaxmode=1;issimplestart=0;" splits into three tokens, and the last
            // one is "".
            String[] tokenArray = controlStr.Split(';');
            String[] keyValueArr;
            short retVal = 0;
            bool bIsAttach = false;

            // Attach is looked up once per call, before the loop. If several UpadateAttachment
            // tokens arrive in one string, each one reassigns the image and the last one decides
            // the result.
            ButtonData attachButton = Attach as ButtonData;

            foreach (String s in tokenArray)
            {
                String s1 = s;
                // The split runs before the empty check, but an empty token is then skipped, so
                // its result is never used.
                keyValueArr = s1.Split('=');

                if (s.Length == 0)
                {
                    continue;
                }

                // Only tokens with exactly one '=' are handled. "flag" (1 part) and "a=b=c" (3
                // parts) are both ignored without error.
                if (keyValueArr.Length == 2) //eg. Combo[EMAIL]=1
                {
                    // short.Parse throws on text that is not an integer within the short range,
                    // such as "x" or "40000". That exception leaves the loop, so tokens after the
                    // bad one are not applied.
                    retVal = short.Parse(keyValueArr[1]); //Convert "1" to 1
                    // Key matching is exact and case-sensitive. Keys that match no case fall
                    // through the switch and are ignored here, which leaves them for derived
                    // overrides.
                    switch (keyValueArr[0])
                    {
                        case "supermaxmode":
                            // Only the value 1 counts as true here: "supermaxmode=2" sets the mode
                            // off. The property setter raises its notifications and calls the
                            // proxy only when the value actually changes.
                            IsSuperMaxMode = ((retVal == 1) ? true : false);
                            break;

                        case "issimplestart":
                            // Uses the same 1-only rule, so "issimplestart=0" or any other number
                            // hides the simple-start button.
                            IsSuperMaxModeVisible = ((retVal == 1) ? true : false);
                            break;

                        case "UpadateAttachment":
                            // Unlike the two mode keys, any non-zero value counts as attached. For
                            // example, "UpadateAttachment=2" selects the attached icon.
                            bIsAttach = retVal != 0;
                            // The image is swapped only when Attach is a ButtonData. If it is
                            // another ControlData type or null, the token has no effect.
                            if (attachButton != null)
                            {
                                if (bIsAttach)
                                {
                                    // The URI is relative, in pack component form, so it resolves
                                    // against the QBFormNavBar assembly's embedded resources.
                                    attachButton.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_attached_20.ico", UriKind.Relative);
                                }
                                else
                                {
                                    attachButton.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_attach_20.ico", UriKind.Relative);
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This function is used to UpdatePreference. This would be
        /// called from the form when ever the ribbon button states
        /// are updated.
        /// </summary>
        /// <param name="propertyStr">The contents are of the format:
        /// buttonName1=value;buttonName2=value;...
        /// </param>
        public virtual void UpdatePreference(string propertyStr)
        {

        }

        /// <summary>
        /// This function is used for upadate button as per the Preference SimpleStart Mode
        /// </summary>
        public virtual void UpdateSimpleStartPref()
        {
            // Each control is cast to the type that its Visibility is set through. A control that
            // is missing, or whose type differs from the cast, becomes null and is skipped by the
            // checks below.
            ButtonData btnSelectPO = SelectPO as ButtonData;
            ButtonData btnEnterTime = EnterTime as ButtonData;

            ButtonData btnPrev = Prev as ButtonData;
            ButtonData btnNext = Next as ButtonData;
            ButtonData btnFind = Find as ButtonData;

            // Save, Delete, PrintPackingSlip, PrintShippingLabel, PrintEnvelope and SaveAsPDF are
            // hidden only when they are MenuItemData. The other fifteen controls are hidden only
            // when they are ButtonData.
            ButtonData btnNew = New as ButtonData;
            MenuItemData mnuSave = Save as MenuItemData;
            MenuItemData mnuDelete = Delete as MenuItemData;
            ButtonData mnuMarkAs = MarkAs as ButtonData;
            ButtonData btnDuplicate = Duplicate as ButtonData;
            ButtonData btnMemorize = Memorize as ButtonData;

            MenuItemData mnuPrintPackingSlip = PrintPackingSlip as MenuItemData;
            MenuItemData mnuPrintShippingLabel = PrintShippingLabel as MenuItemData;
            MenuItemData mnuPrintEnvelope = PrintEnvelope as MenuItemData;
            MenuItemData mnuSaveAsPDF = SaveAsPDF as MenuItemData;

            ButtonData btnClearSplits = ClearSplits as ButtonData;
            ButtonData btnReCalc = ReCalc as ButtonData;

            ButtonData btnReports = Reports as ButtonData;
            ButtonData btnSend = Send as ButtonData;

            ButtonData btnIPDChecksMAS = IPDChecksMAS as ButtonData;
            ButtonData btnAddCreditCardProcessing = AddCreditCardProcessing as ButtonData;
            
            // All twenty-one controls are set to Collapsed, which removes them from layout instead
            // of only hiding them. Nothing in this method restores Visible, so calling it again
            // changes nothing further.
            if (btnAddCreditCardProcessing != null)
            {
                btnAddCreditCardProcessing.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnEnterTime != null)
            {
                btnEnterTime.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnSelectPO != null)
            {
                btnSelectPO.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (mnuPrintPackingSlip != null)
            {
                mnuPrintPackingSlip.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnIPDChecksMAS != null)
            {
                btnIPDChecksMAS.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnSend != null)
            {
                btnSend.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnReports != null)
            {
                btnReports.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnReCalc != null)
            {
                btnReCalc.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnClearSplits != null)
            {
                btnClearSplits.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (mnuSaveAsPDF != null)
            {
                mnuSaveAsPDF.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (mnuPrintShippingLabel != null)
            {
                mnuPrintShippingLabel.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (mnuPrintEnvelope != null)
            {
                mnuPrintEnvelope.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnDuplicate != null)
            {
                btnDuplicate.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnMemorize != null)
            {
                btnMemorize.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (mnuDelete != null)
            {
                mnuDelete.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (mnuSave != null)
            {
                mnuSave.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnNew != null)
            {
                btnNew.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnPrev != null)
            {
                btnPrev.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnNext != null)
            {
                btnNext.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (btnFind != null)
            {
                btnFind.Visibility = System.Windows.Visibility.Collapsed;
            }
            if (mnuMarkAs != null)
            {
                mnuMarkAs.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// This function is used to update the IPD data.
        /// </summary>
        /// <param name="ipdDataStr">The contents are of the format:
        /// pipName1=value;pipName2=value;...
        /// </param>
        public virtual void UpdateIPDData(string ipdDataStr)
        {
            // The IPD string is forwarded unchanged to c. Parsing its "pipName=value;" pairs is
            // left to c.
            c.updateIPDData(ipdDataStr);
        }

        /// <summary>
        /// Empty in this base class, so calling it here has no effect. A derived view model can
        /// override it.
        /// </summary>
        public virtual void UpdateIPDBasedOnServices(string propertyStr)
        {

        }

        /// <summary>
        /// Returns the _proxyToQBForm wrapper object
        /// </summary>
        public Wpf2QBForms ProxyToQBFormOnRibbonExCol
        {
            // Returns the instance created in the constructor. Callers share the same proxy that
            // the state setters use.
            get { return _proxyToQBFormOnRibbonExCol; }
        }

        #region For RibbonUserControl

        /// <summary>
        /// The custom accessors store handlers in _qbFormClosedHandler instead of a field-like
        /// event, so RibbonUserCtrlUnloaded can invoke them directly.
        /// </summary>
        public event EventHandler QBFormClosed
        {
            add { _qbFormClosedHandler += value; }
            remove { _qbFormClosedHandler -= value; }
        }

        public bool IsRibbonMinimizedState
        {
            get { return _isRibbonMinimizedState; }
            set
            {
                // The change guard keeps repeated writes of the same value from raising
                // PropertyChanged or resizing the form again.
                if (_isRibbonMinimizedState != value)
                {
                    _isRibbonMinimizedState = value;
                    // Bindings are notified first, and only then is the form asked to resize for
                    // the new ribbon height.
                    this.OnPropertyChanged(new PropertyChangedEventArgs("IsRibbonMinimizedState"));
                    FormReszieOnRibbonExpandCollpase(_isRibbonMinimizedState);
                }
            }
        }

        public bool IsSuperMaxMode
        {
            get { return _isSuperMaxMode; }
            set
            {
                // Only a real change is acted on. Writing the current value calls neither the
                // proxy nor the notifications.
                if (_isSuperMaxMode != value)
                {
                    _isSuperMaxMode = value;
                    // The backing field is written directly instead of going through the
                    // IsRibbonMinimizedState setter. As a result, FormReszieOnRibbonExpandCollpase
                    // is not called here, and the form is informed through SetSuperMaxMode
                    // instead.
                    _isRibbonMinimizedState = value;
                    _proxyToQBFormOnRibbonExCol.SetSuperMaxMode(_isSuperMaxMode);
                    this.OnPropertyChanged(new PropertyChangedEventArgs("IsSuperMaxMode"));
                    // Raised because the minimized flag was changed above without its own setter,
                    // so without this call, bindings to IsRibbonMinimizedState would keep showing
                    // the old value.
                    this.OnPropertyChanged(new PropertyChangedEventArgs("IsRibbonMinimizedState"));
                }
            }
        }

        /// <summary>
        /// Displays the simple start button on to the ribbon.
        /// </summary>
        public bool IsSuperMaxModeVisible
        {
            get { return _isSuperMaxModeVisible; }
            set
            {
                // Notifies only on change. This is the value UpdateData sets from "issimplestart".
                if (_isSuperMaxModeVisible != value)
                {
                    _isSuperMaxModeVisible = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("IsSuperMaxModeVisible"));
                }
            }
        }

        /// <summary>
        /// Raises QBFormClosed with this view model as the sender. With no subscribers the delegate
        /// is null and nothing happens.
        /// </summary>
        public void RibbonUserCtrlUnloaded()
        {
            // notify the QBForm container that the RibbonUserControl is closed
            if (_qbFormClosedHandler != null)
            {
                _qbFormClosedHandler(this, new EventArgs());
            }
        }

        /// <summary>
        /// Asks the form through the proxy whether it is an accountant copy. Any exception from the
        /// proxy is shown to the user in a message box with its full text, and the method then
        /// returns false.
        /// </summary>
        public bool IsAccntCopy()
        {
            bool isAccntCopy = false;
            try
            {
                isAccntCopy = _proxyToQBFormOnRibbonExCol.IsAccountantCopy();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }

            return isAccntCopy;
        }

        public void ExpandCollapseRibbon()
        {
            // The toggle goes through the property setter, so it also raises PropertyChanged and
            // resizes the form. For example, if the ribbon is minimized, the state becomes false,
            // bindings refresh, and FrmResizeOnExpandCollapseRibbon(false) is called.
            IsRibbonMinimizedState = !IsRibbonMinimizedState;
        }

        public void SuperMaxMode()
        {
            // Toggles through the IsSuperMaxMode setter. Turning the mode on also marks the ribbon
            // minimized and notifies both properties.
            IsSuperMaxMode = !IsSuperMaxMode;
        }
        #endregion
        /// <summary>
        /// Passes the new minimized state to the proxy so the form can adjust its layout. It is
        /// called from the IsRibbonMinimizedState setter after that setter has raised its
        /// notification.
        /// </summary>
        public void FormReszieOnRibbonExpandCollpase(bool isRibbonMinimize)
        {
            _proxyToQBFormOnRibbonExCol.FrmResizeOnExpandCollapseRibbon(isRibbonMinimize);
        }
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Raised by the Is* setters with the name of the property that changed, which is how WPF
        /// bindings learn that the value needs re-reading.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // With no subscribers the event is null, so the raise is skipped instead of throwing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

    }
}
