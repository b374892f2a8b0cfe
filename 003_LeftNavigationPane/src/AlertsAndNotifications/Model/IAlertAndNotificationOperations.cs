namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    public interface IAlertAndNotificationOperations
    {
        /// <summary>
        /// Set default date. This is used to display Due Date, TS date, Estimate end date .. depending on transaction
        /// </summary>
        /// <param name="dateToday">Date in string format DateUtils.hourDayDateMonthYear</param>
        /// <returns>true if the arguments are valid</returns>
        bool SetDateToday(string dateToday);
        /// <summary>
        /// remove all transactions remove 6 transactions type groups. all, todo,past due ...
        /// </summary>
        void RemoveAll();
        /// <summary>
        /// Add 
        /// </summary>
        /// <param name="txn"></param>
        bool Add(QBTransaction txn);
        bool Update(QBTransaction txn);
        bool Delete(QBTransaction txn);

        /// <summary>
        /// linkAction and showTabIcon are passed through as integers without any check on their
        /// range.
        /// </summary>
        void SetConflictResolutionToolInfo(string conflictMessage, string conflictToolUrl,
                                 string conflictToolText, int linkAction, int showTabIcon);
    }
}
