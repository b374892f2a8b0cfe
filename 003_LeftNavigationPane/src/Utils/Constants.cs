namespace LeftNavigationPane.Utils
{
    public class Constants
    {
        /// <summary>The pane's usage events, as Tracking hands them to the host.</summary>
        public enum TrackingCode : ulong
        {
            LeftNav_DoTodayPaneLoaded = 1,
            LeftNav_MyApplicationsPaneLoaded = 2
        }
    }
}
