/*
 * Connects native 1099 wizard and calendar objects to managed collections, entities and view
 * models. Each native structure carries an m_pHandle field holding a GCHandle turned into a
 * pointer. The Get helpers turn that pointer back into the managed List or entity it targets, so
 * Add, Contains, Count and Clear run on real List<T> instances. Release functions go through
 * Delete and Destroy to free the GCHandle, then clear the field. Event-sink methods forward native
 * add, delete and reload calls to QB1099EntityFactory stores, and calendar methods forward to
 * CalendarViewModel.Instance, returning false when no instance exists.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using QB1099Wizard.Model;
using QB1099Wizard.DataAccess;
using QBCalendar.ViewModel;
using DocCenterUI;

    partial class Module1
    {
        #region "1099 WizardVendorCollection wrapper"

        /// <summary>
        /// Both the list and the item are resolved through their GCHandles. The collection's
        /// m_pHandle is read as a SelectVendorListRoot, and the item's wrapper from
        /// QBVendorGetWrapper is read as a SelectVendorRoot. The entity appended is therefore the
        /// managed object the item already wraps, and List.Add appends again if it is already
        /// present.
        /// </summary>
        unsafe internal static void AddSelectVendor(QBVendorCollection* h, QBVendor* pItem){GetSelectVendorList((SelectVendorListRoot*)h->m_pHandle).Add(GetSelectVendor((SelectVendorRoot*)QBVendorGetWrapper(pItem)));}
        /// <summary>
        /// List&lt;T&gt;.Contains decides the match, so matching follows the Equals of
        /// QBSelect1099VendorEntity.
        /// </summary>
        unsafe internal static bool ContainsSelectVendor(QBVendorCollection* h, QBVendor* pItem){return GetSelectVendorList((SelectVendorListRoot*)h->m_pHandle).Contains(GetSelectVendor((SelectVendorRoot*)QBVendorGetWrapper(pItem)));}
        /// <summary>
        /// Count is read from the managed list on every call, and nothing is cached on the native
        /// side.
        /// </summary>
        unsafe internal static int GetSelectVendorCount(QBVendorCollection* h) { return GetSelectVendorList((SelectVendorListRoot*)h->m_pHandle).Count;}

        #endregion

        #region "1099 WizardQB1099Vendorcollection wrapper"

        unsafe internal static void ReleaseVendor1099Collection(QB1099VendorCollection* h)
        {
            // A null handle means the collection was already released or never set, and nothing
            // happens. Clearing m_pHandle after the delete makes a second Release a no-op, so the
            // same GCHandle is not freed again.
            if (null != h->m_pHandle){DeleteVendor1099CollectionWrapper((QB1099VendorCollectionWrapper*)h->m_pHandle, 1);h->m_pHandle = (void*)0;}
        }
        /// <summary>
        /// Bit 0 of s decides whether the wrapper's own memory is deleted after its handle is
        /// freed. Release passes 1, so both steps happen. The pointer is returned whatever s holds,
        /// and after a delete it must not be dereferenced.
        /// </summary>
        unsafe internal static void *DeleteVendor1099CollectionWrapper(QB1099VendorCollectionWrapper *h, uint s)
        {
            // Destroy runs before delete because it reads the handle stored inside the wrapper.
            DestroyVendor1099CollectionWrapper(h);
            if (0 != (s & 1)){delete(h);}
            return h;
        }
        unsafe internal static void DestroyVendor1099CollectionWrapper(QB1099VendorCollectionWrapper *h)
        {
            // The wrapper pointer itself is read as a VendorListRoot, so its m_pHandle is the
            // GCHandle of the List<QBVendorEntity>. Freeing it lets the garbage collector reclaim
            // that list once nothing else refers to it.
            FreeVendorListRoot((VendorListRoot*) h);
        }
        /// <summary>
        /// Follows the same pattern as the select-vendor add, but over QBVendorEntity objects
        /// through VendorListRoot and VendorRoot.
        /// </summary>
        unsafe internal static void AddVendor1099(QB1099VendorCollection* h, QB1099Vendor* pItem)
        {GetVendorList((VendorListRoot*)h->m_pHandle).Add(GetVendor((VendorRoot*)QB1099VendorGetWrapper(pItem)));}
        unsafe internal static bool ContainsVendor1099(QB1099VendorCollection* h, QB1099Vendor* pItem) 
        {return GetVendorList((VendorListRoot*)h->m_pHandle).Contains(GetVendor((VendorRoot*)QB1099VendorGetWrapper(pItem)));}
        unsafe internal static int GetVendor1099Count(QB1099VendorCollection* h) 
        {return GetVendorList((VendorListRoot*)h->m_pHandle).Count;}

        #endregion

        #region "1099 Thresholdcollection wrapper"

        unsafe internal static void ReleaseThresholdCollection(QB1099ThresholdCollection* h)
        {
            if (null != h->m_pHandle)
            {
                // Uses the same release sequence as the vendor collection: free the threshold list
                // handle, delete the wrapper because flag 1 is passed, then clear the field.
                DeleteThresholdCollectionWrapper((QB1099ThresholdCollectionWrapper*)h->m_pHandle, 1);
                h->m_pHandle = (void*)0;
            }
        }
        unsafe internal static void *DeleteThresholdCollectionWrapper(QB1099ThresholdCollectionWrapper *h, uint s)
        {
            DestroyThresholdCollectionWrapper(h);
            if (0 != (s & 1)){delete(h);}
            return h;
        }
        unsafe internal static void DestroyThresholdCollectionWrapper(QB1099ThresholdCollectionWrapper *h)
        {
            // Frees the GCHandle of the List<QBThresholdEntity> held at the start of the wrapper.
            FreeThresholdListRoot((ThresholdListRoot*) h);
        }
        /// <summary>
        /// Resolves the threshold list and the threshold entity from their GCHandles and appends
        /// the entity. A second call with the same item adds it a second time.
        /// </summary>
        unsafe internal static void AddThreshold(QB1099ThresholdCollection* h, QB1099Threshold* pItem)
        {GetThresholdList((ThresholdListRoot*)h->m_pHandle).Add(GetThreshold((ThresholdRoot*)QB1099ThresholdGetWrapper(pItem)));}
        unsafe internal static bool ContainsThreshold(QB1099ThresholdCollection* h, QB1099Threshold* pItem) 
        {return GetThresholdList((ThresholdListRoot*)h->m_pHandle).Contains(GetThreshold((ThresholdRoot*)QB1099ThresholdGetWrapper(pItem)));}
        unsafe internal static int GetThresholdCount(QB1099ThresholdCollection* h) 
        {return GetThresholdList((ThresholdListRoot*)h->m_pHandle).Count;}

        #endregion

        #region "1099 Accountcollection wrapper"

        unsafe internal static void Release1099AccountCollection(QB1099AccountCollection* h)
        {
            if (null != h->m_pHandle)
            {
                // Releases the GCHandle of the List<QBAccountEntity> and deletes the wrapper, then
                // the caller's field is cleared.
                DeleteAccountCollectionWrapper((QB1099AccountCollectionWrapper*)h->m_pHandle, 1);
                h->m_pHandle = (void*)0;
            }
        }
        unsafe internal static void *DeleteAccountCollectionWrapper(QB1099AccountCollectionWrapper *h, uint s)
        {
            DestroyAccountCollectionWrapper(h);
            if (0 != (s & 1)){delete(h);}
            return h;
        }
        unsafe internal static void DestroyAccountCollectionWrapper(QB1099AccountCollectionWrapper *h)
        {
            FreeAccountListRoot((AccountListRoot*) h);
        }
        /// <summary>
        /// The 1099 account collection holds QBAccountEntity objects, resolved through
        /// AccountListRoot and AccountRoot.
        /// </summary>
        unsafe internal static void Add1099Account(QB1099AccountCollection* h, QB1099Account* pItem)
        {GetAccountList((AccountListRoot*)h->m_pHandle).Add(GetAccount((AccountRoot*)QB1099AccountGetWrapper(pItem)));}
        unsafe internal static bool Contains1099Account(QB1099AccountCollection* h, QB1099Account* pItem) 
        {return GetAccountList((AccountListRoot*)h->m_pHandle).Contains(GetAccount((AccountRoot*)QB1099AccountGetWrapper(pItem)));}
        unsafe internal static int Get1099AccountCount(QB1099AccountCollection* h) 
        {return GetAccountList((AccountListRoot*)h->m_pHandle).Count;}

        #endregion

        #region "1099 QBAccountCollection wrapper"

        unsafe internal static void ReleaseAccountCollection(QBAccountCollection* h)
        {
            if (null != h->m_pHandle)
            {
                // Goes through the same account wrapper delete path as the 1099 account
                // collection. Both collection kinds keep a GCHandle to a List<QBAccountEntity>
                // behind their m_pHandle.
                DeleteAccountCollectionWrapper((QB1099AccountCollectionWrapper*)h->m_pHandle, 1);
                h->m_pHandle = (void*)0;
            }
        }
        /// <summary>
        /// Takes a QB1099Account item even though the collection is a QBAccountCollection. Both
        /// kinds resolve to QBAccountEntity objects through AccountRoot.
        /// </summary>
        unsafe internal static void AddAccount(QBAccountCollection* h, QB1099Account* pItem)
        {GetAccountList((AccountListRoot*)h->m_pHandle).Add(GetAccount((AccountRoot*)QB1099AccountGetWrapper(pItem)));}
        unsafe internal static bool ContainsAccount(QBAccountCollection* h, QB1099Account* pItem) 
        {return GetAccountList((AccountListRoot*)h->m_pHandle).Contains(GetAccount((AccountRoot*)QB1099AccountGetWrapper(pItem)));}
        unsafe internal static int GetAccountCount(QBAccountCollection* h) 
        {return GetAccountList((AccountListRoot*)h->m_pHandle).Count;}
        /// <summary>
        /// Empties the managed list in place. The GCHandle stays allocated, so the collection can
        /// be refilled and still has to be released.
        /// </summary>
        unsafe internal static void ClearAccounts(QBAccountCollection* h)
        {GetAccountList((AccountListRoot*)h->m_pHandle).Clear();}

        #endregion

        #region "1099 VendorCollection Service"

        [DebuggerStepThrough]
        unsafe internal static void FreeSelectVendorListRoot(SelectVendorListRoot *h)
        {
            ((GCHandle)new IntPtr(h->m_pHandle)).Free();
            // Zeroing the field after Free stops the root from keeping a handle value that no
            // longer refers to anything.
            h->m_pHandle = (void*)0;
        }
        /// <summary>
        /// Casts the handle's Target to the list type. A Target of a different type throws
        /// InvalidCastException, and a null Target yields null.
        /// </summary>
        unsafe internal static List<QBSelect1099VendorEntity> GetSelectVendorList(SelectVendorListRoot *h) { return (List<QBSelect1099VendorEntity>)((GCHandle)new IntPtr(h->m_pHandle)).Target;}

        #endregion

        #region "1099 1099VendorCollection Service"

        [DebuggerStepThrough]
        unsafe internal static void FreeVendorListRoot(VendorListRoot *h)
        {
            ((GCHandle)new IntPtr(h->m_pHandle)).Free();
            h->m_pHandle = (void*)0;
        }
        unsafe internal static List<QBVendorEntity> GetVendorList(VendorListRoot *h) { return (List<QBVendorEntity>)((GCHandle)new IntPtr(h->m_pHandle)).Target;}
        /// <summary>
        /// The entity getters read the item root directly. Callers pass the pointer from the
        /// matching GetWrapper function, cast to the root type.
        /// </summary>
        unsafe internal static QBSelect1099VendorEntity GetSelectVendor(SelectVendorRoot *h) { return (QBSelect1099VendorEntity)((GCHandle)new IntPtr(h->m_pHandle)).Target; }
        unsafe internal static QBVendorEntity GetVendor(VendorRoot *h) { return (QBVendorEntity)((GCHandle)new IntPtr(h->m_pHandle)).Target; }

        #endregion

        #region "1099 ThresholdCollection Service"

        [DebuggerStepThrough]
        unsafe internal static void FreeThresholdListRoot(ThresholdListRoot *h)
        {
            ((GCHandle)new IntPtr(h->m_pHandle)).Free();
            h->m_pHandle = (void*)0;
        }
        unsafe internal static List<QBThresholdEntity> GetThresholdList(ThresholdListRoot *h) { return (List<QBThresholdEntity>)((GCHandle)new IntPtr(h->m_pHandle)).Target;}
        unsafe internal static QBThresholdEntity GetThreshold(ThresholdRoot *h) { return (QBThresholdEntity)((GCHandle)new IntPtr(h->m_pHandle)).Target; }
  
        #endregion

        #region "1099 AccountCollection Service"

        [DebuggerStepThrough]
        unsafe internal static void FreeAccountListRoot(AccountListRoot *h)
        {
            ((GCHandle)new IntPtr(h->m_pHandle)).Free();
            h->m_pHandle = (void*)0;
        }
        unsafe internal static List<QBAccountEntity> GetAccountList(AccountListRoot *h) { return (List<QBAccountEntity>)((GCHandle)new IntPtr(h->m_pHandle)).Target;}
        unsafe internal static QBAccountEntity GetAccount(AccountRoot *h) { return (QBAccountEntity)((GCHandle)new IntPtr(h->m_pHandle)).Target; }

        #endregion

        #region "QB1099ViewModel Service"

        /// <summary>
        /// Returns the destination unchanged; s is never read.
        /// </summary>
        unsafe internal static QB1099ViewModel* AssignViewModel(QB1099ViewModel* h, QB1099ViewModel* s){return h;}
        /// <summary>
        /// The view model holds no managed state here, so init only returns the pointer and destroy
        /// does nothing.
        /// </summary>
        unsafe internal static QB1099ViewModel* InitViewModel(QB1099ViewModel* h) { return h; }
        unsafe internal static void DestroyViewModel(QB1099ViewModel* h) { }

        unsafe internal static void RaiseDataRefreshComplete(QB1099ViewModel* h)
        {
            // Any exception from the repository or its controller is caught and discarded, so a
            // failed refresh notification never reaches the native caller.
            try
            {
                QB1099DataRepository.Instance.QBWizardController.NotifyReportDataRefresh();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region "1099 ModelEventWrapper"
        unsafe internal static void ReleaseModelEventWrapper(QB1099ModelEventWrapper* h)
        {
            // The wrapper pointer is read first, and the delete runs only when it is non-null. The
            // field is then cleared so the event root handle is not freed twice.
            QB1099ViewModelEventWrapper* wrapper = (QB1099ViewModelEventWrapper*)h->m_pHandle;
            if (null != wrapper)
            {
                DeleteViewModelEventWrapper(wrapper, 1);
                h->m_pHandle = (void*)0;
            }
        }
        unsafe internal static void *DeleteViewModelEventWrapper(QB1099ViewModelEventWrapper *h, uint s)
        {
            DestroyViewModelEventWrapper(h);
            if (0 != (s & 1)){delete(h);}
            return h;
        }
        /// <summary>
        /// The event wrapper is read as a ViewModelEventRoot, whose handle comes from
        /// InitViewModelEventRoot.
        /// </summary>
        unsafe internal static void DestroyViewModelEventWrapper(QB1099ViewModelEventWrapper *h)
        {
            FreeViewModelEventRoot((ViewModelEventRoot*) h);
        }
        #endregion

        #region "QB1099ModelEventSink Service"

        /// <summary>
        /// The view model pointer h is not used by any sink method. A null entity pointer is
        /// ignored. Otherwise the wrapper is read as a VendorRoot, and its managed entity is passed
        /// to the 1099 vendor store.
        /// </summary>
        unsafe internal static void AddNewVendor(QB1099ViewModel* h, QB1099VendorWrapper* ptrQbEntity)
        {
            if (null != ptrQbEntity)
            {
                QB1099EntityFactory.QB1099VendorEntityData.AddNewVendorEntity(GetVendor((VendorRoot*)ptrQbEntity));
            }
        }

        /// <summary>
        /// The record number is widened to long for the store's delete call. Nothing here looks it
        /// up or checks its range.
        /// </summary>
        unsafe internal static void DeleteVendor(QB1099ViewModel* h, int recNum)
        {
            QB1099EntityFactory.QB1099VendorEntityData.DeleteVendorEntity((long)recNum);
        }

        /// <summary>
        /// The QB vendor wrapper is read as a SelectVendorRoot, so the select-vendor store receives
        /// a QBSelect1099VendorEntity.
        /// </summary>
        unsafe internal static void AddNewQBVendor(QB1099ViewModel* h, QBVendorWrapper* ptrQbEntity)
        {
            if (null != ptrQbEntity)
            {
                QB1099EntityFactory.QB1099SelectVendorEntityData.AddNewQBVendorEntity(GetSelectVendor((SelectVendorRoot*)ptrQbEntity));
            }
        }

        unsafe internal static void DeleteQBVendor(QB1099ViewModel* h, int recNum)
        {
            QB1099EntityFactory.QB1099SelectVendorEntityData.DeleteQBVendorEntity((long)recNum);
        }

        /// <summary>
        /// Targets QB1099AccountEntityData. AddNewQBAccount has the same shape but targets
        /// QBAccountEntityData.
        /// </summary>
        unsafe internal static void AddNew1099Account(QB1099ViewModel* h, QB1099AccountWrapper* ptrQbEntity)
        {
            if (null != ptrQbEntity)
            {
                QB1099EntityFactory.QB1099AccountEntityData.AddNewAccountEntity(GetAccount((AccountRoot*)ptrQbEntity));
            }
        }

        unsafe internal static void Delete1099Account(QB1099ViewModel* h, int recNum)
        {
            QB1099EntityFactory.QB1099AccountEntityData.DeleteAccountEntity((long)recNum);
        }

        /// <summary>
        /// Reloads the 1099 account store only. The QB account store is reloaded separately by
        /// ReloadQBAccounts.
        /// </summary>
        unsafe internal static void Reload1099Accounts(QB1099ViewModel* h)
        {
            QB1099EntityFactory.QB1099AccountEntityData.Reload1099AccountData();
        }

        unsafe internal static void AddNewQBAccount(QB1099ViewModel* h, QB1099AccountWrapper* ptrQbEntity)
        {
            if (null != ptrQbEntity)
            {
                QB1099EntityFactory.QBAccountEntityData.AddNewAccountEntity(GetAccount((AccountRoot*)ptrQbEntity));
            }
        }

        unsafe internal static void DeleteQBAccount(QB1099ViewModel* h, int recNum)
        {
            QB1099EntityFactory.QBAccountEntityData.DeleteAccountEntity((long)recNum);
        }

        /// <summary>
        /// Calls Reload1099AccountData on QBAccountEntityData, not on the 1099 account store.
        /// </summary>
        unsafe internal static void ReloadQBAccounts(QB1099ViewModel* h)
        {
            QB1099EntityFactory.QBAccountEntityData.Reload1099AccountData();
        }

        #endregion

        #region "1099 ViewModelEventWrapper"

        [DebuggerStepThrough]
        unsafe internal static ViewModelEventRoot *InitViewModelEventRoot(ViewModelEventRoot *h)
        {
            // Allocates a normal GCHandle with a null target, so the root has a valid handle
            // before any event object is attached. SetViewModelEventTarget fills it later, and
            // FreeViewModelEventRoot releases it.
            h->m_pHandle = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToPointer();
            return h;
        }
        [DebuggerStepThrough]
        unsafe internal static void FreeViewModelEventRoot(ViewModelEventRoot *h)
        {
            ((GCHandle)new IntPtr(h->m_pHandle)).Free();
            h->m_pHandle = (void*)0;
        }
        [DebuggerStepThrough]
        unsafe internal static ViewModelEventRoot *SetViewModelEventTarget(ViewModelEventRoot *h, QB1099ViewModelEvent t)
        {
            ViewModelEventRoot * ret;
            // Reuses the existing handle and replaces its Target, so the value in m_pHandle stays
            // the same and any earlier target is dropped. InitViewModelEventRoot must run first so
            // the handle is valid.
            GCHandle handle = (GCHandle)new IntPtr(h->m_pHandle);
            handle.Target = t;ret = h; return ret;
        }
        #endregion

        #region "1099 WizardWindow Service" 

        unsafe internal static QB1099WizardWindow* AssignWizardWindow(QB1099WizardWindow* h, QB1099WizardWindow* s)
        {
            // Returns h unchanged; s is never read.
            return h;
        }

        /// <summary>
        /// mIsWizardRunning is shared state: it is set through this method and cleared by
        /// WizardWindowHook when the window is destroyed.
        /// </summary>
        static internal void SetWizardRunning(bool isRunning) { mIsWizardRunning = isRunning; }
        static internal bool IsWizardRunning() { return mIsWizardRunning; }

        /// <summary>
        /// Always returns zero and never changes handled. The activation, focus, show and key-down
        /// group asks the wizard controller to take focus, while any other message may be the
        /// registered help-id request.
        /// </summary>
        static internal IntPtr WizardWindowHook(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            switch (msg)
            {
                case 2: //WM_DESTROY
                    SetWizardRunning(false);
                    break;
                case 6:   //WM_ACTIVATE
                case 7:   //WM_SETFOCUS
                case 24:  //WM_SHOWWINDOW
                case 28:  //WM_ACTIVATEAPP
                case 34:  //WM_CHILDACTIVATE
                case 134: //WM_NCACTIVATE
                case 256: //WM_KEYDOWN
                    QB1099DataRepository.Instance.QBWizardController.SetFocus();
                    break;
                // These two are listed on their own so they never reach the default branch and its
                // registered-message check.
                case 8:   //WM_KILLFOCUS
                case 262: //WM_SYSCHAR
                    break;
                default:
                    // The registered message id is fetched once and cached, with zero meaning not
                    // yet fetched. If the fetch itself returns zero, it is retried on the next
                    // unmatched message.
                    if (m1099WindowsHapIdMessage == 0)
                    {
                        m1099WindowsHapIdMessage = Get1099WindowsHapIdMsg();
                    }
                    if (m1099WindowsHapIdMessage == msg)
                    {
                        string strHelpID = QB1099DataRepository.Instance.QBWizardController.GetHelpID();
                        // Only a non-empty help id is written. Marshal.Copy writes exactly Length
                        // UTF-16 characters to the buffer at lParam and adds no terminator. For
                        // example, a five-character id writes ten bytes, so the buffer must hold
                        // at least that many.
                        if (strHelpID != null && strHelpID.Length > 0)
                        {
                            System.Runtime.InteropServices.Marshal.Copy(strHelpID.ToCharArray(), 0, lParam, strHelpID.Length);
                        }
                    }
                    break;
            }
            return IntPtr.Zero;
        }

        #endregion

        #region "Calendar"

        #region "Service"

        /// <summary>
        /// The calendar view model holds no managed state here. The methods below use
        /// CalendarViewModel.Instance directly.
        /// </summary>
        unsafe internal static QBCalendarViewModel* InitCalendarViewModel(QBCalendarViewModel* h)
        {
            return h;
        }

        unsafe internal static void DestroyCalendarViewModel(QBCalendarViewModel* h)
        {
        }

        #endregion

        #region MyRegion

        unsafe internal static bool AddEnteredTransaction(QBCalendarViewModel* h, QBTransaction* pQBTransaction)
        {
            bool result = false;
            // Returns false when no calendar view model exists. Otherwise the transaction wrapper
            // is resolved to its managed target, and the result of AddEnteredTxn is passed back.
            if (CalendarViewModel.Instance != null)
            {
                result = (CalendarViewModel.Instance.AddEnteredTxn(TransactionRootTarget((TransactionRoot*)get_TransactionWrapper(pQBTransaction))));
            }
            return result;
            
        }
        unsafe internal static bool AddDueTransaction(QBCalendarViewModel* h, QBTransaction* pQBTransaction)
        {
            bool result = false;
            if (CalendarViewModel.Instance != null)
            {
                // Same flow as the entered transaction, with the result of AddDueTxn returned.
                result = (CalendarViewModel.Instance.AddDueTxn(TransactionRootTarget((TransactionRoot*)get_TransactionWrapper(pQBTransaction))));
            }
            return result;

        }
        unsafe internal static bool RaiseLoadCalendarDataCompleted(QBCalendarViewModel* h)
        {

            // True only reports that an instance received the event, not whether any data loaded.
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else
            {
                CalendarViewModel.Instance.RaiseLoadCalendarDataCompleted();
                return true;
            }
        }
        unsafe internal static bool RaiseLoadCalendarDataDuringNavigateCompleted(QBCalendarViewModel* h,char* month)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else
            {
                // new String(char*) reads up to the first null character, so month must be
                // null-terminated; a null pointer gives an empty string.
                CalendarViewModel.Instance.RaiseLoadCalendarDataDuringNavigateCompleted(new String(month));

                return true;

            }
        }

        unsafe internal static bool RaiseLoadCalendarDataForMonthsDuringNavigateCompleted(QBCalendarViewModel* h, char* sMonth, char* eMonth)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else
            {
                 // Both month strings follow the same null-terminated rule and are passed start
                 // first, then end.
                 CalendarViewModel.Instance.RaiseLoadCalendarDataForMonthsDuringNavigateCompleted(new String(sMonth), new String(eMonth));
                 
                 return true;

            }
        }

        /// <summary>
        /// The add, modify and delete notifications share one shape. They return false without an
        /// instance, and otherwise return true after forwarding the resolved transaction, whatever
        /// the view model does with it.
        /// </summary>
        unsafe internal static bool NotifyTransactionAdded(QBCalendarViewModel* h, QBTransaction* pQBTransaction)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else
            {
                CalendarViewModel.Instance.NotifyTransactionAdded(TransactionRootTarget((TransactionRoot*)get_TransactionWrapper(pQBTransaction)));
                return true;
            }
        }

        unsafe internal static bool NotifyTransactionModified(QBCalendarViewModel* h, QBTransaction* pQBTransaction)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else
            {
                CalendarViewModel.Instance.NotifyTransactionModified(TransactionRootTarget((TransactionRoot*)get_TransactionWrapper(pQBTransaction)));
                return true;
            }
        }

        unsafe internal static bool NotifyTransactionDeleted(QBCalendarViewModel* h, QBTransaction* pQBTransaction)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else
            {
                CalendarViewModel.Instance.NotifyTransactionDeleted(TransactionRootTarget((TransactionRoot*)get_TransactionWrapper(pQBTransaction)));
                return true;
            }
        }
        /// <summary>
        /// A missing instance and a false from SetCalenderSystemDate both return false, so the
        /// caller cannot tell them apart.
        /// </summary>
        unsafe internal static bool SetCalendarSystemDate(QBCalendarViewModel* h, char* date)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else if (CalendarViewModel.Instance.SetCalenderSystemDate(new String(date)) == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Both short values go through unchanged, and the view model's own result decides the
        /// return.
        /// </summary>
        unsafe internal static bool SetCalendarView(QBCalendarViewModel* h, short viewPref, short lastSavedView)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else if (CalendarViewModel.Instance.SetCalendarView(viewPref, lastSavedView) == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// The day count goes through unchanged; no range check happens here.
        /// </summary>
        unsafe internal static bool SetDaysInWeek(QBCalendarViewModel* h, short daysInWeek)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else if (CalendarViewModel.Instance.SetDaysinWeek(daysInWeek) == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// The panel preference and the last saved panel state go through unchanged.
        /// </summary>
        unsafe internal static bool SetPanelState(QBCalendarViewModel* h, short panelPref, short lastSavedPanelState)
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else if (CalendarViewModel.Instance.SetPanelState(panelPref, lastSavedPanelState) == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// The filter preference goes through unchanged, and false covers both a missing instance
        /// and a refused filter.
        /// </summary>
        unsafe internal static bool SetFilterSelected(QBCalendarViewModel* h, short FilterPref) 
        {
            if (CalendarViewModel.Instance == null)
            {
                return false;
            }
            else if (CalendarViewModel.Instance.SetFilterSelected(FilterPref) == false)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        #endregion

        #endregion
    }
