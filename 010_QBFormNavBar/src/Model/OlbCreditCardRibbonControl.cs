/*
 * Adds no entries of its own and only passes the shared controls object to the base constructor.
 */
namespace QBFormNavBar.Model
{
    internal class OlbCreditCardRibbonControl : BaseRibbonControl
    {
        public OlbCreditCardRibbonControl(CommonControls val) : base(val)
        {
        }
    }
}
