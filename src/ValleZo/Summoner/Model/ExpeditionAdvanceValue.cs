namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// The letter grades run D (1) to S (5). Higher values mean a better grade.
    /// </summary>
    public enum ExpeditionAdvanceValue
    {
        eavNone=0,
        /// <summary>
        /// 无
        /// </summary>
        eavD=1,
        /// <summary>
        /// 一星
        /// </summary>
        eavC=2,
        /// <summary>
        /// 二星
        /// </summary>
        eavB=3,
        /// <summary>
        /// 三星
        /// </summary>
        eavA=4,
        /// <summary>
        /// 四星
        /// </summary>
        eavS=5
    }
}
