namespace OLBCustomerCentralClient
{
	/// <summary>
	/// The client call that failed, as CustomerCentralException.CallErrorCode names it.
	/// </summary>
	public enum APIErrorCode
	{
		None,
		SetupCustomer,
		RefreshAccount,
		GetAllTransactions,
	}
}
