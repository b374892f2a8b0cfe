using System.Runtime.CompilerServices;

// The host reaches the internal sign-up and download classes (CCSignUp, CCDownload) directly.
[assembly: InternalsVisibleTo("Host")]
[assembly: InternalsVisibleTo("Tests")]
