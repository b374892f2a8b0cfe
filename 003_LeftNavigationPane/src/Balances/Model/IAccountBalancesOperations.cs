namespace LeftNavigationPane.Balances.Model
{
    public interface IAccountBalancesOperations
    {
        /// <summary>
        /// Add account details
        /// </summary>
        /// <param name="details">Refer to AccountDetails API</param>
        void Add(AccountDetails details);

        /// <summary>
        /// Delete account details
        /// </summary>
        /// <param name="details">Refer to AccountDetails API</param>
        void Delete(AccountDetails details);

        /// <summary>
        /// Update Account Details for every change received from ADM
        /// </summary>
        /// <param name="details">Refer to AccountDetails API</param>
        void Update(AccountDetails details);

        /// <summary>
        /// Clear all details
        /// </summary>
        void ClearAll();
    }
}
