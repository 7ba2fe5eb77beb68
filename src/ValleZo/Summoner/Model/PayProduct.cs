namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// A product that can be bought in the game's store.
    /// </summary>
    public class PayProduct : ModelBase
    {
    }
}
