/*
 * Object kinds: card, skill, item, level and sub-level, 0 for none.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    public enum ObjectType
    {
        otNone=0,
        otCard=1,
        otSkill=2,
        otItem=3,
        otLevel=4,
        otSubLevel=5
    }
}
