namespace OLBCustomerCentralClient
{
	/// <summary>
	/// A security question of a financial institution (declared by ISignUp; nothing implements its use yet).
	/// </summary>
	public class QuestionBase
	{
	}
}
