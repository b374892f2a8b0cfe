/*
 * Holds one static, shared home-base view; the events class's constructor ignores its argument.
 */
using System.Windows;

using QBFormNavBar.ViewModel;


class QBFormNavBarViewModelEvents
{
    public QBFormNavBarViewModelEvents(int type)
    {
    }
}
public static class Globals
{
	public static QBHomeBase.View.HomeBaseView m_homebaseview;
}
