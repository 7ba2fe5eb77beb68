// Stand-in for the game's storage, which Unity's scripts hand to DataManage.StartManager: keeps
// each value in a file under one folder, as plain text (isZip is not applied). Members that the
// library never calls throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using ValleZo.Summoner.Model;

namespace GameHost
{
    public class FilePersistence : IDataPersistence
    {
        private readonly string folder;

        public FilePersistence(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        private string KeyFile(string key)
        {
            return Path.Combine(folder, key + ".json");
        }

        public void SaveKeyValue(string key, object value, bool isZip = true)
        {
            File.WriteAllText(KeyFile(key), Convert.ToString(value));
        }

        public string GetStringValue(string key)
        {
            return File.Exists(KeyFile(key)) ? File.ReadAllText(KeyFile(key)) : null;
        }

        public void SaveDictionaryValue(string key, Dictionary<string, string> dic, bool isZip = true)
        {
            File.WriteAllText(KeyFile(key), JsonMapper.ToJson(dic));
        }

        /// <summary>
        /// Reads fileName (such as a downloaded code bundle) when one is given, else the key's value.
        /// </summary>
        public Dictionary<string, string> GetDictionaryValue(string key, string fileName = null)
        {
            string file = fileName ?? KeyFile(key);
            return File.Exists(file) ? JsonMapper.ToObject<Dictionary<string, string>>(File.ReadAllText(file)) : null;
        }

        public string GetAssetDir(string assetName)
        {
            return Directory.CreateDirectory(Path.Combine(folder, "assets", assetName)).FullName;
        }

        public string getFileNameByUrl(string url)
        {
            string images = Directory.CreateDirectory(Path.Combine(folder, "images")).FullName;
            return Path.Combine(images, Path.GetFileName(new Uri(url).LocalPath));
        }

        public bool checkFileByUrl(string url)
        {
            return File.Exists(getFileNameByUrl(url));
        }

        public void DeleteFileByKey(string key) { throw new NotSupportedException(); }
        public object GetValue(string key) { throw new NotSupportedException(); }
        public int GetIntValue(string key) { throw new NotSupportedException(); }
        public float GetSingleValue(string key) { throw new NotSupportedException(); }
        public string EncodeString(string value) { throw new NotSupportedException(); }
        public string DecodeString(string value) { throw new NotSupportedException(); }
        public string getBasePath() { throw new NotSupportedException(); }
    }
}
