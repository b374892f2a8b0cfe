using System;
using System.Windows.Threading;
using LeftNavigationPane.MyApplications.ViewModel;

namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>What holds the current login state: the My Apps pane.</summary>
    public interface ILoginStateContext
    {
        LoginState State { get; set; }
        IntPtr ParentHwnd { get; }
        DispatcherTimer Timer { get; }
        void PerformOperation(StateOperation operation, IAMLoginState opState);
    }
}
