namespace ValleZo.Summoner.DataEngine
{
    /// <summary>
    /// Base of the requests that fetch files for the current user.
    /// </summary>
    public class HttpUserBase : HttpBase
    {
    }
}
