/*
 * Holds decoded scripts by key. The constructor creates an empty dictionary, so codes starts
 * non-null.
 */
using System.Collections.Generic;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 脚本实体对象
    /// </summary>
    public class CodeEntiy : GameDataBase
    {
        public CodeEntiy()
        {
          codes = new  Dictionary<string, string>(); 
        }
        /// <summary>
        /// 脚本列表
        /// </summary>
        public Dictionary<string,string> codes { get; set; }
    }
}
