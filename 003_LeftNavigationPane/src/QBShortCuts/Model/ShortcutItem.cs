using System.Windows.Input;
using ManagedCommon.BusienssObjects;
using ManagedCommon.Commands;
using ManagedCommon.Utils;

namespace LeftNavigationPane.QBShortCuts.Model
{
    /// <summary>
    /// One shortcut of a pane: a title, an image and the host command its button runs.
    /// </summary>
    public class ShortcutItem : BusinessBase
    {
        private string _title;

        public ShortcutItem()
        {
            ExecuteQBCommand = new DelegateCommand<object>(OnExecuteQbCommand);
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    _title = value;
                    NotifyPropertyChanged("Title");
                }
            }
        }

        public string QbCommand { get; set; }
        public string Image { get; set; }
        public ICommand ExecuteQBCommand { get; }

        /// <summary>A shortcut without a command runs nothing.</summary>
        private void OnExecuteQbCommand(object parameter)
        {
            if (!string.IsNullOrEmpty(QbCommand))
                new ProxyToQb().ExecQBCommand(QbCommand);
        }
    }
}
