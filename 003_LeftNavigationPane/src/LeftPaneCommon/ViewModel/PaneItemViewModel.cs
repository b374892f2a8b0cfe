/*
 * Base view model for an entry in the left pane. It provides change-notifying name, image, small
 * image, badge and visibility properties, and empty virtual hooks Initialize, Cleanup,
 * PaneItemSelected and RefreshPaneItem for subclasses. Each item owns one BackgroundWorker for all
 * its async work. ExecuteAsync detaches the given handler pair, attaches it again and starts the
 * worker, and ReleaseAsync only detaches the pair.
 */
using ManagedCommon.BusienssObjects;
using System;
using System.Windows;
using System.ComponentModel;
using System.Drawing;

namespace LeftNavigationPane.LeftPaneCommon.ViewModel
{
    public class PaneItemViewModel: BusinessBase
    {
        private string _itemName;
        protected BackgroundWorker bgWorker;
        
        public PaneItemViewModel()
        {
            bgWorker = new BackgroundWorker();
            // Progress reporting is turned on; cancellation support is left at its default.
            bgWorker.WorkerReportsProgress = true;
        }

        protected virtual void ExecuteAsync(DoWorkEventHandler workerFunc, RunWorkerCompletedEventHandler runWorkerCompletedFuc)
        {
            // Detaching first keeps the same pair from being attached twice when ExecuteAsync is
            // called again with the same handlers. Other handlers on the worker stay attached.
            ReleaseAsync(workerFunc, runWorkerCompletedFuc);
            bgWorker.DoWork += workerFunc;
            bgWorker.RunWorkerCompleted += runWorkerCompletedFuc;
            // BackgroundWorker throws InvalidOperationException here if it is still busy with an
            // earlier run.
            bgWorker.RunWorkerAsync();
        }

        protected virtual void ReleaseAsync(DoWorkEventHandler workerFunc, RunWorkerCompletedEventHandler runWorkerCompletedFuc)
        {
            try
            {
                // Removing a handler that is not attached does nothing, so this can be called
                // before any ExecuteAsync.
                bgWorker.DoWork -= workerFunc;
                bgWorker.RunWorkerCompleted -= runWorkerCompletedFuc;
            }
            catch (Exception)
            {
            }
        }

        public String ItemName
        {
            get { return _itemName; }
            set
            {
                if (_itemName != value)
                {
                    _itemName = value;
                    NotifyPropertyChanged("ItemName");
                }
            }
        }

        private string _itemImage;
        public String ItemImage
        {
            get { return _itemImage; }
            set
            {
                if (_itemImage != value)
                {
                    _itemImage = value;
                    NotifyPropertyChanged("ItemImage");
                }
            }
        }

        private Image _itemSmallImage;
        public Image ItemSmallImage
        {
            get { return _itemSmallImage; }
            set
            {
                if (_itemSmallImage != value)
                {
                    _itemSmallImage = value;
                    NotifyPropertyChanged("ItemSmallImage");
                }
            }
        }

        private string _itemBadgeImage;
        public string ItemBadgeImage
        {

            get { return _itemBadgeImage; }
            set
            {
                if (_itemBadgeImage != value)
                {
                    _itemBadgeImage = value;
                    NotifyPropertyChanged("ItemBadgeImage");
                }
            }
        }

        public virtual void RefreshPaneItem()
        {
        }


        /// <summary>
        /// Items start visible.
        /// </summary>
        private bool _isVisible = true;
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible != value)
                {
                    _isVisible = value;
                    NotifyPropertyChanged("IsVisible");
                }
            }
        }

        public virtual void Initialize()
        {
        }

        public virtual void Cleanup()
        {
        }

        public virtual void PaneItemSelected()
        {
        }
    }
}
