namespace ValleZo.Summoner.DataEngine {
    /// <summary>
    /// Reports progress of a long operation.
    /// </summary>
    public delegate void ProcessChangedEventHandler (object sender, ProcessChangedEventArgs e);

	
}
