/*
 * Collection-change support: the handler delegate, the action kinds and an event-args class with
 * no members.
 */
namespace ValleZo.Summoner.Model
{
	public delegate void NotifyCollectionChangedEventHandler(object sender,NotifyCollectionChangedEventArgs e);

	public enum NotifyCollectionChangedAction{
		Add = 0,
		/// <summary>
		/// Values are explicit and out of declared order: Move is 3 while Remove is 1 and Replace
		/// 2.
		/// </summary>
		Move = 3,
		Remove = 1,
		Replace = 2,
		Reset = 4
	}
}

namespace ValleZo.Summoner.Model
{
	/// <summary>
	/// Data of a collection change.
	/// </summary>
	public class NotifyCollectionChangedEventArgs : System.EventArgs
	{
	}
}
