/*
 * Level kinds normal, nightmare and special, numbered 1 to 3.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum LevelType
    {
        lltNone=0,
        lltNormal = 1,
        lltNightmare =2,
        lltSpecial =3
    }
}
