using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
	public enum QualityItemRare
	{
        /// <summary>
        /// Item rarity. Values rise with rarity.
        /// </summary>
        qirNone=0,
        /// <summary>
        /// 精锐
        /// </summary>
		qirRefine=1,
        /// <summary>
        /// 优秀
        /// </summary>
        qirExcellent=2,
        /// <summary>
        /// 战争
        /// </summary>
        qirWarfare=3,
        /// <summary>
        /// 永恒
        /// </summary>
        qirImmortal=4
	}
}
