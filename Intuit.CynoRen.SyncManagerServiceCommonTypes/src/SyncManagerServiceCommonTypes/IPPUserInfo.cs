/*
 * Carries a user's profile over the sync-manager service and is filled once by the constructor;
 * only first name, last name and user name have getters, and the other fields travel only in
 * serialized form.
 */
using System.Runtime.Serialization;

namespace Intuit.CynoRen.SyncManagerServiceCommonTypes
{
    /// <summary>
    /// A signed-in user's profile; the user name is the id the user signs in with.
    /// </summary>
    [DataContract]
    public class IPPUserInfo
    {
        /// <summary>
        /// The data contract serializes these private fields, so their names are the names on the
        /// wire.
        /// </summary>
        [DataMember] private string m_guid;
        [DataMember] private bool m_isVerified;
        [DataMember] private string m_screenName;
        [DataMember] private string m_email;
        [DataMember] private string m_userName;
        [DataMember] private string m_lastName;
        [DataMember] private string m_firstName;
        [DataMember] private string m_fullName;

        /// <summary>
        /// Deserialization fills the fields without running this constructor.
        /// </summary>
        public IPPUserInfo(string guid, bool isVerified, string screenName, string email, string userName,
            string lastName, string firstName, string fullName)
        {
            m_guid = guid;
            m_isVerified = isVerified;
            m_screenName = screenName;
            m_email = email;
            m_userName = userName;
            m_lastName = lastName;
            m_firstName = firstName;
            m_fullName = fullName;
        }

        public string FirstName
        {
            get { return m_firstName; }
        }

        public string LastName
        {
            get { return m_lastName; }
        }

        public string LoginId
        {
            get { return m_userName; }
        }
    }
}
