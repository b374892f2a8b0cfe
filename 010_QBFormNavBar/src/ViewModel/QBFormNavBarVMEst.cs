/*
 * Adapts the shared ribbon view model to the estimate form: three extra properties fetch control
 * data by string-resource key, and the overrides react to semicolon-separated key=value strings.
 * UpdateData sets form state (the email checkbox and the active/inactive label pair) and then
 * hands the same string to the base class. UpdatePreference applies display preferences and can
 * trigger the simple-start layout. Each value is read as a 16-bit integer where zero means false
 * and anything else true, and pairs are applied in order, so a later pair wins over an earlier one
 * that touches the same button.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using QBFormNavBar.Model;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMEst : QBFormNavBarVMBase
    {
        public QBFormNavBarVMEst(BaseRibbonControl val) : base(val) { }
       
        /// <summary>
        /// Each read looks the object up again by key, so a binding always sees whatever object is
        /// registered for that key at that moment.
        /// </summary>
        public ControlData Letter
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyLetterEstButton);
            }
        }

        public ControlData CustomizeLetter
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyCustomizeLetterEstButton);
            }
        }

        public ControlData EstimateIPD
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyEstimateIPDButton);
            }
        }




        public override void UpdateData(String propertyStr)
        {
            // Example: "email=1;active=0;" splits into "email=1", "active=0" and an empty piece;
            // the empty piece and any piece that does not split into exactly two parts (such as
            // "x" or "a=b=c") are skipped.
            String[] arrNameVal = propertyStr.Split(';');
            String[] arrKeyValue;
            bool m_CheckBoxVisible = false;


            foreach (String strKeyValue in arrNameVal)
            {
                arrKeyValue = strKeyValue.Split('=');
                if (strKeyValue.Length != 0 && arrKeyValue.Length == 2)
                {
                    // Any nonzero number, including negatives such as -1, counts as true; text
                    // that is not an Int16 makes Parse throw, which ends the whole update before
                    // the base call.
                    m_CheckBoxVisible = (Int16.Parse(arrKeyValue[1]) == 0)? false: true;

                    switch (arrKeyValue[0])
                    {
                        case "email":
                            CheckBoxData EmailLaterChkBox = EmailLater as CheckBoxData;
                            // A continue inside this switch moves on to the next pair, so a
                            // missing or differently typed control skips only this pair.
                            if (EmailLaterChkBox == null) continue;
                            
                            EmailLaterChkBox.IsChecked = m_CheckBoxVisible;
                            break;

                        case "active":
                            ButtonData MarkAsBtnData = MarkAs as ButtonData;
                            if (MarkAsBtnData == null) continue;

                            // Label and tooltip are switched together so they always describe the
                            // same action; nonzero picks the inactive pair, zero the active pair.
                            if (m_CheckBoxVisible)
                            {
                                MarkAsBtnData.Label = StringResources.LabelMarkAsInactiveButton;
                                MarkAsBtnData.ToolTipDescription = StringResources.MarkAsInactiveTooltip;
                            }
                            else
                            {
                                MarkAsBtnData.Label = StringResources.LabelMarkAsActiveButton;
                                MarkAsBtnData.ToolTipDescription = StringResources.MarkAsActiveTooltip;
                            }
                            break;
                    }

                }

            }

            base.UpdateData(propertyStr);
        }


        public override void UpdateSimpleStartPref()
        {
            // The base layout runs first, so the visibility set below is what remains for these
            // four buttons.
            base.UpdateSimpleStartPref();

            var createPOButton = CreatePO as ButtonData;
            var createSOButton = CreateSO as ButtonData;
            var createInvButton = CreateINV as ButtonData;
            var markAsButton = MarkAs as ButtonData;

            if (createPOButton != null)
                createPOButton.Visibility = Visibility.Collapsed;
            if (createSOButton != null)
                createSOButton.Visibility = Visibility.Collapsed;
            if (createInvButton != null)
                createInvButton.Visibility = Visibility.Collapsed;
            if (markAsButton != null)
                markAsButton.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Unlike UpdateData, this does not pass the string to the base class. Order matters:
        /// "purchaseorder=1;simplestart=1" leaves the purchase-order button collapsed, while
        /// "simplestart=1;purchaseorder=1" leaves it visible.
        /// </summary>
        public override void UpdatePreference(String propertyStr)
        {
            var createPOButton = CreatePO as ButtonData;
            var createSOButton = CreateSO as ButtonData;

            String[] arrNameVal = propertyStr.Split(';');
            String[] arrKeyValue;
            bool m_CheckBoxVisible = false;

            foreach (String strKeyValue in arrNameVal)
            {
                arrKeyValue = strKeyValue.Split('=');
                if (strKeyValue.Length != 0 && arrKeyValue.Length == 2)
                {
                    m_CheckBoxVisible = (Int16.Parse(arrKeyValue[1]) == 0) ? false : true;
                    switch (arrKeyValue[0])
                    {
                        case "purchaseorder":
                            if (createPOButton == null) continue;
                            if (m_CheckBoxVisible)
                                createPOButton.Visibility = Visibility.Visible;
                            else
                                createPOButton.Visibility = Visibility.Collapsed;
                            break;

                        case "salesorder":
                            if (createSOButton == null)
                                continue;
                            if (m_CheckBoxVisible)
                                createSOButton.Visibility = Visibility.Visible;
                            else
                                createSOButton.Visibility = Visibility.Collapsed;
                            break;

                        case "simplestart":
                            // A zero simplestart flag does nothing, so it does not undo an earlier
                            // simple-start layout.
                            if (m_CheckBoxVisible)
                                UpdateSimpleStartPref();
                            break;
                    }
                }
            }
        }
    }
}
