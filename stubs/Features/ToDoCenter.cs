// Stand-in for the host's ToDoCenter assembly (To-Do Center): the repository of the company file's
// to-dos, the entity loaders, the request that opens and creates to-dos, and their models.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace ToDoCenter.Model
{
    using ToDoCenter.Commands;

    public enum ToDoStatusCode { Active = 1, Done = 2, Hide = 3 }

    public class ToDoStatus
    {
        public int? ID { get; set; }
    }

    public class ToDoDateTime
    {
        public DateTime ToDoDueDateName { get; set; }
    }

    public class ToDoModel
    {
        public int? Id { get; set; }
        public string ToDoDetails { get; set; }
        public ToDoDateTime DateTime { get; set; }
        public ToDoStatus Status { get; set; }
    }

    public class QbEntity
    {
        public int? Id { get; set; }
        public string QbEntityName { get; set; }
        public bool IsConverted { get; set; }
    }

    public class ToDoRepository
    {
        public static ToDoRepository Instance { get; } = new ToDoRepository();
        public string DbConnectionString { get; set; }
        public string CompanyFile { get; private set; }
        public List<ToDoModel> ToDos { get; } = new List<ToDoModel>();
        public event EventHandler<ExecutedToDoCommandEventArgs> ToDoItemCommandExecuted;
        public event RoutedEventHandler LoadQbInformation;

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
    /// <summary>The To-Do window's view model (the window is not run here).</summary>
    public class ToDoCenterViewModel
    {
        public ToDoCenterViewModel(IntPtr parent) { Parent = parent; }
        public IntPtr Parent { get; }
        public int EditedToDoId { get; set; } = -1;
    }
}

namespace ToDoCenter.DataAccess
{
    using ToDoCenter.Model;
    using ToDoCenter.ViewModel;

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
        private static readonly Dictionary<string, EntityLoader> loaders = new Dictionary<string, EntityLoader>();
        internal static IEnumerable<EntityLoader> Loaders => loaders.Values;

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

    public interface IToDoRequest
    {
        void GetToDo(string entityType, int entityId);
        void LaunchEditToDo(ToDoCenterViewModel viewModel, int toDoId);
        void LaunchAddToDo(ToDoCenterViewModel viewModel);
        ToDoModel CreateToDo(int toDoType, int toDoPriority, string description, DateTime dueDate, string richTextDescription);
    }

    public static class ToDoCenterFactory
    {
        public static IToDoRequest GetToDoRequest() => new ToDoRequest();
        public static ToDoCenterViewModel GetToDoViewModel(IToDoRequest request, IntPtr parent) => new ToDoCenterViewModel(parent);
    }

    /// <summary>Works on the repository's to-dos; the To-Do window it would open is not run here.</summary>
    internal class ToDoRequest : IToDoRequest
    {
        public string EntityType { get; private set; }
        public int EntityId { get; private set; }

        public void GetToDo(string entityType, int entityId)
        {
            EntityType = entityType;
            EntityId = entityId;
        }

        public void LaunchEditToDo(ToDoCenterViewModel viewModel, int toDoId) => viewModel.EditedToDoId = toDoId;
        public void LaunchAddToDo(ToDoCenterViewModel viewModel) => viewModel.EditedToDoId = 0;

        public ToDoModel CreateToDo(int toDoType, int toDoPriority, string description, DateTime dueDate, string richTextDescription)
        {
            var toDos = ToDoRepository.Instance.ToDos;
            var toDo = new ToDoModel
            {
                Id = toDos.Select(t => t.Id ?? 0).DefaultIfEmpty(0).Max() + 1,
                ToDoDetails = description,
                DateTime = new ToDoDateTime { ToDoDueDateName = dueDate },
                Status = new ToDoStatus { ID = (int)ToDoStatusCode.Active },
            };
            toDos.Add(toDo);
            return toDo;
        }
    }
}
