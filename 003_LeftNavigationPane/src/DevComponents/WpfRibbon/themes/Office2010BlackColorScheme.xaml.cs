/*
 * Code-behind for a ribbon color-scheme resource dictionary; its constructor does nothing.
 */
using System.Windows;

namespace DevComponents.WpfRibbon.themes
{
    public partial class Office2010BlackColorScheme : ResourceDictionary
    {
        public Office2010BlackColorScheme()
        {
        }
    }
}
