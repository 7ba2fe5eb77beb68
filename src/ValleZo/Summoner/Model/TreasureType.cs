namespace ValleZo.Summoner.Model
{
    public enum TreasureType
    {
        /// <summary>
        /// ttNone is implicitly 0.
        /// </summary>
        ttNone,
        ttNormal1=1,
        ttCrytsal1=2,
        /// <summary>
        /// 宝箱一次十连
        /// </summary>
        ttNormal10 = 3,
        /// <summary>
        /// 付费宝箱十连 
        /// </summary>
        ttCrytsal10 = 4
    }
}
