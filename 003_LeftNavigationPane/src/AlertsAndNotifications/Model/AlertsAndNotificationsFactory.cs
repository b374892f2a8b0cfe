namespace LeftNavigationPane.AlertsAndNotifications.Model
{
    /// <summary>
    /// The one Do-Today pane model, shared by the pane and the host's notifications.
    /// </summary>
    public class AlertsAndNotificationsFactory
    {
        private static readonly AlertsAndNotificationsPaneModel _model = new AlertsAndNotificationsPaneModel();

        public static AlertsAndNotificationsPaneModel GetAlertsAndNotificationsPaneModel()
        {
            return _model;
        }
    }
}
