/*
 * Exposes one CollectionChanged event for listeners to collection edits.
 */
namespace ValleZo.Summoner.Model
{
	public interface INotifyCollectionChanged
	{
		event NotifyCollectionChangedEventHandler CollectionChanged;
	}
}
