// Stand-in for the host's IPNReconcileForm assembly: the reconcile window 007 opens on the host's URL.
using System;
using System.Windows;

namespace IPNReconcileForm
{
    public class IPNReconcileWPFWindow : Window
    {
        public IPNReconcileWPFWindow(string url) { Url = url; }
        public string Url { get; }
        public IntPtr QBParent { get; set; }
    }
}
