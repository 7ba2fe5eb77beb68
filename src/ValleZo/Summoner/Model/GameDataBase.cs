using System;
namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 更新游戏内的缓存的数据的方法
    /// </summary>
    public class GameDataBase : ModelBase, IObjectBase
    {
        /// <summary>
        /// 当收到游戏数据的时候  将对应的服务器的数据更新到缓存中AppInfo服务器
        /// </summary>
        public virtual void OnDataLoaded()
        {

        }
        /// <summary>
        /// 是否保存会员
        /// </summary>
        /// <returns></returns>
        public bool IsSaveMember()
        {
            // Always true; there is no condition.
            return true;
        }
        /// <summary>
        /// mege现在的扩展属性
        /// </summary>
        public void MageExtProperty()
        {
        }
        /// <summary>
        ///  获取字典的key值 游戏缓存服务器用
        /// </summary>
        /// <returns></returns>
        public virtual int GetDictonaryKey()
        {
            // Keyed by tid by default. Override this to key the cache dictionary by another value.
            return tid;
        }
        /// <summary>
        /// 获取扩展属性
        /// </summary>
        /// <param name="key">键</param>
        /// <returns></returns>
        public object GetExtObjectValue(String key)
        {
            // A missing key, a null dictionary and a stored null all return null.
            if (this._extPros != null && this._extPros.ContainsKey(key)) return _extPros[key];
            return null;
        }
        /// <summary>
        ///  设置扩展属性
        /// </summary>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void SetExtObjectValue(String key, object value)
        {
            // Unlike the getter, this does not check _extPros for null. After SetExtDic(null) this
            // call throws.
            if (_extPros.ContainsKey(key))
            {
                _extPros[key] = value;
            }
            else
            {
                _extPros.Add(key, value);
            }
        }
    }
}
