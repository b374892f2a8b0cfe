/*
 * Adds two check-stock buttons to the shared ribbon data for the check form. Each runs a "qbw:"
 * command through ProxyToQBForms and has a large icon and a tooltip.
 */
namespace QBFormNavBar.Model
{
    using QBFormNavBar.Properties;
    using System;

    internal class OlbChkStkRibbonControl : BaseRibbonControl
    {
        public OlbChkStkRibbonControl(CommonControls val) : base(val)
        {
            // Both buttons use the QBCmd type, and each takes its tooltip title from its own label
            // resource.
            _dataCollection[StringResources.KeyOrderChecksButton] = new ButtonData
            {
                Label = StringResources.LabelOrderChecksButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_IPD_OrderChecks.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:FSGOrderChecksWriteCheck",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelOrderChecksButton,
                ToolTipDescription = StringResources.OrderCheckTooltip,
            };

            // Its icon is a .png file, while the other entries across these ribbon classes use
            // .ico files.
            _dataCollection[StringResources.KeyReorderReminderButton] = new ButtonData
            {
                Label = StringResources.LabelReorderReminderButton,
                LargeImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_checkreminder_20.png", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:SetCheckReorderReminder",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelReorderReminderButton,
                ToolTipDescription = StringResources.ReorderReminderTooltip,
            };

        }
    }
}
