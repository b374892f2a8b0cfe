/*
 * Updates the ribbon controls of a credit-memo form from key/value strings. UpdateData sets the
 * email and print check boxes, the MarkAs label and whether emailing is enabled, then hands the
 * string to the base. UpdatePreference reacts only to simplestart, which collapses
 * IPDRefundCredits before the base's own handling runs.
 */
using System;
using QBFormNavBar.Model;
using System.Windows;
using QBFormNavBar;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMCredMemo : QBFormNavBarVMBase
    {
        public QBFormNavBarVMCredMemo(BaseRibbonControl val)
            : base(val)
        {
        }


        public ControlData GiveRefundCM
        {
            get { return c.getControlDataObj(StringResources.KeyGiveRefundCMButton); }
        }

       

        public ControlData ApplyInvCM
        {
            get { return c.getControlDataObj(StringResources.KeyApplyInvCMButton); }
        }

        public ControlData IPDRefundCredits
        {
            get { return c.getControlDataObj(StringResources.KeyIPDRefundCreditsButton); }
        }

        public override void UpdateData(String propertyStr)
        {
            String[] resultValuePair;
            Boolean resultValue = false;
            // Fetched once before the loop because two keys use it: email sets IsChecked and
            // tobeEmailed sets IsEnabled.
            CheckBoxData emailLaterCheckBox = EmailLater as CheckBoxData;
            foreach (String resultValuePairStr in propertyStr.Split(this.Delimiter))
            {
                resultValuePair = resultValuePairStr.Split(this.EqualTo);

                if ((!resultValuePairStr.Equals("")) && (resultValuePair.Length == 2))
                {
                    // Zero means false and any other Int16 means true. A value that Int16.Parse
                    // rejects throws before the key is matched, skipping the rest of the pairs and
                    // the base call.
                    resultValue = (!(Int16.Parse(resultValuePair[1]) == 0));
                    CheckBoxData printLaterCheckBox;
                    ButtonData markAsButton;
                    switch (resultValuePair[0])
                    {
                        case "email":
                            if (emailLaterCheckBox != null)
                                emailLaterCheckBox.IsChecked = resultValue;
                            break;
                        case "print":
                             printLaterCheckBox = PrintLater as CheckBoxData;
                            if (printLaterCheckBox != null)
                                printLaterCheckBox.IsChecked = resultValue;

                            break;
                        case "pending":
                              // When MarkAs is missing or not a ButtonData, the inner break leaves
                              // the switch and the label is left untouched.
                              markAsButton = MarkAs as ButtonData;
                             if (markAsButton == null)
                                {
                                    break;
                                }
                            // A nonzero pending flag shows the mark-as-final label, and zero shows
                            // the mark-as-pending label.
                            if(resultValue)
                            {
                                markAsButton.Label = StringResources.LabelMarkAsFinalButton;
                            }
                            else
                            {
                                markAsButton.Label = StringResources.LabelMarkAsPendingButton;
                            }

                            break;
                        case "tobeEmailed":
                            if (emailLaterCheckBox != null)
                                emailLaterCheckBox.IsEnabled = resultValue;
                            break;

                    }
                }
            }
            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Collapses IPDRefundCredits if it is a ButtonData, then runs the base version for the
        /// shared controls.
        /// </summary>
        public override void UpdateSimpleStartPref()
        {
            ButtonData refundCredits = IPDRefundCredits as ButtonData;
            if (refundCredits != null) refundCredits.Visibility = Visibility.Collapsed;
           
            base.UpdateSimpleStartPref();
        }
        /// <summary>
        /// Only simplestart is acted on, and only when its value is nonzero. A zero value does not
        /// bring IPDRefundCredits back.
        /// </summary>
        public override void UpdatePreference(string propertyStr)
        {
            String[] resultValuePair;
            foreach (String resultValuePairStr in propertyStr.Split(this.Delimiter))
            {
                resultValuePair = resultValuePairStr.Split(this.EqualTo);

                if ((!resultValuePairStr.Equals("")) && (resultValuePair.Length == 2))
                {
                    Boolean resultValue = (!(Int16.Parse(resultValuePair[1]) == 0));
                    switch (resultValuePair[0])
                    {
                        case "simplestart":
                            if (resultValue)
                                UpdateSimpleStartPref();
                            break;

                    }
                }
            }
        }
    }
}
