namespace OLBCustomerCentralClient
{
	/// <summary>
	/// One of a financial institution's login keys (declared by ISignUp; nothing implements its use yet).
	/// </summary>
	public class InstitutionKey
	{
	}
}
