namespace LeftNavigationPane.MyApplications.Model
{
    /// <summary>An action run once the pane is in the sign-in state it needs.</summary>
    public delegate void StateOperation();
}
