/*
 * Defines the handler signature for drawer change notifications: a sender object plus
 * ActionBarDrawerEventArgs.
 */
namespace ZenmeLix
{
	public delegate void ActionBarDrawerChangedEventHandler (object s, ActionBarDrawerEventArgs e);
}
