/*
 * Adds common fields to ObjectBase. Each property here is kept in the ObjectBase bag through _GP
 * and _SP rather than in a backing field, so setting one raises PropertyChanged when the value
 * changes, and it follows IS_MODEL_ENCODING. A property that was never set reads as 0 or false.
 */
using ValleZo.Summoner.Easy4net.CustomAttributes;
namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 游戏对象接口
    /// </summary>
    public class ModelBase : ObjectBase
    {
        /// <summary>
        /// 最后修改时间
        /// </summary>
        public long modifyTime
        {
            get { return this._GP<long>("modifyTime"); }
            set
            {
                this._SP<long>("modifyTime",  value);
            }
        }

        /// <summary>
        ///  是否被逻辑删除, 1 是 0 否
        /// </summary>
        public int isDelete
        {
            get { return this._GP<int>("isDelete"); }
            set
            {
                this._SP<int>("isDelete",  value);
            }
        }

        /// <summary>
        /// 针对判断是添加还添是更新的问题据需要, 添加一个这个字段为一仅存在与服务器中
        /// 0 添加 1 更新 2 删除
        /// </summary>
        [Column(Ignore=true)]
        public int modType
        {
            get { return this._GP<int>("modType"); }
            set
            {
                this._SP<int>("modType", value);
            }
        }
        /// <summary>
        /// 是否是新卡
        /// </summary>
        [Column(Ignore=true)]
        public bool isNewCard
        {
            get { return this._GP<bool>("isNewCard"); }
            set
            {
                this._SP<bool>("isNewCard", value);
            }
        }
    }
}
