namespace LeftNavigationPane.Balances.Model
{
    /// <summary>One account's details as the host hands them to IAccountBalancesOperations.</summary>
    public class AccountDetails
    {
    }
}
