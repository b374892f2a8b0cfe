/*
 * Holds the bindable state of one ribbon control and turns an executed command into a call on a
 * Wpf2QBForms bridge. That state covers text, images, tooltip parts, key tip, visibility and
 * enabled flag. Each notifying setter compares before storing and raises PropertyChanged only on a
 * real change, so bound views refresh once per actual edit. The lazily built Command calls
 * ControlDataCmdHandler, which picks a bridge method from Type and passes CmdValue as the command
 * or property name. ButtonData, CheckBoxData and MenuItemData derive from it so ribbon builders
 * can store entries by kind and cast them back.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using ManagedCommon.Commands;
using System.Windows;

using QBFormNavBar.Properties;

namespace QBFormNavBar.Model
{
    public class ControlData : INotifyPropertyChanged
    {
        #region Private members
        /// <summary>
        /// Backing fields are protected, so subclasses can read them directly, but writing them
        /// directly skips PropertyChanged, which only the public setters raise.
        /// </summary>
        protected string _label;
        protected Uri _largeImage;
        protected Uri _smallImage;

        protected string _toolTipTitle;
        protected string _toolTipDescription;
        protected Uri _toolTipImage;

        protected string _toolTipFooterTitle;
        protected string _toolTipFooterDescription;
        protected Uri _toolTipFooterImage;

        /// <summary>
        /// Stays null until Command is first read; the getter creates it there.
        /// </summary>
        protected ICommand _command;
        protected ControlType _type;
        protected string _cmdValue;
        protected string _keyTip;
        private Visibility _visibility;
        private bool _isEnabled;
        /// <summary>
        /// Bridge used by the command handler; it has to be set before the command runs, since
        /// every branch of ControlDataCmdHandler calls through it.
        /// </summary>
        protected Wpf2QBForms _wpf2QBForms;
        #endregion Private members

        /// <summary>
        /// The bool backing field starts false, so IsEnabled is set here for new controls to start
        /// enabled. Object initializers run after this constructor, so a caller's Visibility =
        /// Collapsed overrides the Visible set here.
        /// </summary>
        public ControlData()
        {
            Visibility = Visibility.Visible;
            IsEnabled = true;
        }

        #region Public properties
        public string Label
        {
            get { return _label; }
            set
            {
                // string != compares by value, so assigning equal text raises no event; the same
                // change-only guard repeats in each notifying setter below.
                if (_label != value)
                {
                    _label = value;
                    OnPropertyChanged( new PropertyChangedEventArgs( "Label" ) );
                }
            }
        }

        public Uri LargeImage
        {
            get { return _largeImage; }
            set
            {
                // Uri's != operator compares the URI values, not references, so assigning a new
                // Uri with the same address raises no event.
                if (_largeImage != value)
                {
                    _largeImage = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LargeImage"));
                }
            }
        }

        public Uri SmallImage
        {
            get { return _smallImage; }
            set
            {
                if (_smallImage != value)
                {
                    _smallImage = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("SmallImage"));
                }
            }
        }
        
        public string ToolTipTitle
        {
            get { return _toolTipTitle; }
            set
            {
                if (_toolTipTitle != value)
                {
                    _toolTipTitle = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ToolTipTitle"));
                }
            }
        }

        public string ToolTipDescription
        {
            get { return _toolTipDescription; }
            set
            {
                if (_toolTipDescription != value)
                {
                    _toolTipDescription = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ToolTipDescription"));
                }
            }
        }

        public Uri ToolTipImage
        {
            get { return _toolTipImage; }
            set
            {
                if (_toolTipImage != value)
                {
                    _toolTipImage = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ToolTipImage"));
                }
            }
        }

        public string ToolTipFooterTitle
        {
            get { return _toolTipFooterTitle; }
            set
            {
                if (_toolTipFooterTitle != value)
                {
                    _toolTipFooterTitle = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ToolTipFooterTitle"));
                }
            }
        }

        public string ToolTipFooterDescription
        {
            get { return _toolTipFooterDescription; }
            set
            {
                if (_toolTipFooterDescription != value)
                {
                    _toolTipFooterDescription = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ToolTipFooterDescription"));
                }
            }
        }

        public Uri ToolTipFooterImage
        {
            get { return _toolTipFooterImage; }
            set
            {
                if (_toolTipFooterImage != value)
                {
                    _toolTipFooterImage = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("ToolTipFooterImage"));
                }
            }
        }

        /// <summary>
        /// Created on first read and cached, so every later read returns the same DelegateCommand
        /// bound to ControlDataCmdHandler. There is no setter, so a subclass changes what executing
        /// does by overriding the handler.
        /// </summary>
        public ICommand Command
        {
            get 
            {
                if (_command == null)
                    _command = new DelegateCommand<object>(ControlDataCmdHandler);

                return _command;
            }
        }

        /// <summary>
        /// Type and CmdValue raise no PropertyChanged; ControlDataCmdHandler reads both only when
        /// the command runs, so a later change still affects the next execution.
        /// </summary>
        public ControlType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string CmdValue
        {
            get { return _cmdValue; }
            set { _cmdValue = value; }
        }

        public string KeyTip
        {
            get { return _keyTip; }
            set
            {
                if (_keyTip != value)
                {
                    _keyTip = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("KeyTip"));
                }
            }
        }

        public Visibility Visibility
        {
            get { return _visibility; }
            set
            {
                if (_visibility != value)
                {
                    _visibility = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Visibility"));
                }
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsEnabled"));
                }
            }
        }

        public Wpf2QBForms Connect2Bridge
        {
            get { return _wpf2QBForms; }
            set { _wpf2QBForms = value; }
        }
        #endregion Public properties

        #region Protected members
        /// <summary>
        /// Routes an executed command to the bridge by Type, always passing CmdValue as the command
        /// or property name. Example: a ChkBox with CmdValue "PayOnlineState" executed with true
        /// calls InvokePropertyChanged("true", "PayOnlineState"). Any Type not listed, QBCmd
        /// included, falls to InvokeQBCmd. Virtual, so a subclass can route differently.
        /// </summary>
        protected virtual void ControlDataCmdHandler(object param)
        {
            switch (Type)
            {
                case ControlType.ChkBox:
                    // param must be a boxed bool carrying the checked state; the unboxing cast
                    // throws on null or any other type.
                    bool bChkBoxChecked = (bool)param;
                    // Sends the lowercase literals "true" and "false", not bool.ToString(), which
                    // would give "True" or "False".
                    string sCmdVal = (bChkBoxChecked) ? "true" : "false";
                    Connect2Bridge.InvokePropertyChanged(sCmdVal, CmdValue);
                    break;

                case ControlType.ActChk:
                    // Sends an empty value, so only the name in CmdValue tells the native side
                    // what happened.
                    Connect2Bridge.InvokePropertyChanged("", CmdValue);
                    break;

                case ControlType.MenuCmd:
                    Connect2Bridge.InvokeMenuCmd(CmdValue);
                    break;

                case ControlType.PTxnBtn:
                    Connect2Bridge.HandlePTxnBtn(CmdValue);
                    break;

                case ControlType.TxnBtn:
                    Connect2Bridge.HandleTxnBtn(CmdValue);
                    break;

                case ControlType.IPDSalesBtnCmd:
                    Connect2Bridge.HandleSalesToolBarBtn(CmdValue);
                    break;

                case ControlType.IPDPaymentBtnCmd:
                    Connect2Bridge.HandlePaymentToolBarBtn(CmdValue);
                    break;

                default:
                    Connect2Bridge.InvokeQBCmd(CmdValue);
                    break;
            }            
        }
        #endregion Protected members

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check skips raising when nothing is subscribed, as in the constructor before
        /// any binding can attach.
        /// </summary>
        protected void OnPropertyChanged( PropertyChangedEventArgs e )
        {
            if ( PropertyChanged != null )
                PropertyChanged( this, e );
        }

        #endregion
    }

    /// <summary>
    /// Adds nothing to ControlData; the separate type lets ribbon code store and cast entries as
    /// buttons.
    /// </summary>
    public class ButtonData : ControlData
    {

    }

    /// <summary>
    /// The command handler takes the checked state from its parameter, not from IsChecked, so this
    /// property only carries state for binding.
    /// </summary>
    public class CheckBoxData : ControlData
    {
        private bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsChecked"));
                }
            }
        }
    }

    /// <summary>
    /// Menu entries carry their own Header text apart from Label; IsCheckable and IsChecked hold
    /// the item's check state with the same change-only notification.
    /// </summary>
    public class MenuItemData : ControlData
    {
        private string _header;
        private bool _isChecked;
        private bool _isCheckable;

        public string Header
        {
            get { return _header; }
            set
            {
                if (_header != value)
                {
                    _header = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Header"));
                }
            }
        }

        public bool IsChecked
        {
            get { return _isChecked; }
            set
            {
                if (_isChecked != value)
                {
                    _isChecked = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsChecked"));
                }
            }
        }

        public bool IsCheckable
        {
            get { return _isCheckable; }
            set
            {
                if (_isCheckable != value)
                {
                    _isCheckable = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("IsCheckable"));
                }
            }
        }
    }
}
