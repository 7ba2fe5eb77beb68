/*
 * Contract for key-based local storage: saving values and dictionaries, reading typed values,
 * deleting by key, encoding and decoding strings, and mapping URLs to local file names and paths.
 */
using System.Collections.Generic;

namespace ValleZo.Summoner.Model
{
    public interface IDataPersistence
    {
        void DeleteFileByKey(string key);
        /// <summary>
        /// isZip defaults to true for both save methods when callers omit it.
        /// </summary>
        void SaveKeyValue(string key, object value, bool isZip = true);
        void SaveDictionaryValue(string key, Dictionary<string, string> dic, bool isZip = true);
        Dictionary<string, string> GetDictionaryValue(string key, string fileName = null);
        object GetValue(string key);
        string GetStringValue(string key);
        int GetIntValue(string key);
        float GetSingleValue(string key);
        string EncodeString(string value);
        string DecodeString(string value);
        string getFileNameByUrl(string url);
        string GetAssetDir(string assetName);
        string getBasePath();
        bool checkFileByUrl(string url);
    }
}
