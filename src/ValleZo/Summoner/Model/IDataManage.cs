namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// The data manager that ProviderManage hands to the model side.
    /// </summary>
    public interface IDataManage
    {
    }
}
