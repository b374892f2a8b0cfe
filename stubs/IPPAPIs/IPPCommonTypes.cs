// The request, reply and error types of the sign-in service's client assembly (namespace SetUp.IPPCommonTypes),
// which is not rebuilt: what the set-up part sends to and gets from the IPPAPIsConsumer stand-in.
using System;
using Intuit.CynoRen.SyncManagerServiceCommonTypes;

namespace SetUp.IPPCommonTypes
{
    /// <summary>
    /// The service's refusal codes, by the names its replies carry in ErrorCode.
    /// </summary>
    public enum IPPErrorCodes
    {
        invalid_login = 1,
        user_already_exists,
        invalid_password,
        invalid_email,
        invalid_name,
        invalid_token
    }

    /// <summary>A request the service refused, with its code.</summary>
    public class IPPException : Exception
    {
        public readonly IPPErrorCodes errorCode;

        public IPPException(IPPErrorCodes errorCode, string message) : base(message)
        {
            this.errorCode = errorCode;
        }
    }

    /// <summary>A reply that is not one the service sends; the message is the reply.</summary>
    public class InvalidResponseException : Exception
    {
        public InvalidResponseException(string response) : base(response)
        {
        }
    }

    public class RegisterIPPAccountRequest
    {
        public string UserID { get; set; }
        public string Password { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }

    /// <summary>The tokens a sign-in or a new account gets.</summary>
    public class LoginTokens
    {
        public OAuthCredentials OAuthTokens { get; set; }
        public string OpaqueToken { get; set; }
    }

    public class CompanyRequest
    {
        public string CompanyName { get; set; }
        public bool IsSample { get; set; }
    }

    public class CompanyResponse
    {
        public string RealmId { get; set; }
    }
}
