/*
 * Base node for the pane's tree views. It holds name, count, sort index, unique id, selection and
 * expansion state, and a launch command routed to the overridable OnLaunchTransactionCommand. A
 * node created for lazy loading starts with one shared placeholder child, so the tree shows an
 * expander; the first expansion removes it and calls LoadChildren. Expanding a node also expands
 * each ancestor up the parent chain. Changes to Name and Count also raise notifications for Title,
 * which is built from them.
 */
using System;
using System.Windows.Input;
using ManagedCommon.BusienssObjects;

using ManagedCommon.Utils;
using ManagedCommon.Commands;

namespace LeftNavigationPane.LeftPaneCommon.Model
{
    /// <summary>
    /// Model object used to back a bubbling TreeView
    /// </summary>
    public class TreeViewItemModel : BusinessBase
    {
        private readonly ObservableCollectionEx<TreeViewItemModel> _children;
        private readonly TreeViewItemModel _parent;

        /// <summary>
        /// One placeholder shared by every lazy node and built with the private constructor.
        /// HasDummyChild checks for this exact instance.
        /// </summary>
        private static readonly TreeViewItemModel DummyChild = new TreeViewItemModel();

        private bool _isExpanded;
        private bool _isSelected;
        private double _index;
        protected int _count;
        private string _uniqueID = string.Empty;
        private ICommand _lauchTransactionCommand;

        public double Index
        {
            get
            {
                return _index;
            }

            set
            {
                _index = value;
            }
        }

        public string UniqueID
        {
            get
            {
                return _uniqueID;
            }

            set
            {
                _uniqueID = value;
            }
        }

        protected static string PresentCount(int count)
        {
            string presentedCount = string.Empty;
            // A negative count shows nothing, while zero and above show " (n)"; for example, 3
            // gives " (3)" and -1 gives "".
            if (count >= 0)
            {
                presentedCount = " (" + count + ")";
            }
            return presentedCount;
        }

        protected string _title = string.Empty;
        public String Title
        {
            get
            {
                // For example, an empty _title, Name "Invoices" and _count 2 give "Invoices (2)".
                return _title + Name + PresentCount(_count);
            }
        }

        string _name = string.Empty;

        public String Name
        {
            get { return _name; }
            set
            {
                // Tooltip has no field of its own and just returns Name, so its notification is
                // raised here.
                if (_name != value)
                {
                    _name = value;
                    NotifyPropertyChanged("Name");
                    NotifyPropertyChanged("Title");
                    NotifyPropertyChanged("Tooltip");
                }
            }
        }

        public int Count
        {
            get { return _count; }
            set
            {
                if (_count != value)
                {
                    _count = value;
                    NotifyPropertyChanged("Count");
                    NotifyPropertyChanged("Title");
                }
            }
        }

        protected TreeViewItemModel(TreeViewItemModel parent, bool lazyLoadChildren)
        {
            _parent = parent;
            _children = new ObservableCollectionEx<TreeViewItemModel>();
            // The command calls the virtual OnLaunchTransactionCommand, so a subclass override
            // runs when the command executes.
            _lauchTransactionCommand = new DelegateCommand<object>(OnLaunchTransactionCommand);

            if (lazyLoadChildren)
            {
                _children.Add(DummyChild);
            }
        }

        public string Tooltip
        {
            get { return Name; }
        }

        private TreeViewItemModel()
        {
        }

        public ObservableCollectionEx<TreeViewItemModel> Children
        {
            get { return _children; }
        }

        public bool HasDummyChild
        {
            get
            {
                // True only while the placeholder is the only child; once a second child is
                // present, this returns false.
                return _children.Count == 1 && _children[0] == DummyChild;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }
            set
            {
                if (value != _isExpanded)
                {
                    _isExpanded = value;
                    this.NotifyPropertyChanged("IsExpanded");
                }

                // Expand all the way up to the root.
                if (_isExpanded && _parent != null)
                    _parent.IsExpanded = true;

                // Lazy load the child items, if necessary.
                if (HasDummyChild)
                {
                    // The check below does not depend on the new value, so setting IsExpanded to
                    // false on an unloaded lazy node also removes the placeholder and loads the
                    // children.
                    Children.Remove(DummyChild);
                    LoadChildren();
                }
            }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                if (value != _isSelected)
                {
                    _isSelected = value;
                    this.NotifyPropertyChanged("IsSelected");
                }
            }
        }

        /// <summary>
        /// The base version adds nothing, so a lazy node without an override ends up with no
        /// children after its first expansion.
        /// </summary>
        protected virtual void LoadChildren()
        {
            //
            // Subclasses can override this function to provide lazy-loading behavior.
            //
        }

        public TreeViewItemModel Parent
        {
            get { return _parent; }
        }

        public ICommand LauchTransactionCommand
        {
            get { return _lauchTransactionCommand; }
            // Replacing the command raises a notification, while Index and UniqueID are set
            // without one.
            set
            {
                _lauchTransactionCommand = value;
                NotifyPropertyChanged("LauchTransactionCommand");
            }
        }

        protected virtual void OnLaunchTransactionCommand(object parameter)
        {
        }

    }
}
