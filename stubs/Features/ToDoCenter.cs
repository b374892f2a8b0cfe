// Stand-in for the host's To-Do Center feature assembly (namespaces ToDoCenter.*): the to-do
// repository the Do-Today pane reads, its entity-change events and the add/edit to-do requests.
// Only what the parts call; the requests are kept in order instead of opening the to-do windows.
using System;
using System.Collections.Generic;
using ToDoCenter.Model;
using ToDoCenter.ViewModel;

namespace ToDoCenter.Model
{
    public class QbEntity
    {
        public long Id { get; set; }
        public string QbEntityName { get; set; }
    }

    public class ToDoEntityType
    {
        public QbEntity CurrentQbEntity { get; set; }
    }

    public class ToDoStatus
    {
        public string ToDoStatusName { get; set; }
    }

    public class ToDoDateTime
    {
        public DateTime ToDoFinalDueDate { get; set; }
    }

    public class ToDoType
    {
        public int ID { get; set; }
        public string ToDoTypeName { get; set; }
    }

    public class ToDoModel
    {
        public long? Id { get; set; }
        public string ToDoDetails { get; set; }
        public ToDoStatus Status { get; set; }
        public ToDoDateTime DateTime { get; set; }
        public ToDoEntityType EntityType { get; set; }
        public ToDoType Type { get; set; }
    }

    /// <summary>The company file's to-dos and whether the names of their entities are loaded.</summary>
    public class ToDoRepository
    {
        public static ToDoRepository Instance { get; } = new ToDoRepository();

        public List<ToDoModel> ToDos { get; } = new List<ToDoModel>();

        public bool IsQbEntitiesInitialized { get; private set; }

        public void PopulateQbEntities()
        {
            IsQbEntitiesInitialized = true;
        }
    }
}

namespace ToDoCenter.ViewModel
{
    public class ToDoCenterViewModel
    {
        public ToDoCenterViewModel(ToDoRequest request, IntPtr parentWindow)
        {
            Request = request;
            ParentWindow = parentWindow;
        }

        public ToDoRequest Request { get; }
        public IntPtr ParentWindow { get; }
    }

    public static class ToDoCenterFactory
    {
        public static ToDoCenterViewModel GetToDoViewModel(ToDoRequest request, IntPtr parentWindow)
        {
            return new ToDoCenterViewModel(request, parentWindow);
        }
    }

    /// <summary>The add and edit to-do requests made, in order ("add", "edit ID").</summary>
    public class ToDoRequest
    {
        public List<string> Launched { get; } = new List<string>();

        public void LaunchAddToDo(ToDoCenterViewModel viewModel)
        {
            Launched.Add("add");
        }

        public void LaunchEditToDo(ToDoCenterViewModel viewModel, long toDoId)
        {
            Launched.Add("edit " + toDoId);
        }
    }
}

namespace ToDoCenter.DataAccess
{
    public class QBEntityChangedArgs : EventArgs
    {
        public QbEntity QbEntity { get; set; }
    }

    public interface IQbEntityActionEvents
    {
        event EventHandler<QBEntityChangedArgs> QbEntityChanged;
    }

    /// <summary>Raises QbEntityChanged when the host reports a changed customer or vendor.</summary>
    public class QbEntityActionEvents : IQbEntityActionEvents
    {
        public event EventHandler<QBEntityChangedArgs> QbEntityChanged;

        public void RaiseQbEntityChanged(QbEntity entity)
        {
            QbEntityChanged?.Invoke(this, new QBEntityChangedArgs { QbEntity = entity });
        }
    }

    public static class EntityFactory
    {
        private static readonly QbEntityActionEvents Events = new QbEntityActionEvents();

        public static IQbEntityActionEvents GetQbEntityActionEvents()
        {
            return Events;
        }
    }
}
