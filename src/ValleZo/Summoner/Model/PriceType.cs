/*
 * Currencies a price can be in, numbered 1 to 7 with 0 as none.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum PriceType
    {
        ptNone=0,
        ptCoin=1,
        ptCrystal=2,
        ptHonor=3,
        ptExpedition=4,
        ptBread=5,
         ptVacant = 6,
         ptMirage = 7
    }
}
