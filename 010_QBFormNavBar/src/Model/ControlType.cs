/*
 * Defines eight named control kinds with fixed integer values from zero to seven.
 */
namespace QBFormNavBar.Model
{
    public enum ControlType
    {
        QBCmd = 0,
        MenuCmd = 1,
        ChkBox = 2,
        PTxnBtn = 3,
        TxnBtn = 4,
        ActChk = 5,
        IPDSalesBtnCmd = 6,
        IPDPaymentBtnCmd = 7,
    }
}
