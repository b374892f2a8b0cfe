/*
 * Extends the shared ribbon view model for the general journal form with properties for its extra
 * buttons and menu items, each fetched by string-resource key on every read. UpdateData and
 * UpdatePreference both parse a semicolon-separated list of key=value pairs, treat a zero Int16 as
 * false and any other number as true, and apply the pairs in order. Both methods handle the
 * HideShowList key through one private helper that swaps the button's label and icon together,
 * while HideShowListPref and ShowExportGJE change only visibility. A nonzero simplestart pair
 * collapses a fixed set of controls, and later pairs in the same string can show them again.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using QBFormNavBar.Model;
using QBFormNavBar.ViewModel;
using QBFormNavBar.Properties;

namespace QBFormNavBar.ViewModel
{
    public class QBFormNavBarVMGENJRNL: QBFormNavBarVMBase
    {
        public QBFormNavBarVMGENJRNL(BaseRibbonControl val) : base(val) { }

        /// <summary>
        /// Like the other properties here, this returns whatever control data is registered for its
        /// key, so the casts in the update methods yield null when the key gives no object or one
        /// of another type.
        /// </summary>
        public ControlData Reverse
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyReverseButton);
            }
        }
        public ControlData HideShowList
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyHideShowListButton);
            }
        }
        public ControlData ExportGJE
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyExportGJEMenuItem);
            }
        }
        public ControlData AdJurnEntries
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyAdJurnEntriesButton);
            }
        }
        public ControlData Enteredentires
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyEntriesEnteredMenuItem);
            }
        }
        public ControlData Today
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyTodayMenuItem);
            }
        }
        public ControlData LastMonth
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyLastMonthMenuItem);
            }
        }
        public ControlData LastFiscalQuarter
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyLastFiscalQuarterMenuItem);
            }
        }
        public ControlData FiscalYearToDate
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyFiscalYeartoDateMenuItem);
            }
        }
        public ControlData AllEntries
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyAllEntriesMenuItem);
            }
        }
        public ControlData IPDJournalEntries
        {
            get
            {
                return c.getControlDataObj(StringResources.KeyIPDJournalEntriesButton);
            }
        }

        /// <summary>
        /// Only the HideShowList pair is acted on here; the base class then receives the whole
        /// unchanged string after the loop, including that pair.
        /// </summary>
        public override void UpdateData(String propertyStr)
        {
            var hideShowListBtn = HideShowList as ButtonData;
            String[] arrNameVal = propertyStr.Split(';');
            String[] arrKeyValue;
            bool m_CheckBoxVisible = false;
            
            foreach (String strKeyValue in arrNameVal)
            {
                arrKeyValue = strKeyValue.Split('=');
                if (strKeyValue.Length != 0 && arrKeyValue.Length == 2)
                {
                    // Parse throws for text that is not a 16-bit integer, which stops the loop and
                    // skips the base call.
                    m_CheckBoxVisible = (Int16.Parse(arrKeyValue[1]) == 0) ? false : true;
                    switch (arrKeyValue[0])
                    {
                        case "HideShowList":
                            UpdateHideShowListBtnLabel(m_CheckBoxVisible);
                            break;
                        default:
                            break;
                    }
                }
            }

            base.UpdateData(propertyStr);
        }

        /// <summary>
        /// Does not call the base UpdatePreference; only the four keys below are acted on, and any
        /// other key is ignored.
        /// </summary>
        public override void UpdatePreference(String propertyStr)
        {
            String[] arrNameVal = propertyStr.Split(';');
            String[] arrKeyValue;
            bool m_CheckBoxVisible = false;
            ButtonData showHideList, showExportGJE;
            
            foreach (String strKeyValue in arrNameVal)
            {
                arrKeyValue = strKeyValue.Split('=');
                if (strKeyValue.Length != 0 && arrKeyValue.Length == 2)
                {
                    m_CheckBoxVisible = (Int16.Parse(arrKeyValue[1]) == 0) ? false : true;
                    switch (arrKeyValue[0])
                    {
                        // This pair decides whether the button is shown, while the plain
                        // HideShowList pair below changes only its label and icon; the two are
                        // independent.
                        case "HideShowListPref":
                            showHideList = HideShowList as ButtonData;
                            if (showHideList == null) continue;
                            showHideList.Visibility = (m_CheckBoxVisible) 
                                ? System.Windows.Visibility.Visible 
                                : System.Windows.Visibility.Collapsed;
                            break;
                        case "HideShowList":
                            UpdateHideShowListBtnLabel(m_CheckBoxVisible);
                            break;
                        case "ShowExportGJE":
                            showExportGJE = ExportGJE as ButtonData;
                            m_CheckBoxVisible = (Int16.Parse(arrKeyValue[1]) == 0) ? false : true;
                            // A continue here skips to the next pair when the export item is
                            // absent or is not a ButtonData.
                            if (showExportGJE == null) continue;
                            showExportGJE.Visibility = (m_CheckBoxVisible)
                                ? System.Windows.Visibility.Visible
                                : System.Windows.Visibility.Collapsed;
                            break;
                        // A nonzero flag collapses nine controls; zero leaves them unchanged and
                        // restores nothing. Because pairs run in order,
                        // "simplestart=1;HideShowListPref=1" ends with the list button visible
                        // again, whereas the reverse order leaves it collapsed.
                        case "simplestart":

                            if (m_CheckBoxVisible)
                            {
                                var report = Reports as ButtonData;
                                if (report != null)
                                    report.Visibility = Visibility.Collapsed;

                                var add = New as ButtonData;
                                if (add != null)
                                    add.Visibility = Visibility.Collapsed;

                                var search = Find as ButtonData;
                                if (search != null)
                                    search.Visibility = Visibility.Collapsed;

                                // Delete is cast to MenuItemData rather than ButtonData, so it is
                                // collapsed only when its object is of that type.
                                var delete = Delete as MenuItemData;
                                if (delete != null)
                                    delete.Visibility = Visibility.Collapsed;

                                var duplicate = Duplicate as ButtonData;
                                if (duplicate != null)
                                    duplicate.Visibility = Visibility.Collapsed;

                                var reverse = Reverse as ButtonData;
                                if (reverse != null)
                                    reverse.Visibility = Visibility.Collapsed;

                                var memorize = Memorize as ButtonData;
                                if (memorize != null)
                                    memorize.Visibility = Visibility.Collapsed;

                                var hideShowList = HideShowList as ButtonData;
                                if (hideShowList != null)
                                    hideShowList.Visibility = Visibility.Collapsed;

                                var showExpGJE = ExportGJE as ButtonData;
                                if (showExpGJE != null)
                                    showExpGJE.Visibility = Visibility.Collapsed;
                            }

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by both update methods so label and icon always change together: true selects the
        /// hide label with the hide-list icon, false the show label with the show-list icon. Does
        /// nothing if the button is missing or is not a ButtonData.
        /// </summary>
        private void UpdateHideShowListBtnLabel(bool visible)
        {
            var hideShowListBtn = HideShowList as ButtonData;
            if (hideShowListBtn != null)
            {
                if (visible)
                {
                    hideShowListBtn.Label = StringResources.LabelHideShowListButton;
                    // The relative pack URI resolves the icon from the QBFormNavBar assembly's
                    // component resources, so the file must be built into that assembly under this
                    // path.
                    hideShowListBtn.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_hidelist_20.ico", UriKind.Relative);
                }
                else
                {
                    hideShowListBtn.Label = StringResources.LabelShowListButton;
                    hideShowListBtn.LargeImage = new Uri("/QBFormNavBar;component/Resources/Images/rbn_showlist_20.ico", UriKind.Relative);
                }
            }
        }
    }
}
