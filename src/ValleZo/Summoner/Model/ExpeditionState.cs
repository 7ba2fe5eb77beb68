/*
 * Expedition states with explicit values, esNone being 0.
 */
namespace ValleZo.Summoner.Model
{
    public enum ExpeditionState
    {
        esNone=0,
        esBatting=1,
        esCompleted=2
    }
}
