using System;
using System.Text.RegularExpressions;
using LeftNavigationPane.Utils;
using ToDoCenter.Model;
using ToDoCenter.ViewModel;
using ManagedCommon.Utils;
using ManagedCommon.Utils.Tracing;
using LeftNavigationPane.LeftPaneCommon.Model;

namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    class ToDoDataModel : TreeViewItemModel
    {
        ToDoModel _todoModel;

        public ToDoDataModel(TransactionTypeModel parentRegion, ToDoModel aToDoModel)
            : base(parentRegion, false)
        {
            _todoModel = aToDoModel;
        }

        public String Title
        {
            get
            {
                return _title + Name;
            }
        }

        public void UpdateStateUsingToDo(ToDoModel aTodo)
        {
            string displayItem = string.Empty;
            if (aTodo.EntityType != null && aTodo.EntityType.CurrentQbEntity != null && !string.IsNullOrEmpty(aTodo.EntityType.CurrentQbEntity.QbEntityName))
                displayItem = aTodo.EntityType.CurrentQbEntity.QbEntityName + " : ";

            // Every run of whitespace, including tabs and line breaks, becomes one space, so
            // "Call\r\n  client" shows as "Call client" on a single tree line.
            displayItem += Regex.Replace(aTodo.ToDoDetails, @"\s+", " ");

            UniqueID = aTodo.Id.Value.ToString();
            // Due-date ticks serve as the sort key, so an earlier final due date gives a smaller
            // Index.
            Index = aTodo.DateTime.ToDoFinalDueDate.Ticks;
            Name = displayItem;
        }

        protected override void OnLaunchTransactionCommand(object parameter)
        {
            IntPtr windowHandle = AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().ParentWindowHandle;
            // A zero handle is only traced; the to-do view model is still requested with that
            // handle.
            if (windowHandle == IntPtr.Zero)
                TraceMessage.Error("OnLaunchTransactionCommand - ParentWindowHandle returned 0");
            ToDoCenterViewModel todoModelView = ToDoCenterFactory.GetToDoViewModel(AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().ToDoRequest, AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().ParentWindowHandle);
            // With no id, no edit dialog is launched, even though the view model was already
            // obtained.
            if (_todoModel.Id != null)
                AlertsAndNotificationsFactory.GetAlertsAndNotificationsPaneModel().ToDoRequest.LaunchEditToDo(todoModelView, _todoModel.Id.Value);
        }

    }

    class ToDoModelWrapper : INodeData
    {
        ToDoModel _todoModel;

        public ToDoModelWrapper(ToDoModel aTodo)
        {
            _todoModel = aTodo;
        }

        public ToDoModel GetToDoModel
        {
            get
            {
                return _todoModel;
            }
        }

        public TransactionStateType GetNodeSubTreeType()
        {
            return TransactionStateType.ToDo;
        }

        public string GetStateLevelId()
        {
            return TransactionStateType.ToDo.ToString();
        }

        public double GetSortingIndex()
        {
            return Convert.ToDouble(GetToDoModel.Type.ID);
        }

        public string GetTypeLevelId()
        {
            return GetToDoModel.Type.ToDoTypeName.ToUpper();
        }

        public string GetLeafLevelId()
        {
            return GetToDoModel.Id.Value.ToString();
        }
    }
}
