/*
 * Updates the ribbon controls of a credit-card form from key/value strings. UpdateData sets
 * IsEnabled on SelectPO, EnterTime, Duplicate, Memorize and New and then calls the base.
 * UpdatePreference sets visibility of SelectPO, EnterTime and LaunchBET and triggers
 * UpdateSimpleStartPref, which here collapses Home and Reports.
 */
using System;
using QBFormNavBar.Model;
using System.Windows;
using QBFormNavBar;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMCreditCard : QBFormNavBarVMBase
    {
        public QBFormNavBarVMCreditCard(BaseRibbonControl val)
            : base(val)
        {
        }
       
        public ControlData DownloadCC
        {
            get { return c.getControlDataObj(StringResources.KeyDownloadCCButton); }
        }

        public ControlData EnterBills
        {
            get { return c.getControlDataObj(StringResources.KeyEnterBillsButton); }
        }

        public ControlData ReceiveItems
        {
            get { return c.getControlDataObj(StringResources.KeyReceiveItemsButton); }
        }

        public ControlData IPDCCCharges
        {
            get { return c.getControlDataObj(StringResources.KeyIPDCCChargesButton); }
        }

        public ControlData LaunchBET
        {
            get { return c.getControlDataObj(StringResources.KeyBETButtonItem); }
        }

        /// <summary>
        /// Each pair's value is false when zero and true otherwise. Keys are matched
        /// case-sensitively, so createcopy maps to Duplicate, and timeBtn here differs from timebtn
        /// in UpdatePreference.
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
                    // Parsing precedes the key match, so a bad value on any key throws before
                    // base.UpdateData runs.
                    resultValue = (!(Int16.Parse(resultValuePair[1]) == 0));
                    switch (resultValuePair[0])
                    {
                        case "selectPO":
                            ButtonData selectPOButton = SelectPO as ButtonData;
                            if (selectPOButton != null)
                                selectPOButton.IsEnabled = resultValue;

                            break;
                        case "timeBtn":
                            ButtonData enterTimeButton = EnterTime as ButtonData;
                            if (enterTimeButton != null)
                                enterTimeButton.IsEnabled = resultValue;

                            break;
                        case "createcopy":
                            ButtonData btnDup = Duplicate as ButtonData;
                            if (btnDup != null)
                                btnDup.IsEnabled = resultValue;

                            break;
                        case "Memorize":
                            // The cast only serves as a type check. IsEnabled is then set on the
                            // ControlData returned by a second read of Memorize.
                            ButtonData btnMem = Memorize as ButtonData;
                            if (btnMem != null)
                                Memorize.IsEnabled = resultValue;

                            break;
                        case "New":
                            ButtonData btnNw = New as ButtonData;
                            if (btnNw != null)
                                btnNw.IsEnabled = resultValue;

                            break;
                    }
                }
            }
            base.UpdateData(propertyStr);
        }



        /// <summary>
        /// Only Home and Reports are collapsed, each skipped if missing or not a ButtonData. This
        /// override does not call base.UpdateSimpleStartPref.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            ButtonData btnHome = Home as ButtonData;
            ButtonData btnReports = Reports as ButtonData;
            if (btnHome != null) btnHome.Visibility = Visibility.Collapsed;
            if (btnReports != null) btnReports.Visibility = Visibility.Collapsed;
  
        }

        /// <summary>
        /// SelectPO and EnterTime are fetched once before the loop, and LaunchBET is fetched inside
        /// its case. For example, purchaseorder with 1 shows SelectPO, and timebtn with 0 collapses
        /// EnterTime.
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

                            if (selectPOButton != null)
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

                        // simplestart with zero does nothing, so Home and Reports stay collapsed
                        // once hidden unless other code shows them.
                        case "simplestart":
                            if(resultValue) UpdateSimpleStartPref();
                            break;
                        // A nonzero value shows LaunchBET and zero collapses it. A control that is
                        // missing or not a ButtonData is skipped.
                        case "ShowBETButton":
                            ButtonData launchBETButton = LaunchBET as ButtonData;
                            resultValue = (!(Int16.Parse(resultValuePair[1]) == 0));
                            if(launchBETButton != null)
                            {
                                if (resultValue)
                                {
                                    launchBETButton.Visibility = Visibility.Visible;
                                }
                                else
                                {
                                    launchBETButton.Visibility = Visibility.Collapsed;
                                }
                            }

                            break;
                    }
                }
            }
        }

        
    }
}
