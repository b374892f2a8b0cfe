/*
 * Keeps the favorite reports list behind the reports pane and a flag telling the view whether to
 * show the empty-list banner. Add and RemoveAll change the observable collection, whose own events
 * update bound item lists. They raise an IsBannerVisible change only when the empty state may have
 * flipped.
 */
using System.Collections.ObjectModel;
using ManagedCommon.BusienssObjects;

namespace LeftNavigationPane.Reports.Model
{
     public class ReportsPaneModel : BusinessBase, IReportsPaneOperations
    {
        #region Members

        ObservableCollection<ReportItem> _favoriteReportsList;

        #endregion

        public ReportsPaneModel()
        {
            _favoriteReportsList = new ObservableCollection<ReportItem>();
        }

        public ObservableCollection<ReportItem> FavoriteReportsList
        {
            get { return _favoriteReportsList; }
            set
            {
                if (_favoriteReportsList != value)
                {
                    _favoriteReportsList = value;
                    NotifyPropertyChanged("FavoriteReportsList");
                }
            }
        }

        /// <summary>
        /// Computed from the count rather than stored: true for an empty list, false once any item
        /// exists.
        /// </summary>
        public bool IsBannerVisible
        {
            get
            {
                if (FavoriteReportsList.Count > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public void RemoveAll()
        {
            // Notified after every clear, even if the list was already empty.
            _favoriteReportsList.Clear();
            NotifyPropertyChanged("IsBannerVisible");
        }
        
        public void Add(ReportItem item)
        {
            _favoriteReportsList.Add(item);
            // On Add, only the move from 0 to 1 item changes the banner; a second or later item
            // leaves it false, so no notification is raised.
            if (_favoriteReportsList.Count == 1)
            {
                NotifyPropertyChanged("IsBannerVisible");
            }
        }

        public void ChangeConfirmed()
        {
        }

        public void ChangeCancelled()
        {
        }
    }
}
