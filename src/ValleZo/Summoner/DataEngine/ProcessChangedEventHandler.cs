namespace ValleZo.Summoner.DataEngine {
    /// <summary>
    /// Reports progress of a long operation.
    /// </summary>
    public delegate void ProcessChangedEventHandler (object sender, ProcessChangedEventArgs e);

	
}

namespace ValleZo.Summoner.DataEngine {
    /// <summary>
    /// Data of a progress change.
    /// </summary>
    public class ProcessChangedEventArgs : System.EventArgs
    {
    }
}
