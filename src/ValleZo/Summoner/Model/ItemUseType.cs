/*
 * Ways of using an item: items, card experience and gift, 0 for none.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum ItemUseType
    {
        iutNone=0, 
        iutItems=1,
        iutCardExp=2,
       iutItemGift=3
    }
}
