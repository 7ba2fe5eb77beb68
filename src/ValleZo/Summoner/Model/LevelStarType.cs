/*
 * Star ratings one to three, with lstNone as 0.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
	public enum LevelStarType
	{
        lstNone=0,
        lstStar1=1,
        lstStar2=2,
        lstStar3=3
	}
}
