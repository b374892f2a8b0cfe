/*
 * Extends the shared ribbon data for the sales-receipt form with a single add-time-cost button
 * routed through ProxyToQBForms.
 */
namespace QBFormNavBar.Model
{
    using QBFormNavBar.Properties;
    using System;

    internal class OlbSalesRcptRibbonControl : BaseRibbonControl
    {
        public OlbSalesRcptRibbonControl(CommonControls val) : base(val)
        {
            // Uses the same "qbw:rexpenses" command and small icon as the invoice ribbon's
            // add-time-cost button, but with its own key, label and tooltip resources.
            _dataCollection[StringResources.KeyAddtimecost] = new ButtonData
            {
                Label = StringResources.LabelAddtimecost,
                SmallImage = new Uri(@"/QBFormNavBar;component/Resources/Images/rbn_addtimecosts_18.ico", UriKind.Relative),
                Type = ControlType.QBCmd,
                CmdValue = "qbw:rexpenses",
                Connect2Bridge = ProxyToQBForms,
                ToolTipTitle = StringResources.LabelAddtimecost,
                ToolTipDescription = StringResources.AddtimecostTooltip,
            };

        }


    }
}
