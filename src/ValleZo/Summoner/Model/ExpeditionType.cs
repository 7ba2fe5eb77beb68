/*
 * Expedition kinds, normal and hard, with 0 kept for none.
 */
namespace ValleZo.Summoner.Model
{
    public enum ExpeditionType
    {
       etNone=0, 
       etNormal = 1,
       etHard = 2
    }
}
