/// Name:    CommonControls
/// Purpose: The data source for creating ribbon buttons and menu items
/// Notes:   This class acts like a view model to access Common UI's data
#region usings
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows.Interop;
using QBFormNavBar;
using QBFormNavBar.Properties;
using QBFormNavBar.Model;
#endregion

namespace QBFormNavBar.Model {
    /// <summary>
    /// The common class for all templates and forms in QB
    /// </summary>
    public class CommonControls {
        #region Private fields

        /// <summary>
        /// (key, value) dictionary of control's key and data bound to control
        /// </summary>
        private Dictionary<string, ControlData> _dataCollection;
        /// <summary>
        /// Set once in the constructor, before any entry is built, and never replaced: the class
        /// has no setter or other assignment for it. Every entry built below gets this value as its
        /// Connect2Bridge, so all the controls share one bridge object.
        /// </summary>
        private Wpf2QBForms _proxyToQBForms;

        #endregion

        #region Public properties

        /// <summary>
        /// Read-only access to the bridge. The constructor also reads it through this property when
        /// it fills Connect2Bridge, so any logic added to the getter runs once for each entry
        /// built.
        /// </summary>
        public Wpf2QBForms ProxyToQBForms {
            get { return _proxyToQBForms; }
        }

        #endregion


        #region C'Tor(s)
        /// <summary>
        /// Fills the _dataCollection with the ribbon buttons and menu items the forms need
        /// All the data required to bind the shared controls (label, image, command, tooltip...) are set here
        /// </summary>
        public CommonControls() {
            // Created empty on each construction, so every CommonControls instance holds its own
            // table and any change to one does not show in another. Keys come from
            // StringResources, so the lookup is only as exact as those strings; the default
            // comparer is ordinal and case-sensitive.
            _dataCollection = new Dictionary<string, ControlData>();
            // Must run before the first entry below. Each entry reads ProxyToQBForms while it is
            // built, and if this assignment moved later those entries would get the field's
            // default value as their bridge.
            _proxyToQBForms = new Wpf2QBForms();

            #region Form customize ribbon button
            // Entries are stored with the indexer, not Add, so two StringResources keys with the
            // same text do not throw. The later assignment silently replaces the earlier one and
            // only the last entry stays reachable. A null key makes the indexer throw and stops
            // construction.
            _dataCollection[StringResources.KeyManageTemplatesButton] =
                new ButtonData() {
                    Label = StringResources.LabelManageTemplatesButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_managetemplates_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:form_customize?flow=TemplateSelection",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.ManageTemplateTooltip,
                    ToolTipTitle = StringResources.LabelManageTemplatesButton
                };
            #endregion


            #region ALL RIBBON MENU ITEMS
            #region check_Spelling group
            // A ribbon button of type QBCmd. Its CmdValue is a qbw: command string, and the same
            // label resource serves as both button text and tooltip title.
            _dataCollection[StringResources.KeySpellingButton] =
                new ButtonData() {
                    Label = StringResources.LabelSpellingButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/Rbn_checkspelling_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:spelling",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.SpellCheckTooltip,
                    ToolTipTitle = StringResources.LabelSpellingButton
                };
            #endregion

            #region Packageslip_Shippinglabel
           

            // Uses MenuCmd with a bare command name rather than a qbw: string. Code that reads
            // these entries has to look at Type to know which kind of CmdValue it holds.
            _dataCollection[StringResources.KeyInsertLineButton] =
                new ButtonData() {
                    Label = StringResources.LabelInsertLineButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/Rbn_insertline_20.ico", UriKind.Relative),
                    Type = ControlType.MenuCmd,
                    CmdValue = "InsertLine",// Currently InsertLine and DeleteLine doesnt have equvavant QB Url so going for the app provider
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.InsertLineTooltip,
                    ToolTipTitle = StringResources.LabelInsertLineButton
                };

            // Mirrors the Insert Line entry: same MenuCmd type, same kind of bare name and the
            // same bridge. Only the label, image, tooltip and command name differ.
            _dataCollection[StringResources.KeyDeleteLineButton] = 
                new ButtonData() {
                    Label = StringResources.LabelDeleteLineButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/Rbn_deleteLine_20.ico", UriKind.Relative),
                    Type = ControlType.MenuCmd,
                    CmdValue = "DeleteLine", // Currently InsertLine and DeleteLine doesnt have equvavant QB Url so going for the app provider
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.DeleteLineTooltip,
                    ToolTipTitle = StringResources.LabelDeleteLineButton
                };

            // A MenuItemData sets Header instead of Label and has no image. It fits a menu entry,
            // not a standalone ribbon button, but it still goes through the shared bridge with a
            // qbw: command.
            _dataCollection[StringResources.KeyPackingSlipButton] =
                new MenuItemData() {
                    Header = StringResources.LabelPackingSlipButton,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:print_packing_slip",
                    Connect2Bridge = ProxyToQBForms,                    
                    ToolTipTitle = StringResources.LabelPackingSlipButton,
                    ToolTipDescription = StringResources.PrintPackingSlipTooltip
                };
           
            // Built the same way as the packing slip item. Only the header, the command string and
            // the tooltip resources differ.
            _dataCollection[StringResources.KeyShippingLabelButton] =
                new MenuItemData() {
                    Header = StringResources.LabelShippingLabelButton,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:print_shipping_label",
                    Connect2Bridge = ProxyToQBForms,                    
                    ToolTipTitle = StringResources.LabelShippingLabelButton,
                    ToolTipDescription = StringResources.PrintShippinglabelTooltip
                };
            #endregion

            #region VO_Flow group 
            // No tooltip fields are set on this entry, so they keep whatever default ButtonData
            // gives them. The image is a png, where most of the other buttons use ico files.
            _dataCollection[StringResources.KeyEnterBillsButton] =
                new ButtonData() {
                    Label = StringResources.LabelEnterBillsButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:bill_items_tab",
                    Connect2Bridge = ProxyToQBForms
                };
            // Sets SmallImage rather than LargeImage, so a control bound to LargeImage gets no
            // picture from this entry. The pack URI names a resource compiled into the
            // QBFormNavBar assembly.
            _dataCollection[StringResources.KeySelectItemsRecieptButton] =
                new ButtonData() {
                    Label = StringResources.LabelSelectItemsRecieptButton,
                    SmallImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_receivebill_18.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:bill_for_itemreceipts",
                    Connect2Bridge = ProxyToQBForms
                };
            // Reuses the same png as Enter Bills and also sets no tooltip. Both buttons look the
            // same and differ only in label and command.
            _dataCollection[StringResources.KeyPayBillsButton] =
                new ButtonData()
                {
                    Label = StringResources.LabelPayBillsButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:billpayment",
                    Connect2Bridge = ProxyToQBForms
                };
            #endregion

            #region Shipping group
            // One of the three carrier top-level items. It sets both Label and LargeImage for a
            // ribbon button and Header for a menu entry, with a different resource for each text.
            // Its CmdValue has no qbw: prefix, unlike the sub-items under it.
            _dataCollection[StringResources.KeyShipFedExButton] =
                new MenuItemData() {
                    Label = StringResources.LabelShipFedExButton,
                    Header = StringResources.LabelShipFedExMenuItem,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_ship_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "launch_shipping?Carrier=FedEx",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.FedexShippingTooltip,
                    ToolTipTitle = StringResources.LabelShipFedExMenuItem
                };

            // A sub-item with only a Header. Its command opens a web page through the qbw:browser
            // command, with the page address passed as the url parameter.
            _dataCollection[StringResources.KeyDropLocationFedExButton] =
                new MenuItemData() {
                    Header = StringResources.LabelDropLocationFedExMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?url=http://www.fedex.com/us/dropoff/",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.DropLocationFedExButtonTooltip,
                    ToolTipTitle = StringResources.LabelDropLocationFedExMenuItem
                };

            // Same shape as the drop-location item. It points the browser command at a different
            // page.
            _dataCollection[StringResources.KeySchedulePickupFedExButton] =
                new MenuItemData() {
                    Header = StringResources.LabelSchedulePickupFedExMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?url=http://www.fedex.com/us/fcl/pckgenvlp/pickup/",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.SchedulePickupFedExButtonTooltip,
                    ToolTipTitle = StringResources.LabelSchedulePickupFedExMenuItem
                };
            // The shiprush launch command takes two query parameters: the ShipRush value picks the
            // action (here recent shipments) and Carrier picks the carrier. Other items in this
            // group change only those two values.
            _dataCollection[StringResources.KeyManageShipmentFedExButton] =
                new MenuItemData() {
                    Header = StringResources.LabelManageShipmentFedExMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=FedEx",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.ManageShipmentFedExButtonTooltip,
                    ToolTipTitle = StringResources.LabelManageShipmentFedExMenuItem
                };
            // Same launch command with ShipRush set to DoEndOfDay. The key and label call it a
            // manifest print.
            _dataCollection[StringResources.KeyPrintManifestFedExButton] =
                new MenuItemData() {
                    Header = StringResources.LabelPrintManifestFedExMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=DoEndOfDay&Carrier=FedEx",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.PrintManifestFedExButtonTooltip,
                    ToolTipTitle = StringResources.LabelPrintManifestFedExMenuItem
                };
            // ShipRush set to Settings for this carrier. The same pattern appears for the other
            // two carriers further down.
            _dataCollection[StringResources.KeySettingsFedExButton] =
                new MenuItemData() {
                    Header = StringResources.LabelSettingsFedExMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=Settings&Carrier=FedEx",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.SettingsFedExButtonTooltip,
                    ToolTipTitle = StringResources.LabelSettingsFedExMenuItem

                };
            _dataCollection[StringResources.KeyShipUPSButton] =
                new MenuItemData() {
                    Label = StringResources.LabelShipUPSButton,
                    Header = StringResources.LabelShipUPSMenuItem,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_ship_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "launch_shipping?Carrier=UPS",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.ShipUPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelShipUPSButton
                };
            // The browser url here carries its own query string. Everything after url= is one
            // parameter value within the outer command string.
            _dataCollection[StringResources.KeyDropLocationUPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelDropLocationUPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?url=http://www.ups.com/dropoff?loc=en_US/",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.DropLocationUPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelDropLocationUPSMenuItem
                };
            // Uses an https address where most of the other browser commands here use http. The
            // command string is passed on exactly as written.
            _dataCollection[StringResources.KeySchedulePickupUPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelSchedulePickupUPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?url=https://wwwapps.ups.com/pickup/schedule?loc=en_US",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.SchedulePickupUPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelSchedulePickupUPSMenuItem
                };
            _dataCollection[StringResources.KeyManageShipmentUPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelManageShipmentUPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=UPS",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.ManageShipmentUPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelManageShipmentUPSMenuItem
                };
            // The Settings action for the second carrier. This carrier has no print-manifest entry
            // among the keys filled here, so a lookup for such a key returns null from
            // getControlDataObj.
            _dataCollection[StringResources.KeySettingsUPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelSettingsUPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=Settings&Carrier=UPS",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.SettingsUPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelSettingsUPSMenuItem
                };
            // The third carrier's top-level item, built like the other two, with the same shared
            // icon and a carrier-specific command.
            _dataCollection[StringResources.KeyShipUSPSButton] =
                new MenuItemData() {
                    Label = StringResources.LabelShipUSPSButton,
                    Header = StringResources.LabelShipUSPSMenuItem,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_ship_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "launch_shipping?Carrier=USPS",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.ShipUSPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelShipUSPSButton
                };
            // The drop-location item for the third carrier. It opens a page through the browser
            // command, like the other carriers' drop-location items.
            _dataCollection[StringResources.KeyDropLocationUSPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelDropLocationUSPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?url=http://www.stamps.com/locatepo/",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.DropLocationUSPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelDropLocationUSPSMenuItem
                };
            // The pickup item for the third carrier, built the same way as the other carriers'
            // pickup items.
            _dataCollection[StringResources.KeySchedulePickupUSPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelSchedulePickupUSPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?url=http://www.stamps.com/pickup/",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.SchedulePickupUSPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelSchedulePickupUSPSMenuItem
                };
            // RecentShipments action for the third carrier.
            _dataCollection[StringResources.KeyManageShipmentUSPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelManageShipmentUSPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=RecentShipments&Carrier=USPS",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.ManageShipmentUSPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelManageShipmentUSPSMenuItem
                };
            // Under the manifest key, this carrier's command uses ShipRush=Viewshipments. The
            // first carrier's manifest item uses DoEndOfDay, so the same kind of key runs a
            // different action per carrier.
            _dataCollection[StringResources.KeyPrintManifestUSPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelPrintManifestUSPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=Viewshipments&Carrier=USPS",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.PrintManifestUSPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelPrintManifestUSPSMenuItem
                };
            // Settings action for the third carrier, the last entry of the shipping group.
            _dataCollection[StringResources.KeySettingsUSPSButton] =
                new MenuItemData() {
                    Header = StringResources.LabelSettingsUSPSMenuItem,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:launch_shiprush?ShipRush=Settings&Carrier=USPS",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipDescription = StringResources.SettingsUSPSButtonTooltip,
                    ToolTipTitle = StringResources.LabelSettingsUSPSMenuItem
                };

            #endregion

            #region Payments_IPD group

            // Carries only a Label. No Type, CmdValue, image or bridge is set, so those keep their
            // ButtonData defaults. Code that reads this entry should expect it to run no command.
            _dataCollection[StringResources.KeyIPDChecksMASTab] =
              new ButtonData() {
                  Label = StringResources.LabelIPDChecksMASTab
              };
            _dataCollection[StringResources.KeyAddCreditCardButton] =
                new ButtonData() {
                    Label = StringResources.LabelAddCreditCardButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_IPD_ProcessCC.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?HideURL=yes&url=http://payments.example/ipd/?p_prioritycode=ccpaymentstab",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelAddCreditCardButton,
                    ToolTipDescription = StringResources.IPDAddCCProcessingTooltip
                };
            _dataCollection[StringResources.KeyAddEcheckProcessingButton] =
                new ButtonData() {
                    Label = StringResources.LabelAddEcheckProcessingButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_IPD_eChecks.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?HideURL=yes&url=http://payments.example/ipd/?p_prioritycode=checkpaymentstab",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelAddEcheckProcessingButton,
                    ToolTipDescription = StringResources.IPDAddEcheckProcessingTooltip
                };
            // Same browser command again, with its own priority code, icon and tooltip.
            _dataCollection[StringResources.KeyAddCheckScanningButton] =
                new ButtonData() {
                    Label = StringResources.LabelAddCheckScanningButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_IPD_AddCheckScanning.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?HideURL=yes&url=http://payments.example/ipd/?p_prioritycode=checkscanpaymentstab",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelAddCheckScanningButton,
                    ToolTipDescription = StringResources.IPDAddCheckScanningTooltip
                };
            // CmdValue comes from the static call Wpf2QBForms.GetIPDSearchTransURL(), not from a
            // literal. It is evaluated once while the constructor runs, so the entry keeps that
            // result. A different result later is not seen until a new CommonControls is built.
            _dataCollection[StringResources.KeySearchTransButton] =
                new ButtonData() {
                    Label = StringResources.LabelSearchTransButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_selectrelatedtrans_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = Wpf2QBForms.GetIPDSearchTransURL(),
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelSearchTransButton,
                    ToolTipDescription = StringResources.IPDSearchTransTooltip
                };
            // A plain qbw: command with no parameters, built like the other payments buttons.
            _dataCollection[StringResources.KeyGetOnlinePayButton] =
                new ButtonData() {
                    Label = StringResources.LabelGetOnlinePayButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_processpayment_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:getonlinepayments",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelGetOnlinePayButton,
                    ToolTipDescription = StringResources.IPDGetOnlinePayTooltip
                };
            // Opens preferences through the tab parameter, which selects the payments page.
            _dataCollection[StringResources.KeyEditPayPrefButton] =
                new ButtonData() {
                    Label = StringResources.LabelEditPayPrefButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_editprefs_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:preferences?tab=payments",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelEditPayPrefButton,
                    ToolTipDescription = StringResources.IPDEditPayPrefTooltip
                };
            // The dashboard command with tabIndex=1 chooses which tab opens. The value is passed
            // as written.
            _dataCollection[StringResources.KeyPaySnapshotButton] =
                new ButtonData() {
                    Label = StringResources.LabelPaySnapshotButton,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_paymentsnap_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:dashboard?tabIndex=1",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelPaySnapshotButton,
                    ToolTipDescription = StringResources.IPDPaySnapshotTooltip
                };
            #endregion

            #region Customization group
            // Like the carrier items, a MenuItemData that sets Label, LargeImage and Header, so it
            // can serve as both a ribbon button and a menu entry. The tooltip title uses the menu
            // header text.
            _dataCollection[StringResources.KeyCustomizationDesign] =
                new MenuItemData() {
                    Label = StringResources.LabelCustomizationDesign,
                    Header = StringResources.LabelCustomizationDesignMenuItem,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/rbn_customizedesign_20.ico", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:FormCustIMLaunchFromCust",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelCustomizationDesignMenuItem,
                    ToolTipDescription = StringResources.CustomizeDesignTooltip
                };
            // A Header-only menu item with a tooltip title and no tooltip description, so that
            // field keeps its MenuItemData default.
            _dataCollection[StringResources.KeyApplySavedDesign] =
                new MenuItemData() {
                    Header = StringResources.LabelApplySavedDesign,
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:FormCustReApplyDesignLaunch",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelApplySavedDesign
                };
            // Visibility is set to Collapsed, so a control bound to this entry starts hidden. The
            // entry is still stored and getControlDataObj still returns it. Its command adds
            // External=y after the url.
            _dataCollection[StringResources.KeyGetALogo] =
                new ButtonData() {
                    Label = StringResources.LabelGetALogo,
                    LargeImage = new System.Uri(@"/QBFormNavBar;component/Resources/Images/document_18x18.png", UriKind.Relative),
                    Type = ControlType.QBCmd,
                    CmdValue = "qbw:browser?url=http://intuit.99designs.com/&External=y",
                    Connect2Bridge = ProxyToQBForms,
                    ToolTipTitle = StringResources.LabelGetALogo,
                    ToolTipDescription = StringResources.GetALogoTooltip,
                    Visibility = System.Windows.Visibility.Collapsed
                };
            #endregion
            #endregion
        }
        #endregion

        /// <summary>
        /// Looks up the data for one control key and returns it as the base ControlData type, so
        /// callers cast to ButtonData or MenuItemData for the type-specific fields. For a key not
        /// in the table, such as the unshown print-manifest key for the second carrier, it returns
        /// null rather than throwing. A null key makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public ControlData getControlDataObj(string key) {
            // Starts as null, and that is the result whenever the key check below fails.
            ControlData retVal = null;
            // Checking first keeps the indexer from throwing KeyNotFoundException for unknown
            // keys. The cost is two hash lookups on a hit.
            if(_dataCollection.ContainsKey(key)) {
                // Returns the object stored in the table, not a copy. A caller that changes its
                // fields changes what later lookups of the same key return.
                retVal = _dataCollection[key];
            }

            // Either the stored entry or null. Callers must check for null before they use the
            // result.
            return retVal;
        }
    }

}
