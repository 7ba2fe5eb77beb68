using System.Collections.Generic;
using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 是否有需要数据库保存的成员
    /// </summary>
    public interface IObjectBase
    {
        /// <summary>
        /// True when the object has members that need saving.
        /// </summary>
        bool IsSaveMember();

        /// <summary>
        /// 给扩展属性赋值
        /// </summary>
        /// <param name="value"></param>
        void SetExtObjectValue(string key, object value);
        /// <summary>
        /// 获得扩展属性的值
        /// </summary>
        /// <returns></returns>
        object GetExtObjectValue(string key);
        /// <summary>
        /// 返回扩展属性列表
        /// </summary>
        /// <returns></returns>
        Dictionary<string, object> GetExtDic();
    }
}
