// Stand-in for the host's QBHomeBase assembly: the home page view 007 keeps a reference to.
namespace QBHomeBase.View
{
    public class HomeBaseView : System.Windows.Controls.UserControl { }
}
