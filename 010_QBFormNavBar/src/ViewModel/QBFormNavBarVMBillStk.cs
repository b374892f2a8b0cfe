/*
 * Updates the ribbon controls for a form with bill, receive-items, purchase-order and stock-list
 * actions, using key/value strings from the host. Getters look up each control's ControlData
 * through c by a StringResources key on every read. UpdateData handles per-form state, such as
 * enabling EnterTime and SelectPO and showing the payBill, print, receive and stock-list controls,
 * then passes the string to the base class. UpdatePreference sets visibility of SelectPO,
 * EnterTime and the stock-list item from preference pairs and does not call the base.
 */
using System;
using QBFormNavBar.Model;
using System.Windows;
using QBFormNavBar;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMBillStk : QBFormNavBarVMBase
    {
        public QBFormNavBarVMBillStk(BaseRibbonControl val)
            : base(val)
        {
        }

        public ControlData BillFormPO
        {
            get { return c.getControlDataObj(StringResources.KeyBillFormPOButton); }
        }

        public ControlData PayBill
        {
            get { return c.getControlDataObj(StringResources.KeyPayBillButton); }
        }

        public ControlData PayBills
        {
            get { return c.getControlDataObj(StringResources.KeyPayBillsButton); }
        }

        public ControlData RecvItems
        {
            get { return c.getControlDataObj(StringResources.KeyCreateItemsRecieptButton); }
        }

        public ControlData BillingSolution
        {
            get { return c.getControlDataObj(StringResources.KeyIPDBillingSolution); }
        }

        public ControlData PrnStock
        {
            get { return c.getControlDataObj(StringResources.KeyPrnStockButton); }
        }

        /// <summary>
        /// Each well-formed pair maps its key to one control, with the value read as false when
        /// zero and true otherwise. A control that is missing or of another type is skipped by the
        /// null check after its cast. Keys are case-sensitive, so timeBtn here and timebtn in
        /// UpdatePreference reach different cases.
        /// </summary>
        public override void UpdateData(String propertyStr)
        {

            String[] resultValuePair;
            Boolean resultValue = false;
            foreach (String resultValuePairStr in propertyStr.Split(this.Delimiter))
            {
                resultValuePair = resultValuePairStr.Split(this.EqualTo);

                if ((!resultValuePairStr.Equals("")) && (resultValuePair.Length == 2))
                {
                    // Int16.Parse runs before the key is matched. A non-numeric or out-of-range
                    // value on any key throws and ends the loop before base.UpdateData.
                    resultValue = (!(Int16.Parse(resultValuePair[1]) == 0));
                    switch (resultValuePair[0])
                    {
                        case "timeBtn":
                            // This key sets IsEnabled, while the timebtn preference sets
                            // Visibility of the same button, so the button can be shown but
                            // disabled.
                            ButtonData enterTimeButton = EnterTime as ButtonData;
                            if(enterTimeButton != null)
                                enterTimeButton.IsEnabled = resultValue;
                            break;

                        case "payBill":
                            ButtonData payBillButton = PayBill as ButtonData;
                            if (payBillButton != null)
                            {
                                if (resultValue)
                                {
                                    payBillButton.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    payBillButton.Visibility = Visibility.Collapsed;
                                }
                            }

                            break;
                        case "print":
                            MenuItemData mPrint = this.Print as MenuItemData;
                            if (mPrint != null)
                            {
                                if (resultValue)
                                {
                                    mPrint.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    mPrint.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;

                        case "recvItems":
                            ButtonData btnRcv = RecvItems as ButtonData;
                            if (btnRcv != null)
                            {
                                if (resultValue)
                                {
                                    btnRcv.Visibility = Visibility.Visible;
                                    //On Beat we decided to use the same label everywhere else as "Select Related
                                    //Transaction"
                                    ButtonData btnSel = SelectPO as ButtonData;
                                    if (btnSel != null) btnSel.Label = StringResources.LabelSelectRelatedTxnsButton;
                                }
                                else
                                {
                                    // Hiding the receive button leaves SelectPO's label as it was,
                                    // because the relabel happens only in the visible branch.
                                    btnRcv.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;

                        case "selectPO":
                            ButtonData selectPOButton = SelectPO as ButtonData;
                            if (selectPOButton != null)
                                selectPOButton.IsEnabled = resultValue;
                            break;

                        // stocklist is handled here and in UpdatePreference with the same effect,
                        // so whichever call runs last decides the menu item's visibility.
                        case "stocklist":
                            MenuItemData mPrintStk = this.PrnStock as MenuItemData;
                            if (mPrintStk != null)
                            {
                                if (resultValue)
                                {
                                    mPrintStk.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    mPrintStk.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;

                    }
                }
            }

            // The base sees the whole string after this loop, including keys already handled
            // above.
            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Applies preference pairs to visibility and fetches SelectPO and EnterTime once before
        /// the loop. For example, purchaseorder with 0 collapses SelectPO, and purchaseorder with 5
        /// shows it, since any nonzero value counts as true.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            ButtonData selectPOButton = SelectPO as ButtonData;
            ButtonData enterTimeButton = EnterTime as ButtonData;
            String[] resultValuePair;
            Boolean resultValue = false;
            foreach (String resultValuePairStr in propertyStr.Split(this.Delimiter))
            {
                resultValuePair = resultValuePairStr.Split(this.EqualTo);

                if ((!resultValuePairStr.Equals("")) && (resultValuePair.Length == 2))
                {
                    resultValue = (!(Int16.Parse(resultValuePair[1]) == 0));
                    switch (resultValuePair[0])
                    {
                        case "purchaseorder":
                            
                            if(selectPOButton != null)
                            { 
                                if (resultValue)
                                {
                                    selectPOButton.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    selectPOButton.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                        case "timebtn":
                            if (enterTimeButton != null)
                            {
                                if (resultValue)
                                {
                                    enterTimeButton.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    enterTimeButton.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                        case "stocklist":
                            MenuItemData mPrnStk = this.PrnStock as MenuItemData;
                            if (mPrnStk != null)
                            {
                                if (resultValue)
                                {
                                    mPrnStk.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    mPrnStk.Visibility = Visibility.Collapsed;
                                }
                            }
                            break;
                    }
                }
            }
        }
    }
}
