/*
 * Exposes one PropertyChanged event for change listeners.
 */
namespace ValleZo.Summoner.Model
{
	public interface INotifyPropertyChanged
	{
		event PropertyChangedEventHandler PropertyChanged;
	}
}
