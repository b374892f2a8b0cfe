namespace OLBCustomerCentralClient
{
	/// <summary>
	/// A user of the online-banking service: the credentials a request authenticates with, and the
	/// customer's details that sign-up sends.
	/// </summary>
	public class UserInfo
	{
		public string UserId { get; set; }

		public string Password { get; set; }

		public string FirstName { get; set; }

		public string LastName { get; set; }

		public string Email { get; set; }
	}
}
