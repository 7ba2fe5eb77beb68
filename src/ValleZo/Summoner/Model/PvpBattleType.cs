using ValleZo.Summoner.DataEngine;



namespace ValleZo.Summoner.Model
{
	public enum PvpBattleType
	{
        /// <summary>
        /// PvP bracket. Note that a lower number means a higher tier.
        /// </summary>
        pbtNone=0,
        /// <summary>
        /// 高级场次
        /// </summary>
        pbtHigh = 1,
        /// <summary>
        /// 中级场次
        /// </summary>
        pbtNormal = 2,
        /// <summary>
        /// 初级场次
        /// </summary>
        pbtLow =3
	}
}
