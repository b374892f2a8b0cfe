/*
 * Builds and caches the ribbon pieces for each transaction form: a ribbon control model, a view
 * model that wraps it, and a WPF user control bound to that view model. Callers pass a form kind
 * as an int. getRibbonUserCtrl creates a fresh user control on each call. getRibbonViewModel first
 * folds several kinds onto a shared kind, then returns the one cached view model for that kind,
 * building it with getRibbonModel only on a miss. Each cached view model has its QBFormClosed
 * event wired to deleteRibbonViewModel, which drops the entry so the next request builds new
 * objects. All access goes through the lazily created Instance, whose constructor also sets the
 * thread's UI culture.
 */
namespace QBFormNavBar.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using ManagedCommon.Utils;
    using QBFormNavBar.Model;

    public class QBFormNavBarFactory
    {
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static QBFormNavBarFactory instance;
        /// <summary>
        /// One CommonControls object, created in the constructor and passed to every ribbon control
        /// that getRibbonModel builds, so all forms receive the same instance.
        /// </summary>
        private CommonControls commonControlData;
        /// <summary>
        /// Cache of view models keyed by the folded form kind, so FORM_PAYCHECK and FORM_CHECK
        /// share one entry under FORM_CHECK. getRibbonViewModel adds entries and
        /// deleteRibbonViewModel removes them; a key may hold null.
        /// </summary>
        private Dictionary<FormType, QBFormNavBarVMBase> _vmCollection = new Dictionary<FormType, QBFormNavBarVMBase>();

        /// <summary>
        /// Private, so the only way to get a factory is through Instance.
        /// </summary>
        private QBFormNavBarFactory()
        {
            this.commonControlData = new CommonControls();

            // set the locale for the control
            ProxyToQb proxyObj = new ProxyToQb();
            // The value from GetLocale picks the UI culture: 0 gives en-US, 1 gives en-CA and 2
            // gives en-GB, while any other value leaves the current culture as it is. Only the
            // current thread is changed, which is the thread that first reads Instance.
            int locale = proxyObj.GetLocale();
            switch (locale)
            {
                case 0:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                    break;
                case 1:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-CA");
                    break;
                case 2:
                    System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates the single factory on first access and returns the same object afterwards; that
        /// first access also runs the locale setup in the constructor.
        /// </summary>
        public static QBFormNavBarFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new QBFormNavBarFactory();
                }

                return instance;
            }
        }

        public QBFormNavBarVMBase getRibbonViewModel(int form)
        {
            // Example: form = (int)FORM_BILLCHECK becomes FORM_CHECK below, so the result is the
            // QBFormNavBarVMWRCHK cached under FORM_CHECK, built from a WRCHKRibbonControl on
            // first use.
            FormType currForm = (FormType)form;
            QBFormNavBarVMBase currVMObj = null;
            
            // Electronic FormType treating as Manual FormType and reusing the same view model
            switch (currForm)
            {
                case FormType.FORM_CREDITCARDREFUND:
                case FormType.FORM_BILLCCARD:
                    currForm = FormType.FORM_CREDITCARD;
                    break;
                case FormType.FORM_ITEMRECEIPT:
                case FormType.FORM_BILLREFUND:
                    currForm = FormType.FORM_BILL;
                    break;
                case FormType.FORM_BILLCHECK:
                case FormType.FORM_LIABCHECK:
                case FormType.FORM_PAYCHECK:
                case FormType.FORM_SALESTAXPMT:
                    currForm = FormType.FORM_CHECK;
                    break;
                default:
                    break;
            }

            // The view model is built with getRibbonModel(form) for the mapped key, as the
            // folded kinds have no model of their own. When no view model type matches, null is
            // stored under the key and returned on every later call for that kind.
            form = (int)currForm;
            // Only a miss builds anything; a hit, including a key that holds null, returns the
            // stored value without calling getRibbonModel.
            if (!this._vmCollection.ContainsKey(currForm))
            {
                switch (currForm)
                {
                    case FormType.FORM_INVOICE:
                        currVMObj = new QBFormNavBarVMInv(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_ESTIMATE:
                        currVMObj = new QBFormNavBarVMEst(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_SO:
                        currVMObj = new QBFormNavBarVMSO(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_PO:
                        currVMObj = new QBFormNavBarVMPO(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_APPPAY:
                        currVMObj = new QBFormNavBarVMAppPay(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_CREDITCARD:
                    case FormType.FORM_CREDITCARDREFUND:
                        currVMObj = new QBFormNavBarVMCreditCard(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_SALESRECEIPT:
                        currVMObj = new QBFormNavBarVMSalesReceipt(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_CREDMEMO:
                        currVMObj = new QBFormNavBarVMCredMemo(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_CHECK:
                        currVMObj = new QBFormNavBarVMWRCHK(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_BILL:
                        currVMObj = new QBFormNavBarVMBillStk(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_GENJRNL:
                        currVMObj = new QBFormNavBarVMGENJRNL(this.getRibbonModel(form));
                        break;
                    case FormType.FORM_GENERIC:
                        currVMObj = new QBFormNavBarVMRecvItems(this.getRibbonModel(form));
                        break;
                    default:
                        break;
                }

                if (null != currVMObj)
                {
                    // Subscribing lets the view model remove its own cache entry when its form
                    // closes, so the next request for that kind gets a new view model and a new
                    // ribbon control instead of the closed one.
                    currVMObj.QBFormClosed += deleteRibbonViewModel;
                }
                // Stored even when currVMObj is null, so the lookup below always finds the key.
                _vmCollection[currForm] = currVMObj;
            }

            return _vmCollection[currForm];
        }

        /// <summary>
        /// Returns a new ribbon control on every call, each one given the shared commonControlData;
        /// kinds not listed yield null. Callers outside getRibbonViewModel can pass
        /// FORM_ITEMRECEIPT directly and get a BillStkRibbonControl.
        /// </summary>
        public BaseRibbonControl getRibbonModel(int form)
        {
            FormType currForm = (FormType)form;
            BaseRibbonControl currCtrlData = null;

            switch (currForm)
            {
                case FormType.FORM_INVOICE:
                    currCtrlData = new InvRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_ESTIMATE:
                    currCtrlData = new EstRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_SO:
                    currCtrlData = new SORibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_PO:
                    currCtrlData = new PORibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_APPPAY:
                    currCtrlData = new AppPayRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_CREDITCARD:
                case FormType.FORM_CREDITCARDREFUND:
                    currCtrlData = new CreditCardRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_SALESRECEIPT:
                    currCtrlData = new SalesReceiptRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_CREDMEMO:
                    currCtrlData = new CredMemoRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_CHECK:
                    currCtrlData = new WRCHKRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_BILL:
                case FormType.FORM_ITEMRECEIPT:
                    currCtrlData = new BillStkRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_GENJRNL:
                    currCtrlData = new GeneralJournalRibbonControl(this.commonControlData);
                    break;
                case FormType.FORM_GENERIC:
                    currCtrlData = new RecvItemsRibbonControl(this.commonControlData);
                    break;
                default:
                    break;
            }

            return currCtrlData;
        }

        /// <summary>
        /// Returns a new user control on each call, bound to the cached view model. Two controls
        /// for the same kind therefore share one view model. Form kinds folded in getRibbonViewModel,
        /// such as FORM_PAYCHECK, get the control of the kind they are folded onto.
        /// </summary>
        public UserControl getRibbonUserCtrl(int form)
        {
            // The unfolded int is passed on to getRibbonViewModel, which does the folding itself;
            // this switch only chooses the control class.
            FormType currForm = (FormType)form;
            UserControl currCtrlData = null;

            switch (currForm)
            {
                case FormType.FORM_INVOICE:
                    currCtrlData = new QBFormNavBarUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_ESTIMATE:
                    currCtrlData = new QBFormNavBarEstimateUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_SO:
                    currCtrlData = new QBFormNavBarSalesOrderUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_PO:
                    currCtrlData = new QBFormNavBarPurchOrderUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_APPPAY:
                    currCtrlData = new QBFormNavBarAppPayUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_CREDITCARD:
                case FormType.FORM_CREDITCARDREFUND:
                case FormType.FORM_BILLCCARD:
                    currCtrlData = new QBFormNavBarCreditCardControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_SALESRECEIPT:
                    currCtrlData = new QBFormNavBarSalesReceiptUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_CREDMEMO:
                    currCtrlData = new QBFormNavBarCredMemoUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_CHECK:
                case FormType.FORM_BILLCHECK:
                case FormType.FORM_LIABCHECK:
                case FormType.FORM_PAYCHECK:
                case FormType.FORM_SALESTAXPMT:
                    currCtrlData = new QBFormNavBarWriteChecksUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_BILL:
                case FormType.FORM_ITEMRECEIPT:
                case FormType.FORM_BILLREFUND:
                    currCtrlData = new QBFormNavBarBillStkUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_GENJRNL:
                    currCtrlData = new QBFormNavBarGeneralJournalUserControl(this.getRibbonViewModel(form));
                    break;
                case FormType.FORM_GENERIC:
                    currCtrlData = new QBFormNavBarRecvItemsUserControl(this.getRibbonViewModel(form));
                    break;
                default:
                    break;
            }

            // Null for any kind not listed above. getRibbonViewModel is not called in that case,
            // so nothing is cached.
            return currCtrlData;
        }

        /// <summary>
        /// Handler for QBFormClosed. It finds the cache key from the sender's runtime type rather
        /// than from a stored form kind, so a QBFormNavBarVMWRCHK opened for a paycheck removes the
        /// FORM_CHECK entry that every check-like kind shares. A sender of any other type leaves
        /// the cache unchanged, and removing a key that is already gone does nothing.
        /// </summary>
        public void deleteRibbonViewModel(object sender, EventArgs args)
        {
            // The type tests run in order and the first match wins.
            if (sender is QBFormNavBarVMInv)
            {
                this._vmCollection.Remove(FormType.FORM_INVOICE);
            }
            else if (sender is QBFormNavBarVMEst)
            {
                this._vmCollection.Remove(FormType.FORM_ESTIMATE);
            }
            else if (sender is QBFormNavBarVMSO)
            {
                this._vmCollection.Remove(FormType.FORM_SO);
            }
            else if (sender is QBFormNavBarVMPO)
            {
                this._vmCollection.Remove(FormType.FORM_PO);
            }
            else if (sender is QBFormNavBarVMAppPay)
            {
                this._vmCollection.Remove(FormType.FORM_APPPAY);
            }
            else if (sender is QBFormNavBarVMCreditCard)
            {
                this._vmCollection.Remove(FormType.FORM_CREDITCARD);
            }
            else if (sender is QBFormNavBarVMSalesReceipt)
            {
                this._vmCollection.Remove(FormType.FORM_SALESRECEIPT);
            }
            else if (sender is QBFormNavBarVMCredMemo)
            {
                this._vmCollection.Remove(FormType.FORM_CREDMEMO);
            }
            else if (sender is QBFormNavBarVMWRCHK)
            {
                this._vmCollection.Remove(FormType.FORM_CHECK);
            }
            else if (sender is QBFormNavBarVMBillStk)
            {
                this._vmCollection.Remove(FormType.FORM_BILL);
            }
            else if (sender is QBFormNavBarVMGENJRNL)
            {
                this._vmCollection.Remove(FormType.FORM_GENJRNL);
            }
            else if (sender is QBFormNavBarVMRecvItems)
            {
                this._vmCollection.Remove(FormType.FORM_GENERIC);
            }
        }
    }
}
