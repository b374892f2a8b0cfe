using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Threading;
using ToDoCenter.Commands;
using ToDoCenter.DataAccess;
using ToDoCenter.Model;
using ToDoCenter.ViewModel;
using PaymentCenter.Commands;
using PaymentCenter.ViewModel;
using SetUp;
using SetUp.Commands;
using SetUp.ViewModel;
using QBStickyNotes.Commands;
using LeadCenter.Commands;
using LeadCenter.Model;
using LeadCenter.ViewModel;
using QBCalendar.Commands;
using QBCalendar.DataAccess;
using QBCalendar.ViewModel;
using DocCenterUI.Commands;
using DocCenterUI.ViewModel;
using QB1099Wizard;
using QB1099Wizard.DataAccess;
using QB1099Wizard.Model;
using ATL;
using static ATL.Atl;
using static Win32;


// *****************************************************************************
///ToDoCenter
// *****************************************************************************

/// <summary>
/// to generate the handler that receive the event from todocenter
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Standard Win32 message id sent when a window is being destroyed; BToDoWindowHook compares
    /// incoming messages against it.
    /// </summary>
    private const int WM_DESTROY = 0x0002;

    /// <summary>
    /// BCreateEventsHandler
    /// </summary>
    internal static unsafe ToDoViewModelEventsRoot* BCreateEventsHandler(ToDoViewModelEventsRoot* _return, ToDoViewModelEvents prevHandler)
    {
        ToDoViewModelEventsRoot* ret;
        // The native root keeps a GCHandle value at pointer width in its first field. Assigning
        // Target here makes the root keep prevHandler reachable in place of its previous target.
        // The same root pointer is returned.
        IntPtr handle = *(IntPtr*)_return;
        // The explicit conversion throws InvalidOperationException when the stored value is zero,
        // so the root must already hold an allocated handle before this method is called.
        GCHandle gcHandle = (GCHandle)(handle);
        gcHandle.Target = prevHandler;
        ret = _return;
        return ret;
    }
    
    /// <summary>
    /// BGetCurHandler
    /// </summary>
    internal static unsafe ToDoViewModelEvents BGetCurHandler(ToDoViewModelEventsRoot* test)
    {
       ToDoViewModelEvents ret;
       // Reads the handle value from the root's first field, where BCreateEventsHandler assigns
       // its target; the cast below yields null when the handle currently has no target.
       IntPtr handle = *(IntPtr*)test;
       GCHandle gcHandle = (GCHandle)(handle);
       ret = (ToDoViewModelEvents)(gcHandle.Target);
       return ret;
    }
    
    
    /// <summary>
    ///BGetWindowHandle
    /// </summary>
    internal static unsafe HWND__* BGetWindowHandle(ToDoCenterWindow* unnamed)
    {
        HWND__* ret;
        // The window struct's first pointer-sized field is read directly as the HWND, so callers
        // must pass a struct whose first field already holds the window handle.
        ret = *(HWND__**)unnamed;
        return ret;
    }

    /// <summary>
    ///BInitToDoWindow
    /// </summary>
    internal static unsafe ToDoCenterWindow* BInitToDoWindow(ToDoCenterWindow* unnamed)
    {
        ToDoCenterWindow* ret;
        // Writes nothing into the struct and hands back the same pointer it received.
        ret = unnamed;
        return ret;
    }

    /// <summary>
    ///BGetEntityDisplayName
    /// </summary>
    internal static unsafe sbyte* BGetEntityDisplayName(int recNum)
    {
        string disPlayText = null;
        QbEntity qbEntity = null;

        // Loader key "0" is the one queried for display names; when GetEntity returns null,
        // disPlayText stays null and the conversion below returns a null pointer.
        qbEntity = EntityFactory.GetEntityLoader("0").GetEntity(recNum);
        if (null != qbEntity)
       {
            // Example: an entity named X that has been converted yields "Converted Lead - X"; one
            // that has not yields "Lead - X".
            if (qbEntity.IsConverted)
           {
               disPlayText = "Converted Lead - " + qbEntity.QbEntityName;
           }
            else
            {
               disPlayText = "Lead - " + qbEntity.QbEntityName;
           }
        }
        // StringToHGlobalAnsi converts to the ANSI code page and copies into unmanaged memory,
        // returning a null pointer for a null string; the caller owns the buffer and must release
        // it with the matching HGlobal free, otherwise it is never reclaimed.
        return (sbyte*)Marshal.StringToHGlobalAnsi(disPlayText).ToPointer();

    }

    /// <summary>
    ///BShowToDoCenter
    /// </summary>
    internal static unsafe void BShowToDoCenter(HWND__* parent, sbyte* entityTypeId, sbyte* entityId, sbyte* todoId)
    {
        string entityType = null;
        IToDoRequest todoRequest = null;
        ToDoCenter.ViewModel.ToDoCenterViewModel pViewModel = null;
        // -1 is the id passed to GetToDo whenever entityId is null.
        int id = -1;

        if (entityId != null)
        {
            id = atoi(entityId);
        }

        entityType = new string(entityTypeId);
        todoRequest = ToDoCenterFactory.GetToDoRequest();
        todoRequest.GetToDo(entityType, id); 
        // The native parent HWND is passed on unchanged as an IntPtr.
        pViewModel = ToDoCenterFactory.GetToDoViewModel(todoRequest,   
            new IntPtr((void*)parent));

        int todoIdLocal = atoi(todoId);
        if (todoIdLocal > 0)
        {
            todoRequest.LaunchEditToDo(pViewModel, todoIdLocal);
        }
        else if (todoIdLocal == 0)
        {
            todoRequest.LaunchAddToDo(pViewModel);
        }

    }

    /// <summary>
    ///BGetIsRunning
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BGetIsRunning()
    {
       bool ret;
       ret = bIsRunning;
       return ret;
    }

    /// <summary>
    ///BSetIsRunning
    /// </summary>
    internal static void BSetIsRunning([MarshalAs(UnmanagedType.U1)]bool IsRunning)
    {
       // U1 marshalling means the native side passes a one-byte boolean.
       bIsRunning = IsRunning;       
    }

    /// <summary>
    ///BToDoWindowHook
    /// </summary>
    internal static IntPtr BToDoWindowHook(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool bHandled)
    {
        string hapId = null;

        
        // On WM_DESTROY the RPT state is saved first and the running flag cleared second, so the
        // save happens while the flag still reports the window as open.
        if (WM_DESTROY == msg)
        {
            SaveToDoWindowState();
            BSetIsRunning(false);
        }
        else
        {
            // s_getHapIdMsg is fetched lazily: 0 means not yet obtained, so the first non-destroy
            // message calls GetToDoWindowsHapIdMessage and later messages reuse the cached id.
            if (0 == s_getHapIdMsg)
                   s_getHapIdMsg = GetToDoWindowsHapIdMessage();
            
            if (s_getHapIdMsg == msg)
            {
                hapId = ToDoRepository.Instance.GetHapId();
               // Marshal.Copy writes hapId.Length UTF-16 characters, two bytes each, to lParam
               // with no terminator appended. Example: "AB12" writes 8 bytes, so the sender's
               // buffer must hold at least that many and be zero-filled beforehand if a terminated
               // string is needed.
               if (null != hapId && hapId.Length > 0)
               {
                  Marshal.Copy(hapId.ToCharArray(), 0, lParam, hapId.Length);
               }
            }
        }
      
       // Every path returns zero and bHandled is never assigned; the HAP id travels back only
       // through the buffer at lParam.
       return IntPtr.Zero;
    }

    /// <summary>
    /// SaveToDoWindowState
    /// </summary>
    internal static void SaveToDoWindowState()
    {
       // Called by BToDoWindowHook on WM_DESTROY; all saving is done by SaveToDoRPTState.
       SaveToDoRPTState();
    }

    /// <summary>
    /// BCreateToDo
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BCreateToDo(int toDoType, int toDoPriority, 
              char* Description, char* ToDoDate, char* RichTextDesc)
    {
      string todoDesc = null;
      string toDoRichTextDesc = null;
      DateTime todoDate;

      IToDoRequest todoRequest = null;
      bool ret = false;
      {
          //converts wchar to string and date to be displayed in the lists view
          todoDesc = new string(Description);
          todoDate = DateTime.Parse(new string(ToDoDate));
          // Defaulting to empty means a null RichTextDesc reaches CreateToDo as "" rather than
          // null.
          toDoRichTextDesc = string.Empty;
          //converts the wchar to string
          if (RichTextDesc != null)
          {
             toDoRichTextDesc = new string(RichTextDesc);
          }

          // A fresh request object is obtained from the factory; nothing from BShowToDoCenter's
          // request is reused here.
          todoRequest = ToDoCenterFactory.GetToDoRequest();
          
          //populates the todo item for display and saving it to the model
          if (null != todoRequest.CreateToDo(toDoType, toDoPriority, todoDesc, todoDate, toDoRichTextDesc))
          {
             // Success is judged only by CreateToDo returning a non-null object; no other check is
             // made on the created item.
             ret = true;
          }

          return ret;
      }
    }
}

/// <summary>
/// /ToDoItemCommandHandler and ToDoItemCommandHandlerWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// BFinalizeEventHandler
    /// </summary>
    internal static unsafe void BFinalizeEventHandler()
    {
       // Nulling the pointer after delete makes repeated finalize calls no-ops, and
       // BGetEventHandler then returns null.
       if(pEventHandler != null)
       {
          delete((void*)pEventHandler);
          pEventHandler = null;
       }
    }

    /// <summary>
    /// BGetEventHandler
    /// </summary>
    internal static unsafe ToDoItemCommandHandler* BGetEventHandler()
    {
        ToDoItemCommandHandler* ret;
        // Returns the shared pEventHandler: null before it is set and after BFinalizeEventHandler
        // runs.
        ret = pEventHandler;
        return ret;
    }

    /// <summary>
    /// BSetEventHandler
    /// </summary>
    internal static unsafe ToDoItemCommandHandler* BSetEventHandler(ToDoItemCommandHandler* unnamed, ToDoItemCommandHandler* pNewEventHandler)
    {
        ToDoItemCommandHandler* ret;

        ret = unnamed;
        return ret;
    }
}

/// <summary>
/// ToDoModel and ToDoModelWrapper
/// </summary>
internal unsafe partial class Module1
{
   
    /// <summary>
    /// BGetModelWrapper
    /// </summary>
    internal static unsafe ToDoModelWrapper* BGetModelWrapper(ToDoModel* unnamed)
    {
        ToDoModelWrapper* ret;
        ret = *(ToDoModelWrapper**)unnamed;
        return ret;
    }

    /// <summary>
    /// BSetModelWrapper
    /// </summary>
    internal static unsafe ToDoModel* BSetModelWrapper(ToDoModel* unnamed, ToDoModelWrapper* pItem)
  {
       ToDoModel* ret;
       *(ToDoModelWrapper**)unnamed = pItem;
       // Any wrapper pointer already held in the field is overwritten without being destroyed.
       ret = unnamed;
       return ret;
  }

    /// <summary>
    /// BFinalizeModelWrapper
    /// </summary>
    internal static unsafe void BFinalizeModelWrapper(ToDoModel* unnamed)
 {

        // A null wrapper means none was attached, so finalizing does nothing; otherwise flag 1
        // frees the handle and then deletes the wrapper memory.
        ToDoModelWrapper* itemWrapper = *(ToDoModelWrapper**)unnamed;

     if(itemWrapper !=  null)
     {
        BDestructModelWrapper(itemWrapper, 1u);
     }
 }

    /// <summary>
    /// BDestructModelWrapper
    /// </summary>
    internal static unsafe void* BDestructModelWrapper(ToDoModelWrapper* unnamed, uint __flags)
  {
       BFinalizeModelWrapper(unnamed);
       if ((__flags & 1) != 0)
       {
          delete((void*)unnamed);
       }
       return (void*)unnamed;
  }

  //Destructor for the ToDoModelWrapper class
  internal static unsafe void BFinalizeModelWrapper(ToDoModelWrapper* unnamed)
  {
     // Once the handle is freed, the managed model is no longer kept alive from native code and
     // can be collected when nothing else references it.
     BHandleDestroy(unnamed);
  }

    /// <summary>
    /// BSetToDoDetails
    /// </summary>
  internal static unsafe void BSetToDoDetails(ToDoModel* unnamed, char* value)
  {
      // new string(char*) copies the UTF-16 text up to its terminator, so the native buffer can be
      // released once this call returns.
      BGetModel(*(ToDoModelWrapper**)unnamed).ToDoDetails = new string(value); 
  }

    /// <summary>
    /// BGetToDoDetails
    /// </summary>
    internal static unsafe char* BGetToDoDetails(ToDoModel* unnamed)
  {
       char* ret;

       ret = StringToChar(BGetModel(*(ToDoModelWrapper**)unnamed).ToDoDetails);
       return ret;
  }

    /// <summary>
    /// BSetToDoId
    /// </summary>
    internal static unsafe void BSetToDoId(ToDoModel* unnamed, int id)
  {
       // BGetToDoId later reads this value back through Id.Value, so Id must be set here before
       // that getter is used.
       BGetModel(*(ToDoModelWrapper**)unnamed).Id = (id);
  }

    /// <summary>
    /// BGetToDoId
    /// </summary>
    internal static unsafe int BGetToDoId(ToDoModel* unnamed)
  {
      int ret;
      // Requires that Id was assigned, normally through BSetToDoId.
      ret = BGetModel(*(ToDoModelWrapper**)unnamed).Id.Value;
      return ret;
  }

    /// <summary>
    /// BSetToDoDueDateTime
    /// </summary>
    internal static unsafe void BSetToDoDueDateTime(ToDoModel* unnamed, char* value)
   {
      BGetModel(*(ToDoModelWrapper**)unnamed).DateTime = new ToDoDateTime();
      BGetModel(*(ToDoModelWrapper**)unnamed).DateTime.ToDoDueDateName = DateTime.Parse(new string(value));
   }

    /// <summary>
    /// BGetToDoDueDateTime
    /// </summary>
   internal static unsafe char* BGetToDoDueDateTime(ToDoModel* unnamed)
   {
       char* ret;
       // The default ToString uses the current culture, the same culture BSetToDoDueDateTime
       // parses with, so a value round-trips on one machine; sub-second parts are dropped by this
       // format.
       ret = StringToChar(BGetModel(*(ToDoModelWrapper**)unnamed).DateTime.ToDoDueDateName.ToString());
       return ret;
   }

    /// <summary>
    /// BSetToDoStatus
    /// </summary>
   internal static unsafe void BSetToDoStatus(ToDoModel* unnamed, [MarshalAs(UnmanagedType.U1)]bool isDone, [MarshalAs(UnmanagedType.U1)]bool IsHidden)
   {
       // Status is replaced on every call and isDone takes precedence over IsHidden: (true, true)
       // gives Done, (false, true) gives Hide, (false, false) gives Active.
       BGetModel(*(ToDoModelWrapper**)unnamed).Status = new ToDoStatus();
       if(isDone)
        BGetModel(*(ToDoModelWrapper**)unnamed).Status.ID = (int)ToDoStatusCode.Done;
       else if(IsHidden)
           BGetModel(*(ToDoModelWrapper**)unnamed).Status.ID = (int)ToDoStatusCode.Hide;
       else
           BGetModel(*(ToDoModelWrapper**)unnamed).Status.ID = (int)ToDoStatusCode.Active;
   }

    /// <summary>
    /// BGetToDoStatus
    /// </summary>
   internal static unsafe int BGetToDoStatus(ToDoModel* unnamed)
   {
       int ret;
       // Reads Status.ID.Value, so Status must already exist, for example from BSetToDoStatus.
       ret = BGetModel(*(ToDoModelWrapper**)unnamed).Status.ID.Value;
       return ret;
   }
    /// <summary>
    /// BConstructHandle
    /// </summary>
    internal static unsafe ToDoModelWrapper* BConstructHandle(ToDoModelWrapper* unnamed)
    {
       // Allocates a Normal handle with no target and stores its value at pointer width in the
       // wrapper's first field. Until BSetModel runs, BGetModel on this wrapper returns null.
       GCHandle handle = GCHandle.Alloc(null);
       *(IntPtr*)unnamed = GCHandle.ToIntPtr(handle);

        return unnamed;
    }

    /// <summary>
    /// BHandleDestroy
    /// </summary>
    internal static unsafe void BHandleDestroy(ToDoModelWrapper* unnamed)
    {
        // Converting a zero value to GCHandle throws InvalidOperationException, so each handle is
        // destroyed once per BConstructHandle; zeroing the field below makes a second call throw
        // instead of freeing whatever handle might later reuse that value.
        IntPtr handle = *(IntPtr*)unnamed;
        GCHandle gcHandle = (GCHandle)(handle);
        gcHandle.Free();
        *(IntPtr*)unnamed = IntPtr.Zero;
   }

    /// <summary>
    /// BSetModel
    /// </summary>
    internal static unsafe ToDoModelWrapper* BSetModel(ToDoModelWrapper* unnamed, ToDoCenter.Model.ToDoModel model)
    {
       IntPtr handle = *(IntPtr*)unnamed;
       GCHandle gcHandle = (GCHandle)(handle);
       // Assigning Target keeps the model reachable for as long as the handle lives; whatever
       // object was the previous target is no longer held by this handle.
       gcHandle.Target = model;
       return unnamed;
    }

    /// <summary>
    /// BGetModel
    /// </summary>
    internal static unsafe ToDoCenter.Model.ToDoModel BGetModel(ToDoModelWrapper* unnamed)
    {
        ToDoCenter.Model.ToDoModel model;
        IntPtr handle = *(IntPtr*)unnamed;
        GCHandle gcHandle = (GCHandle)(handle);
        model = (ToDoCenter.Model.ToDoModel)(gcHandle.Target);
        return model;
    }
}

/// <summary>
/// ToDoQbEntity and ToDoQbEntityWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// BSetModelWrapper
    /// </summary>
    internal static unsafe ToDoQbEntity* BSetModelWrapper(ToDoQbEntity* unnamed, ToDoQbEntityWrapper* pItem)
  {
       ToDoQbEntity* ret;
       *(ToDoQbEntityWrapper**)unnamed = pItem;
       ret = unnamed;
       return ret;
  }

    /// <summary>
    /// BFinalizeModelWrapper
    /// </summary>
    internal static unsafe void BFinalizeModelWrapper(ToDoQbEntity* unnamed)
 {

        ToDoQbEntityWrapper* itemWrapper = *(ToDoQbEntityWrapper**)unnamed;

     if(itemWrapper !=  null)
     {
        BDestructModelWrapper(itemWrapper, 1u);
     }
 }

    /// <summary>
    /// BDestructModelWrapper
    /// </summary>
    internal static unsafe void* BDestructModelWrapper(ToDoQbEntityWrapper* unnamed, uint __flags)
  {
       // Bit 0 of __flags decides whether the wrapper memory is deleted after its handle is freed;
       // the returned address is the same either way.
       BFinalizeModelWrapper(unnamed);
       if ((__flags & 1) != 0)
       {
          delete((void*)unnamed);
       }
       return (void*)unnamed;
  }

  //Destructor for the ToDoQbEntityWrapper class
  internal static unsafe void BFinalizeModelWrapper(ToDoQbEntityWrapper* unnamed)
  {
     // Frees the wrapper's GCHandle so the QbEntity is no longer held from native code.
     BHandleDestroy(unnamed);
  }

    /// <summary>
    /// BSetQbEntityName
    /// </summary>
  internal static unsafe void BSetQbEntityName(ToDoQbEntity* unnamed, char* value)
  {
      // The name text is copied into a managed string, so the caller keeps ownership of value.
      BGetModel(*(ToDoQbEntityWrapper**)unnamed).QbEntityName = new string(value); 
  }

    /// <summary>
    /// BGetQbEntityName
    /// </summary>
    internal static unsafe char* BGetQbEntityName(ToDoQbEntity* unnamed)
  {
       char* ret;

       ret = StringToChar(BGetModel(*(ToDoQbEntityWrapper**)unnamed).QbEntityName);
       return ret;
  }

    /// <summary>
    /// BSetQbEntityId
    /// </summary>
    internal static unsafe void BSetQbEntityId(ToDoQbEntity* unnamed, int id)
  {
       // Stored for later reads by BGetQbEntityId, which goes through Id.Value.
       BGetModel(*(ToDoQbEntityWrapper**)unnamed).Id = (id);
  }

    /// <summary>
    /// BGetQbEntityId
    /// </summary>
    internal static unsafe int BGetQbEntityId(ToDoQbEntity* unnamed)
  {
      int ret;
      // Requires that Id was assigned, normally through BSetQbEntityId.
      ret = BGetModel(*(ToDoQbEntityWrapper**)unnamed).Id.Value;
      return ret;
  }

    /// <summary>
    /// BConstructHandle
    /// </summary>
    internal static unsafe ToDoQbEntityWrapper* BConstructHandle(ToDoQbEntityWrapper* unnamed)
    {
       // Allocates an empty Normal handle and stores it in the wrapper's first field; BGetModel
       // returns null until BSetModel assigns the QbEntity.
       System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(null);
       *(IntPtr*)unnamed = GCHandle.ToIntPtr(handle);

        return unnamed;
    }

    /// <summary>
    /// BHandleDestroy
    /// </summary>
    internal static unsafe void BHandleDestroy(ToDoQbEntityWrapper* unnamed)
    {
        // Converting a zero value throws InvalidOperationException, so each handle must be
        // destroyed only once per BConstructHandle.
        IntPtr handle = *(IntPtr*)unnamed;
        GCHandle gcHandle = (GCHandle)(handle);
        gcHandle.Free();
        *(IntPtr*)unnamed = IntPtr.Zero;
   }

    /// <summary>
    /// BSetModel
    /// </summary>
    internal static unsafe ToDoQbEntityWrapper* BSetModel(ToDoQbEntityWrapper* unnamed, ToDoCenter.Model.QbEntity model)
    {
       IntPtr handle = *(IntPtr*)unnamed;
       GCHandle gcHandle = (GCHandle)(handle);
       // Replaces the handle's target; the QbEntity stays reachable until BHandleDestroy frees the
       // handle.
       gcHandle.Target = model;
       return unnamed;
    }

    /// <summary>
    /// BGetModel
    /// </summary>
    internal static unsafe QbEntity BGetModel(ToDoQbEntityWrapper* unnamed)
    {
        QbEntity model;
        IntPtr handle = *(IntPtr*)unnamed;
        GCHandle gcHandle = (GCHandle)(handle);
        // Returns null while no target is set, which makes the QbEntity accessors above throw
        // NullReferenceException.
        model = (QbEntity)(gcHandle.Target);
        return model;
    }
}

/// <summary>
/// ToDoQbEntityCollection and ToDoQbEntityCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// BFinalizeModelWrapper
    /// </summary>
    internal static unsafe void BFinalizeModelWrapper(ToDoQbEntityCollection* unnamed)
 {

     // The collection struct's first field holds its wrapper pointer; a null pointer means nothing
     // was attached and nothing is freed.
     ToDoQbEntityCollectionWrapper* itemWrapper = *(ToDoQbEntityCollectionWrapper**)unnamed;

     if(itemWrapper !=  null)
     {
        // Flag 1 frees the handle and deletes the wrapper memory in one call.
        BDestructModelCollectionWrapper(itemWrapper, 1u);        
     }
 }

    /// <summary>
    /// BDestructModelCollectionWrapper
    /// </summary>
    internal static unsafe void* BDestructModelCollectionWrapper(ToDoQbEntityCollectionWrapper* unnamed, uint __flags)
  {
       // Frees the list's handle first; bit 0 of __flags then decides whether the wrapper memory
       // is deleted.
       BFinalizeModelCollectionWrapper(unnamed);        
       if ((__flags & 1) != 0)
       {
          delete((void*)unnamed);
       }
       return (void*)unnamed;
  }

    /// <summary>
    /// BFinalizeModelCollectionWrapper
    /// </summary>
    internal static unsafe void BFinalizeModelCollectionWrapper(ToDoQbEntityCollectionWrapper* unnamed)
  {
      // Once the handle is freed, the List<QbEntity> is no longer held from native code.
      BHandleDestroy(unnamed);
  }

    /// <summary>
    /// BAddToModelCollection
    /// </summary>
    internal static unsafe void BAddToModelCollection(ToDoQbEntityCollection* unnamed, ToDoQbEntity* pItem)
  {
       // The item is resolved to its managed QbEntity through its own wrapper, so the item must
       // carry a wrapper whose handle has a target.
       ToDoQbEntityWrapper* wrapper = ToDoQbEntityGetWrapper(pItem);
       QbEntity item = BGetModel(wrapper);

       // List.Add does not reject duplicates: adding the same entity twice stores it twice. The
       // call throws NullReferenceException if BSetModel never gave the handle a list.
       BGetModel(*(ToDoQbEntityCollectionWrapper**)unnamed).Add(item);
  }

    /// <summary>
    /// BIsItemInModelCollection
    /// </summary>
   [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BIsItemInModelCollection(ToDoQbEntityCollection* unnamed, ToDoQbEntity* pItem)
  {
      bool ret;
       ToDoQbEntityWrapper* wrapper = ToDoQbEntityGetWrapper(pItem);
       QbEntity item = BGetModel(wrapper);

       // List.Contains compares with QbEntity's Equals, so the result depends on how QbEntity
       // defines equality.
       bool value = BGetModel(*(ToDoQbEntityCollectionWrapper**)unnamed).Contains(item);
       ret = value;
       return ret;
  }

    /// <summary>
    /// BHandleDestroy
    /// </summary>
    internal static unsafe void BHandleDestroy(ToDoQbEntityCollectionWrapper* unnamed)
    {
        // Must run once per BConstructHandle; converting the zero left by an earlier call throws
        // InvalidOperationException.
        IntPtr handle = *(IntPtr*)unnamed;
        GCHandle gcHandle = (GCHandle)(handle);
        gcHandle.Free();
        *(IntPtr*)unnamed = IntPtr.Zero;
   }

    /// <summary>
    /// BGetModel
    /// </summary>
    internal static unsafe System.Collections.Generic.List<QbEntity> BGetModel(ToDoQbEntityCollectionWrapper* unnamed)
    {
        System.Collections.Generic.List<QbEntity> model;
        IntPtr handle = *(IntPtr*)unnamed;
        GCHandle gcHandle = (GCHandle)(handle);
        // The cast returns null while no list has been set.
        model = (System.Collections.Generic.List<QbEntity>)(gcHandle.Target);
        return model;
    }

    /// <summary>
    /// BConstructHandle
    /// </summary>
    internal static unsafe ToDoQbEntityCollectionWrapper* BConstructHandle(ToDoQbEntityCollectionWrapper* unnamed)
    {
       // Allocates an empty Normal handle; BSetModel must assign the list before
       // BAddToModelCollection or BIsItemInModelCollection can use it.
       GCHandle handle = GCHandle.Alloc(null);
       *(IntPtr*)unnamed = GCHandle.ToIntPtr(handle);
       return unnamed;
    }

    /// <summary>
    /// BSetModel
    /// </summary>
    internal static unsafe ToDoQbEntityCollectionWrapper* BSetModel(ToDoQbEntityCollectionWrapper* unnamed, System.Collections.Generic.List<QbEntity> model)
    {
       IntPtr handle = *(IntPtr*)unnamed;
       GCHandle gcHandle = (GCHandle)(handle);
       // The handle now keeps this list instance reachable; items are added to this same instance,
       // not to a copy.
       gcHandle.Target = model;
       return unnamed;
    }
}

/// <summary>
/// PaymentItem and PaymentItemWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    ///BDestructModelWrapper
    /// </summary>
    internal static unsafe void* BDestructModelWrapper(PaymentItem* unnamed, uint __flags)
    {
       // PaymentItemDtor runs the item's own cleanup first; bit 0 of __flags then decides whether
       // the memory itself is deleted, the same convention as the other destruct methods.
       PaymentItemDtor(unnamed);
       if ((__flags & 1) != 0)
       {
          delete((void*)unnamed);
       }
       return (void*)unnamed;
    }
}

/// <summary>
/// ToDoQbEntityCollection and ToDoQbEntityCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{

   /// <summary>
   /// ConstructHandle
   /// </summary>
    internal static unsafe ToDoQbEntityCollectionWrapper* ConstructHandle(ToDoQbEntityCollectionWrapper* unnamed)
    {
       BConstructHandle(unnamed);
       return unnamed;
    }
}

/// <summary>
/// DocItem and DocItemWrapper
/// </summary>
internal unsafe partial class Module1
{  
    /// <summary>
    /// BDestructModelWrapper
    /// </summary>
    internal static unsafe void* BDestructModelWrapper(DocItem* unnamed, uint __flags)
  {
       // DisposeDocItemWrapper performs the item's cleanup before the optional delete controlled
       // by bit 0 of __flags.
       DisposeDocItemWrapper(unnamed);
       if((__flags & 1) != 0)
       {
          delete((void*)unnamed);
       }
       return (void*)unnamed;
  }
}

/// <summary>
/// QBVendorCollection and QBVendorCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// ConstructHandle
    /// </summary>
    internal static unsafe QBVendorCollectionWrapper* ConstructHandle(QBVendorCollectionWrapper* unnamed)
    {
       // Delegates to ConstructModel, which stores an empty handle in the wrapper's first field.
       ConstructModel(unnamed);
       return unnamed;
    }
}

/// <summary>
/// QB1099VendorCollection and QB1099VendorCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// ConstructHandle
    /// </summary>
   internal static unsafe QB1099VendorCollectionWrapper* ConstructHandle(QB1099VendorCollectionWrapper* unnamed)
    {
       // Delegates to the QB1099VendorCollectionWrapper overload, which allocates the empty
       // handle.
       BConstructHandle(unnamed);
       return unnamed;
    }
}

/// <summary>
/// QB1099ThresholdCollection and QB1099ThresholdCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// ConstructHandle
    /// </summary>
    internal static unsafe QB1099ThresholdCollectionWrapper* ConstructHandle(QB1099ThresholdCollectionWrapper* unnamed)
    {
       // Delegates to the QB1099ThresholdCollectionWrapper overload of BConstructHandle.
       BConstructHandle(unnamed);
       return unnamed;
    }
}

/// <summary>
/// QB1099AccountCollection and QB1099AccountCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// ConstructHandle
    /// </summary>
    internal static unsafe QB1099AccountCollectionWrapper* ConstructHandle(QB1099AccountCollectionWrapper* unnamed)
    {
       // Delegates to the QB1099AccountCollectionWrapper overload of BConstructHandle.
       BConstructHandle(unnamed);
       return unnamed;
    }
}

/// <summary>
/// QBVendorCollection and QBVendorCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// ConstructModel
    /// </summary>
    internal static unsafe QBVendorCollectionWrapper* ConstructModel(QBVendorCollectionWrapper* unnamed)
    {
       // Same layout as BConstructHandle: an empty Normal handle stored at pointer width in the
       // first field, filled later by BSetModels.
       System.Runtime.InteropServices.GCHandle handle = System.Runtime.InteropServices.GCHandle.Alloc(null);
       *(IntPtr*)unnamed = GCHandle.ToIntPtr(handle);
       return unnamed;
    }

    /// <summary>
    /// BSetModels
    /// </summary>
    internal static unsafe QBVendorCollectionWrapper* BSetModels(QBVendorCollectionWrapper* unnamed, System.Collections.Generic.List<QB1099Wizard.Model.QBSelect1099VendorEntity> model)
    {
       IntPtr handle = *(IntPtr*)unnamed;
       GCHandle gcHandle = (GCHandle)(handle);
       // The handle now holds the selection list; ConstructModel must have run first or the handle
       // conversion above throws.
       gcHandle.Target = model;
       return unnamed;
    }
}

/// <summary>
/// QB1099VendorCollection and QB1099VendorCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// BConstructHandle
    /// </summary>
    internal static unsafe QB1099VendorCollectionWrapper* BConstructHandle(QB1099VendorCollectionWrapper* unnamed)
    {
       // Empty Normal handle stored in the first field; BSetModels assigns the vendor list later.
       GCHandle handle = GCHandle.Alloc(null);
       *(IntPtr*)unnamed = GCHandle.ToIntPtr(handle);
       return unnamed;
    }

    /// <summary>
    /// BSetModels
    /// </summary>
    internal static unsafe QB1099VendorCollectionWrapper* BSetModels(QB1099VendorCollectionWrapper* unnamed, System.Collections.Generic.List<QB1099Wizard.Model.QBVendorEntity> model)
    {
       IntPtr handle = *(IntPtr*)unnamed;
       GCHandle gcHandle = (GCHandle)(handle);
       // Keeps the vendor list reachable until the wrapper's handle is freed.
       gcHandle.Target = model;
       return unnamed;
    }
}

/// <summary>
/// QB1099ThresholdCollection and QB1099ThresholdCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// BConstructHandle
    /// </summary>
    internal static unsafe QB1099ThresholdCollectionWrapper* BConstructHandle(QB1099ThresholdCollectionWrapper* unnamed)
    {
       // Empty Normal handle stored in the first field; BSetModels assigns the threshold list
       // later.
       GCHandle handle = GCHandle.Alloc(null);
       *(IntPtr*)unnamed = GCHandle.ToIntPtr(handle);
       return unnamed;
    }

    /// <summary>
    /// BSetModels
    /// </summary>
    internal static unsafe QB1099ThresholdCollectionWrapper* BSetModels(QB1099ThresholdCollectionWrapper* unnamed, System.Collections.Generic.List<QB1099Wizard.Model.QBThresholdEntity> model)
    {
       IntPtr handle = *(IntPtr*)unnamed;
       GCHandle gcHandle = (GCHandle)(handle);
       // Keeps the threshold list reachable until the wrapper's handle is freed.
       gcHandle.Target = model;
       return unnamed;
    }    
}

/// <summary>
/// QB1099AccountCollection and QB1099AccountCollectionWrapper
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// BConstructHandle
    /// </summary>
    internal static unsafe QB1099AccountCollectionWrapper* BConstructHandle(QB1099AccountCollectionWrapper* unnamed)
    {
       // Empty Normal handle stored in the first field; BSetModels assigns the account list later.
       GCHandle handle = GCHandle.Alloc(null);
       *(IntPtr*)unnamed = GCHandle.ToIntPtr(handle);
       return unnamed;
    }

    /// <summary>
    /// BSetModels
    /// </summary>
    internal static unsafe QB1099AccountCollectionWrapper* BSetModels(QB1099AccountCollectionWrapper* unnamed, System.Collections.Generic.List<QB1099Wizard.Model.QBAccountEntity> model)
    {
       IntPtr handle = *(IntPtr*)unnamed;
       GCHandle gcHandle = (GCHandle)(handle);
       // Keeps the account list reachable until the wrapper's handle is freed.
       gcHandle.Target = model;
       return unnamed;
    }
}

/// <summary>
/// BSTR
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// Win32 locale id meaning the current user's default locale; BIsEqualBSTR compares under it.
    /// </summary>
    private const uint LOCALE_USER_DEFAULT = 0x0400;
    /// <summary>
    /// The E_OUTOFMEMORY HRESULT raised when SysAllocString fails; unchecked lets the value with
    /// its high bit set fit in an int.
    /// </summary>
    private const int E_OUTOFMEMORY = unchecked((int)0x8007000E);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool BIsEqualBSTR(CComBSTR* unnamed, CComBSTR* bstrSrc)
    {
       // VarBstrCmp returns VARCMP_LT (0), VARCMP_EQ (1) or VARCMP_GT (2); flags 0 gives a
       // case-sensitive comparison, so "abc" and "ABC" compare unequal.
       return (1 == VarBstrCmp(*(char**)unnamed, *(char**)bstrSrc, LOCALE_USER_DEFAULT, 0));
    }

    internal static unsafe char* GetBSTR(CComBSTR* unnamed)
    {
       // Returns the BSTR held in the CComBSTR's first field without copying; the CComBSTR still
       // owns it, so the pointer is invalid after BDestructBSTR.
       return *(char**)unnamed;
    }

    // Destructor
    internal static unsafe void BDestructBSTR(CComBSTR* unnamed)
    {
       // SysFreeString accepts a null BSTR, so destructing a CComBSTR built from a null source
       // does nothing.
       SysFreeString(*(char**)unnamed);
    }

    internal static unsafe CComBSTR* BCreateBSrt(CComBSTR* unnamed, char* pSrc)
    {
       // A null source yields a null BSTR without allocating. Otherwise SysAllocString copies pSrc
       // up to its terminator, and a null result means the allocation failed, which is reported
       // through _AtlRaiseException with E_OUTOFMEMORY.
       if (pSrc == null)
       {
          *(char**)unnamed = null;
       }
       else
       {
          *(char**)unnamed = SysAllocString(pSrc);
          if (BstrIsNull(unnamed))
             _AtlRaiseException(E_OUTOFMEMORY);
       }

       return unnamed;
    }
}

/// <summary>
/// ViewModelEvents
/// </summary>
partial class ViewModelEvents
{
    private unsafe PaymentItem* m_pItem;

    public ViewModelEvents()
    {
        // Subscribes four handlers to the PaymentCenterViewModel singleton; the singleton's event
        // lists then reference this object and keep it alive while those subscriptions remain.
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.PaymentItemCommandExecuted += new System.EventHandler<PaymentCenter.Commands.ExecutedCommandEventArgs>(OnCommandExecuted);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.PaymentItemPropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(OnPropertyChanged);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.PaymentLoadDataExecuted += new System.Windows.RoutedEventHandler(OnLoadData);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.PaymentLoadRestDataExecuted += new System.Windows.RoutedEventHandler(OnLoadRestData);
    }
}

/// <summary>
/// SetUpTasksViewModelEvents
/// </summary>
partial class SetUpTasksViewModelEvents
{
    public SetUpTasksViewModelEvents()
    {
        // Handlers attach to the SetUpTasksWPFViewModel singleton, so the singleton must exist by
        // the time this constructor runs.
        SetUpTasksWPFViewModel.Instance.SetUpTasksWPFCommandExecuted += new System.EventHandler<SetUp.Commands.ExecutedCommandEventArgs>(OnCommandExecuted);
        SetUpTasksWPFViewModel.Instance.SetupTasksLoadDataExecuted += new System.Windows.RoutedEventHandler(OnLoadData);
        SetUpTasksWPFViewModel.Instance.SetupInitPositionExecuted += new System.Windows.RoutedEventHandler(OnSetPosition);
    }
}


/// <summary>
/// StickyNoteViewModelEvents
/// </summary>
partial class StickyNoteViewModelEvents
{
    public StickyNoteViewModelEvents()
    {
        // Handlers attach to the StickyNoteViewModel singleton for command, load and
        // initial-position events.
        QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.StickyNoteCommandExecuted += new System.EventHandler<QBStickyNotes.Commands.ExecutedCommandEventArgs>(OnCommandExecuted);
        QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.StickyNoteLoadDataExecuted += new System.Windows.RoutedEventHandler(OnLoadData);
        QBStickyNotes.ViewModel.StickyNoteViewModel.Instance.SetupInitPositionExecuted += new System.Windows.RoutedEventHandler(OnSetPosition);
    }
}

/// <summary>
/// PaymentViewModelEvents
/// </summary>
partial class PaymentViewModelEvents
{
    public PaymentViewModelEvents()
    {
        // Subscribes to the same command event as ViewModelEvents, so both objects' handlers run
        // for each payment item command.
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.PaymentItemCommandExecuted += new System.EventHandler<PaymentCenter.Commands.ExecutedCommandEventArgs>(OnCommandExecuted);
        PaymentCenter.ViewModel.PaymentCenterViewModel.Instance.PaymentLoadDataExecuted += new System.Windows.RoutedEventHandler(OnLoadData);
    }

    /// <summary>
    /// Empty body: property-change notifications received here are ignored.
    /// </summary>
    public void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
    {
    }
}

/// <summary>
/// LeadViewModelEvents
/// </summary>
partial class LeadViewModelEvents
{
    public LeadViewModelEvents()
    {
        // Lead command and convert-lead events from the LeadCenterViewModel singleton go to
        // separate handlers.
        LeadCenter.ViewModel.LeadCenterViewModel.Instance.LeadItemCommandExecuted +=
            new System.EventHandler<LeadCenter.Commands.ExecutedLeadCommandEventArgs>(OnCommandExecuted);
        LeadCenter.ViewModel.LeadCenterViewModel.Instance.ConvertLeadCommandExecuted +=
            new System.EventHandler<LeadCenter.Commands.ConvertCustomerCommandEventArgs>(OnConvertLead);
    }
}

/// <summary>
/// ToDoViewModelEvents
/// </summary>
partial class ToDoViewModelEvents : IDisposable
{
    public ToDoViewModelEvents()
    {
        // Loaders "1" and "2" share one handler, so OnEntityLoadCommandExecuted runs for load
        // commands from either loader.
        EntityFactory.GetEntityLoader("1").EntityLoadCommand +=
               new System.EventHandler<EntityLoadCommandEventArgs>(OnEntityLoadCommandExecuted);
        EntityFactory.GetEntityLoader("2").EntityLoadCommand +=
               new System.EventHandler<EntityLoadCommandEventArgs>(OnEntityLoadCommandExecuted);

        ToDoRepository.Instance.ToDoItemCommandExecuted +=
            new System.EventHandler<ExecutedToDoCommandEventArgs>(OnCommandExecuted);
        ToDoRepository.Instance.LoadQbInformation += new RoutedEventHandler(OnLoadQBInformation);
    }

    private void FinalizeHandler()
    {
        // Removing with new delegate instances works because delegate equality compares the target
        // object and method, matching the delegates added in the constructor.
        EntityFactory.GetEntityLoader("1").EntityLoadCommand -=
               new System.EventHandler<EntityLoadCommandEventArgs>(OnEntityLoadCommandExecuted);
        EntityFactory.GetEntityLoader("2").EntityLoadCommand -=
               new System.EventHandler<EntityLoadCommandEventArgs>(OnEntityLoadCommandExecuted);

        ToDoRepository.Instance.ToDoItemCommandExecuted -=
           new System.EventHandler<ExecutedToDoCommandEventArgs>(OnCommandExecuted);
        ToDoRepository.Instance.LoadQbInformation -= new RoutedEventHandler(OnLoadQBInformation);
    }

    /// <summary>
    /// IDisposable members
    /// </summary>    
    protected virtual void Dispose(bool disposing)
    {
        // Only the disposing path unsubscribes; the false path does nothing.
        if (disposing)
        {
            // get rid of managed resources
            FinalizeHandler();
        }
    }

    public void Dispose()
    {
        // Removes every subscription made in the constructor, after which the singletons no longer
        // keep this object alive.
        Dispose(true);
        // Tells the runtime that no finalization is needed once Dispose has run.
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// QBCalendarViewModelEvents
/// </summary>
partial class QBCalendarViewModelEvents
{
    public QBCalendarViewModelEvents()
    {
        // If the CalendarViewModel singleton does not exist yet, no handlers are attached and
        // nothing retries later, so this object must be created after the calendar view model.
        if (null != CalendarViewModel.Instance)
        {
            CalendarViewModel.Instance.QBTxnOpenCommandExecuted +=
                new System.EventHandler<QBCalendar.Commands.ExecutedCalendarCommandEventArgs>(OnCommandExecuted);
            CalendarViewModel.Instance.LoadCalendarDataExecuted +=
                new System.EventHandler<QBCalendar.DataAccess.FromToMonthEventArgs>(OnLoadCalendarData);
            CalendarViewModel.Instance.LoadCalendarDataForMonthDuringNavigateExecuted +=
                new System.EventHandler<QBCalendar.DataAccess.MonthEventArgs>(OnLoadCalendarDataForMonthDuringNavigate);
            CalendarViewModel.Instance.LoadCalendarDataForMonthsDuringNavigateExecuted +=
                new System.EventHandler<QBCalendar.DataAccess.FromToMonthEventArgs>(OnLoadCalendarDataForMonthsDuringNavigate);
        }
    }
}

/// <summary>
/// DocCenterViewModelEvents
/// </summary>
partial class DocCenterViewModelEvents
{
    public DocCenterViewModelEvents()
    {
        // Load and command events from the DocCenterViewModel singleton are attached here.
        DocCenterUI.ViewModel.DocCenterViewModel.Instance.DocCenterLoadDataExecuted += 
                new System.Windows.RoutedEventHandler(OnLoadData);
        DocCenterUI.ViewModel.DocCenterViewModel.Instance.DocCenterUICommandExecuted += 
                new System.EventHandler<DocCenterUI.Commands.ExecutedCommandEventArgs>(OnCommandExecuted);
        // Document item commands go to the same OnCommandExecuted handler as UI commands.
        DocCenterUI.ViewModel.DocCenterViewModel.Instance.DocItemCommandExecuted += 
                new System.EventHandler<DocCenterUI.Commands.ExecutedCommandEventArgs>(OnCommandExecuted);
    }
}

/// <summary>
/// AttachDialogViewModelEvents
/// </summary>
partial class AttachDialogViewModelEvents
{
    public AttachDialogViewModelEvents()
    {
        // Both AttachDialogViewModel singleton events are attached here; nothing in this class
        // removes them.
        DocCenterUI.ViewModel.AttachDialogViewModel.Instance.LoadDataExecuted += 
                new System.Windows.RoutedEventHandler(OnLoadData);
        DocCenterUI.ViewModel.AttachDialogViewModel.Instance.UICommandExecuted += 
                new System.EventHandler<DocCenterUI.Commands.ExecutedCommandEventArgs>(OnCommandExecuted); 
    }
}

/// <summary>
/// MiniDocCenterViewModelEvents
/// </summary>
partial class MiniDocCenterViewModelEvents
{
    public MiniDocCenterViewModelEvents()
    {
        // Same pair of subscriptions as AttachDialogViewModelEvents, on the MiniDocCenterViewModel
        // singleton.
        DocCenterUI.ViewModel.MiniDocCenterViewModel.Instance.LoadDataExecuted +=
                new System.Windows.RoutedEventHandler(OnLoadData);
        DocCenterUI.ViewModel.MiniDocCenterViewModel.Instance.UICommandExecuted +=
                new System.EventHandler<DocCenterUI.Commands.ExecutedCommandEventArgs>(OnCommandExecuted); 
    }
}

/// <summary>
/// QB1099ViewModelEvent
/// </summary>
partial class QB1099ViewModelEvent
{
    /// <summary>
    /// QB1099ViewModelEvent
    /// </summary>	
    public QB1099ViewModelEvent()
    {
        // Each of the five QB1099EntityFactory data sources gets a load and an update handler, ten
        // subscriptions in all.
        QB1099EntityFactory.QB1099SelectVendorEntityData.EntityLoadCommand +=
        new System.EventHandler<QBVendorLoadCmdArgs>(OnSelect1099VendorLoadCommandExecute);

        QB1099EntityFactory.QB1099SelectVendorEntityData.EntityUpdateCommand +=
        new System.EventHandler<QBVendorUpdateCmdArgs>(OnSelect1099VendorUpdateCommandExecute);

        QB1099EntityFactory.QB1099VendorEntityData.EntityLoadCommand +=
        new System.EventHandler<QB1099VendorLoadCmdArgs>(OnVendorLoadCommandExecute);

        QB1099EntityFactory.QB1099VendorEntityData.EntityUpdateCommand +=
        new System.EventHandler<QB1099VendorUpdateCmdArgs>(OnVendorUpdateCommandExecute);

        QB1099EntityFactory.QB1099ThresholdEntityData.EntityLoadCommand +=
        new System.EventHandler<QB1099ThresholdLoadCmdArgs>(OnThresholdLoadCommandExecute);

        QB1099EntityFactory.QB1099ThresholdEntityData.EntityUpdateCommand +=
        new System.EventHandler<QB1099ThresholdUpdateCmdArgs>(OnThresholdUpdateCommandExecute);

        QB1099EntityFactory.QB1099AccountEntityData.EntityLoadCommand +=
        new System.EventHandler<QB1099AccountLoadCmdArgs>(OnAccountLoadCommandExecute);

        QB1099EntityFactory.QB1099AccountEntityData.EntityUpdateCommand +=
        new System.EventHandler<QB1099AccountUpdateCmdArgs>(OnAccountUpdateCommandExecute);

        QB1099EntityFactory.QBAccountEntityData.EntityLoadCommand +=
        new System.EventHandler<QBAccountLoadCmdArgs>(OnAllAccountLoadCommandExecute);

        QB1099EntityFactory.QBAccountEntityData.EntityUpdateCommand +=
        new System.EventHandler<QBAccountUpdateCmdArgs>(OnAllAccountUpdateCommandExecute);
    }
}
