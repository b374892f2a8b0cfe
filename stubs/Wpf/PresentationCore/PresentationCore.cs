// Stands in, under Mono only, for WPF's PresentationCore (not in Mono): the one type of it that the
// parts' non-visual logic loads (System.Windows.Visibility). Same name, version and public key as the
// real one (public key only: Mono does not check signatures), so the parts' references bind to it.
using System.Reflection;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Windows
{
    public enum Visibility : byte
    {
        Visible = 0,
        Hidden = 1,
        Collapsed = 2,
    }
}
