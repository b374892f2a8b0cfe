// Stand-in for the host's COM class NAAUTHTOOLLib.AuthInfoClass (the host's record of the company's online
// identity); only what the set-up part uses: the company's root (realm) id, kept for the process.
namespace NAAUTHTOOLLib
{
    public class AuthInfoClass
    {
        private static string s_rootId;

        public string RootID
        {
            get { return s_rootId; }
            set { s_rootId = value; }
        }
    }
}
