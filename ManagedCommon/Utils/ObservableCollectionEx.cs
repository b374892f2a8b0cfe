using System.Collections.ObjectModel;

namespace ManagedCommon.Utils
{
    /// <summary>
    /// The program's observable collection for bound lists and trees.
    /// </summary>
    public class ObservableCollectionEx<T> : ObservableCollection<T>
    {
    }
}
