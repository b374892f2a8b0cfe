// Stand-in for the host's To-Do Center feature assembly (namespaces ToDoCenter.*): the to-do
// repository the Do-Today pane reads and the bridge (007) feeds, the entity loaders and entity-change
// events, and the requests that open and create to-dos. Only what the parts call; the add/edit
// requests are kept in order instead of opening the to-do windows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ToDoCenter.Commands;
using ToDoCenter.Model;
using ToDoCenter.ViewModel;

namespace ToDoCenter.Model
{
    public enum ToDoStatusCode { Active = 1, Done = 2, Hide = 3 }

    public class QbEntity
    {
        public int? Id { get; set; }
        public string QbEntityName { get; set; }
        public bool IsConverted { get; set; }
    }

    public class ToDoEntityType
    {
        public QbEntity CurrentQbEntity { get; set; }
    }

    public class ToDoStatus
    {
        public int? ID { get; set; }
        public string ToDoStatusName { get; set; }
    }

    public class ToDoDateTime
    {
        public DateTime ToDoFinalDueDate { get; set; }
        public DateTime ToDoDueDateName { get; set; }
    }

    public class ToDoType
    {
        public int ID { get; set; }
        public string ToDoTypeName { get; set; }
    }

    public class ToDoModel
    {
        public int? Id { get; set; }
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

        public string DbConnectionString { get; set; }

        public string CompanyFile { get; private set; }

        public event EventHandler<ExecutedToDoCommandEventArgs> ToDoItemCommandExecuted;

        public event RoutedEventHandler LoadQbInformation;

        public void PopulateQbEntities()
        {
            IsQbEntitiesInitialized = true;
        }

        public string GetHapId() => "ToDoCenter";

        /// <summary>A company file was opened: the repository asks the host for its QB information.</summary>
        public void CoFileOpened(string fileName)
        {
            CompanyFile = fileName;
            LoadQbInformation?.Invoke(this, new RoutedEventArgs());
        }

        public static void CoFileClosed()
        {
            Instance.CompanyFile = null;
            Instance.ToDos.Clear();
        }

        /// <summary>The host changed a to-do: it replaces the one with its id; a flagged one is removed.</summary>
        public void HandleEdListNotification(ToDoModel model, bool flagged)
        {
            ToDos.RemoveAll(t => t.Id == model.Id);
            if (!flagged)
                ToDos.Add(model);
        }
    }
}

namespace ToDoCenter.Commands
{
    public class ExecutedToDoCommandEventArgs : EventArgs { }
}

namespace ToDoCenter.ViewModel
{
    public class ToDoCenterViewModel
    {
        public ToDoCenterViewModel(IToDoRequest request, IntPtr parentWindow)
        {
            Request = request;
            ParentWindow = parentWindow;
        }

        public IToDoRequest Request { get; }
        public IntPtr ParentWindow { get; }
    }

    public static class ToDoCenterFactory
    {
        public static IToDoRequest GetToDoRequest() => new ToDoRequest();

        public static ToDoCenterViewModel GetToDoViewModel(IToDoRequest request, IntPtr parentWindow)
        {
            return new ToDoCenterViewModel(request, parentWindow);
        }
    }

    public interface IToDoRequest
    {
        void GetToDo(string entityType, int entityId);
        void LaunchAddToDo(ToDoCenterViewModel viewModel);
        void LaunchEditToDo(ToDoCenterViewModel viewModel, long toDoId);
        ToDoModel CreateToDo(int toDoType, int toDoPriority, string description, DateTime dueDate, string richTextDescription);
    }

    /// <summary>The add and edit to-do requests made, in order ("add", "edit ID"); new to-dos go to the repository.</summary>
    public class ToDoRequest : IToDoRequest
    {
        public List<string> Launched { get; } = new List<string>();

        /// <summary>The entity whose to-dos the window would show.</summary>
        public void GetToDo(string entityType, int entityId)
        {
            Launched.Add("entity " + entityType + " " + entityId);
        }

        public void LaunchAddToDo(ToDoCenterViewModel viewModel)
        {
            Launched.Add("add");
        }

        public void LaunchEditToDo(ToDoCenterViewModel viewModel, long toDoId)
        {
            Launched.Add("edit " + toDoId);
        }

        public ToDoModel CreateToDo(int toDoType, int toDoPriority, string description, DateTime dueDate, string richTextDescription)
        {
            var toDos = ToDoRepository.Instance.ToDos;
            var toDo = new ToDoModel
            {
                Id = toDos.Select(t => t.Id ?? 0).DefaultIfEmpty(0).Max() + 1,
                ToDoDetails = description,
                Type = new ToDoType { ID = toDoType },
                DateTime = new ToDoDateTime { ToDoDueDateName = dueDate },
                Status = new ToDoStatus { ID = (int)ToDoStatusCode.Active },
            };
            toDos.Add(toDo);
            return toDo;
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

    public class EntityLoadCommandEventArgs : EventArgs { }

    /// <summary>The QB entities of one type; loader "0" looks an entity up among every type.</summary>
    public class EntityLoader
    {
        private readonly List<QbEntity> entities = new List<QbEntity>();
        public event EventHandler<EntityLoadCommandEventArgs> EntityLoadCommand;

        public QbEntity GetEntity(int recNum) =>
            (this == EntityFactory.GetEntityLoader("0") ? EntityFactory.Loaders.SelectMany(l => l.entities) : entities)
                .FirstOrDefault(e => e.Id == recNum);

        public void AddNewEntity(QbEntity entity) => entities.Add(entity);
        public void DeleteEntity(QbEntity entity) => entities.RemoveAll(e => e.Id == entity.Id);
    }

    public static class EntityFactory
    {
        private static readonly QbEntityActionEvents Events = new QbEntityActionEvents();
        private static readonly Dictionary<string, EntityLoader> loaders = new Dictionary<string, EntityLoader>();
        internal static IEnumerable<EntityLoader> Loaders => loaders.Values;

        public static IQbEntityActionEvents GetQbEntityActionEvents()
        {
            return Events;
        }

        public static EntityLoader GetEntityLoader(string type)
        {
            lock (loaders)
            {
                if (!loaders.TryGetValue(type, out var loader))
                    loaders[type] = loader = new EntityLoader();
                return loader;
            }
        }
    }
}
