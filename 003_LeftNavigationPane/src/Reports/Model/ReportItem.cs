/*
 * Holds one report entry for the reports pane and runs it when its command fires. Property setters
 * raise change notifications through BusinessBase so bound views refresh. The ExecuteQBCommand
 * command, built in the constructor, calls OnExecuteQbCommand, which turns the category flags into
 * a numeric argument and hands it, together with ReportId, to ProxyToQb.DisplayQBReport. All flags
 * start false, so an item whose flags are never set is displayed with argument 0.
 */
using System.Windows.Input;
using System;
using ManagedCommon.Commands;
using System.Windows.Controls;
using ManagedCommon.BusienssObjects;
using ManagedCommon.Utils;

namespace LeftNavigationPane.Reports.Model
{
    public class ReportItem : BusinessBase
    {
        /// <summary>
        /// Each item creates its own proxy in the constructor, and the command handler depends on
        /// it being set.
        /// </summary>
        ProxyToQb proxyToQb = null;

        #region Members

        private String _title = null;
        private String _tooltip = null;
        private String  _reportId = null;
        private bool _isStandard;
        private bool _isMemorized;
        private bool _isIndustry;
        private ICommand _executeQBCommand = null;
        #endregion

        public ReportItem()
        {
            // Created once per item; DelegateCommand<object> forwards the command parameter to
            // OnExecuteQbCommand, which ignores it.
            _executeQBCommand = new DelegateCommand<object>(OnExecuteQbCommand);
            proxyToQb = new ProxyToQb();
            _isStandard = false;
            _isMemorized = false;
            _isIndustry = false;
        }

        #region Properties

        public String Title
        {
            get { return _title; }
            set
            {
                // Notifies only on a real change, so assigning the same title twice raises no
                // event.
                if (_title != value)
                {
                    _title = value;
                    NotifyPropertyChanged("Title");
                }
            }
        }
        public string Tooltip
        {
            get { return Title; }
            set
            {
                if (_tooltip != value)
                {
                    _tooltip = value;
                    NotifyPropertyChanged("Tooltip");
                }
            }
        }
        /// <summary>
        /// Unlike Title, this setter and the flag setters below notify on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public string ReportId
        {
            get { return _reportId; }
            set
            {
                _reportId = value;
                NotifyPropertyChanged("ReportId");
            }
        }
        public bool IsStandard
        {
            get { return _isStandard; }
            set
            {
                _isStandard = value;
                NotifyPropertyChanged("IsStandard");
            }
        }
        public bool IsMemorized
        {
            get { return _isMemorized; }
            set
            {
                _isMemorized = value;
                NotifyPropertyChanged("IsMemorized");
            }
        }
        public bool IsIndustry
        {
            get { return _isIndustry; }
            set
            {
                _isIndustry = value;
                NotifyPropertyChanged("IsIndustry");
            }
        }
        public ICommand ExecuteQBCommand
        {
            get { return _executeQBCommand; }
        }
        #endregion

        #region Events

        private void OnExecuteQbCommand(object data)
        {
            // Standard or industry items pass 1, and every other combination, memorized or no flag
            // at all, passes 0. For example IsStandard = true with IsMemorized = true yields 1,
            // because the first branch wins.
            int report = 0;
            if (IsStandard || IsIndustry )
            {
                report = 1;
            }
            else if (IsMemorized)
            {
                report = 0;
            }
            // ReportId is passed as set, which is null if it was never assigned.
            proxyToQb.DisplayQBReport(ReportId, report);
        }
        #endregion

    }
}
