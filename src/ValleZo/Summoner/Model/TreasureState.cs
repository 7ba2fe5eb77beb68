namespace ValleZo.Summoner.Model
{
    public enum TreasureState
    {
        /// <summary>
        /// Progress of a treasure reward.
        /// </summary>
        tsNone=0,
        /// <summary>
        /// 得到
        /// </summary>
        tsGot =1,
        /// <summary>
        /// 领取
        /// </summary>
        tsPickup=2
    }
}
