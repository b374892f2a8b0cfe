// Stand-in for the host's QBStickyNotes assembly: the sticky-note window and the view model holding
// the note and its bounds as the host sets them.
using System;
using System.Windows;

namespace QBStickyNotes
{
    public class StickyNoteContainer : Window
    {
        public IntPtr QBParent { get; set; }
    }
}

namespace QBStickyNotes.Commands
{
    public class ExecutedCommandEventArgs : EventArgs { }
}

namespace QBStickyNotes.ViewModel
{
    using QBStickyNotes.Commands;

    public class StickyNoteViewModel
    {
        public static StickyNoteViewModel Instance { get; } = new StickyNoteViewModel();
        public event EventHandler<ExecutedCommandEventArgs> StickyNoteCommandExecuted;
        public event RoutedEventHandler StickyNoteLoadDataExecuted;
        public event RoutedEventHandler SetupInitPositionExecuted;
        public string Note { get; set; }
        public int StartX { get; set; }
        public int StartY { get; set; }
        public int SWidth { get; set; }
        public int SHeight { get; set; }
    }
}
