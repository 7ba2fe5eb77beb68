/*
 * Item categories numbered 0 to 29 with no gaps, in runs: equipment slots 1 to 5, debris 6 to 12,
 * consumables 13 to 17 and item kinds 18 to 29. Every value is explicit, so inserting a member
 * does not shift the others.
 */
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 物品类型
    /// </summary>
    public enum GameItemType
    {
        gitNone=0,
        /// <summary>
        /// 装备衣服
        /// </summary>
        gitEquipClothes=1,
        gitEquipHelmet=2,
        gitEquipShoes=3,
        gitEquipOrnament=4,
        gitEquipWeapons=5,
        /// <summary>
        /// 碎片
        /// </summary>
        gitDebrisSoul=6,
        /// <summary>
        /// Debris members 7 to 11 follow the same slot order as equipment 1 to 5, clothes through
        /// weapons.
        /// </summary>
        gitDebrisClothes=7,
        gitDebrisHelmet=8,
        gitDebrisShoes=9,
        gitDebrisOrnament=10,
        gitDebrisWeapons=11,
        /// <summary>
        /// 灵魂碎片
        /// </summary>
        gitDebrisReel=12,
        /// <summary>
        /// 消耗品
        /// </summary>
        gitConsumableEvolution=13,
        gitConsumableEnergy=14,
        gitConsumableExp=15,
        gitConsumableEnchant=16,
        gitConsumableOther=17,
        /// <summary>
        /// 物品类
        /// </summary>
        gitItemSoul=18,
        gitItemReel=19,
        gitItemExp=20,
        gitItemCoin=21,
        gitItemCrystal=22,
        gitItemEngrgy=23,
        gitItemCard=24,
        gitItemHonor=25,
        gitItemtExpedition=26,
        gitItemBread=27,
        gitItemMoney=28,
        gitItemGift=29
    }
}
