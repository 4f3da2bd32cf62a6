using System;

namespace ZenmeLix
{
	public class ActionBarDrawerEventArgs : EventArgs
	{
	}
}
