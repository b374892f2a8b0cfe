using ManagedCommon.BusienssObjects;

namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>The My Apps pane's model; the apps themselves are kept by its login state.</summary>
    public class MyApplicationsPaneModel : BusinessBase
    {
    }
}
