/*
 * Gives a bundle record access to its local files. The code methods call initEntity first. It asks
 * ProviderManage's Persistence for a string dictionary stored under the key "<assetName>_codes" in
 * the asset's directory. It then Base64-decodes each value into UTF-8 text held in _entity.
 * GetAssetFile and CheckAssetFile find the asset file from assetName and assetUrl and check its
 * length.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 资源加载后的实体对象
    /// </summary>
    public class AssetEntity : GDAssetEntity
    {
        /// <summary>
        /// Stays null until a dictionary is found, and is rebuilt on each successful initEntity
        /// call.
        /// </summary>
        private CodeEntiy _entity;

        protected void initEntity()
        {
            // Only the file name part of codeUrl is used. For example, a codeUrl ending in
            // "/x/codes.dat" gives "codes.dat" under the asset's directory.
            string codeFileName = Path.GetFileName(this.codeUrl);
            string codeFilePath = Path.Combine(ProviderManage.SharedInstance().Persistence.GetAssetDir(this.assetName), codeFileName);
            string codeHashKey = string.Format("{0}_codes", this.assetName);
            Dictionary<string, string> valueDic = ProviderManage.SharedInstance().Persistence.GetDictionaryValue(codeHashKey, codeFilePath);
            // With no dictionary the method returns without touching _entity, so a result from an
            // earlier call, if any, is kept.
            if (valueDic == null)return;
            _entity = new CodeEntiy();
            foreach (KeyValuePair<string, string> kv in valueDic)
            {
                // A value that is not valid Base64 throws FormatException here and stops the load
                // partway.
                byte[] bytes = Convert.FromBase64String(kv.Value);
                string code = Encoding.UTF8.GetString(bytes);
                _entity.codes.Add(kv.Key, code);
            }
        }

        /// <summary>
        /// 读取该Bundle里的代码（读取后的字符串已经转为原始值）
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetCodeDic()
        {
            initEntity();
            if (_entity == null) return null;
            return _entity.codes;
        }

        /// <summary>
        /// 根据key读取该Bundle的代码(读取后的字符串已经转为原始值)
        /// </summary>
        public string GetCode(string key)
        {
            initEntity();
            // Returns null both when nothing was loaded and when the key is absent.
            if (_entity != null && _entity.codes != null && _entity.codes.ContainsKey(key))
                return _entity.codes[key];
            return null;
        }

        /// <summary>
        /// 获取资源文件
        /// </summary>
        public string GetAssetFile()
        {
            string fileName = Path.GetFileName(this.assetUrl);
            return Path.Combine(ProviderManage.SharedInstance().Persistence.GetAssetDir(this.assetName), fileName);
        }

        /// <summary>
        /// 检测资源文件长度是否与assetMd5记录的值匹配
        /// </summary>
        /// <returns>是否匹配</returns>
        /// <param name="path">Path.</param>
        public bool CheckAssetFile(string path)
        {
            if (!File.Exists(path))return false;
            FileInfo f = new FileInfo(path);
            if (f == null)return false;
            // 文件大小不等
            if (this.assetMd5 != f.Length.ToString()) return false;
            return true;
        }
    }
}
