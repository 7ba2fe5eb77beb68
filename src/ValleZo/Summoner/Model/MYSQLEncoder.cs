/*
 * Provides MD5 hex digests and backslash escaping of text for MySQL strings. The escape table is
 * static and filled by the first constructor call, so encode runs through an instance;
 * getSqlString creates one on each call.
 */
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;

namespace ValleZo.Summoner.Model
{
    /**
     * MYSQL数据的编
     */
    public class MYSQLEncoder
    {
        public static string Md5Ext(string source)
        {
            MD5 md5Hash = new MD5CryptoServiceProvider();
            byte[] hashValue = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(source));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashValue.Length; i++)
            {
                // Writes two lowercase hex digits per byte, giving 32 characters.
                sb.Append(hashValue[i].ToString("x2"));
            }
            return sb.ToString();
        }

        public static string Md5(string source)
        {
            MD5 md5Hash = new MD5CryptoServiceProvider();
            byte[] hashValue = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(source));
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hashValue.Length; i++)
            {
                // Format "x" drops a byte's leading zero, so 0x0A gives "a" and the digest can be
                // shorter than Md5Ext's and differ from it.
                sb.Append(hashValue[i].ToString("x"));
            }
            return sb.ToString();
        }

        static Dictionary<string, string> referencesMap = new Dictionary<string, string>();
        public MYSQLEncoder()
        {
            // Only the first constructor fills the shared map; later instances reuse it.
            if (referencesMap.Count == 0)
            {
                // Each entry maps a character to a backslash followed by that same character.
                referencesMap.Add("'", "\\'");
                referencesMap.Add("\"", "\\\"");
                referencesMap.Add("\\", "\\\\");
                referencesMap.Add("\n", "\\\n");
                referencesMap.Add("\0", "\\\0");
                referencesMap.Add("\b", "\\\b");
                referencesMap.Add("\r", "\\\r");
                referencesMap.Add("\t", "\\\t");
                referencesMap.Add("\f", "\\\f");
            }
        }

        public static string getSqlString(string source)
        {
            return new MYSQLEncoder().encode(source);
        }

        public string encode(string source)
        {
            // Null gives an empty string. Mapped characters are escaped and all others are copied,
            // so it's becomes it\'s.
            if (source == null) return "";
            StringBuilder sBuilder = new StringBuilder(source.Length);
            for (int i = 0; i < source.Length; i++)
            {
                string ch = source.Substring(i, 1);
                if (referencesMap.ContainsKey(ch))
                {
                    sBuilder.Append(referencesMap[ch]);
                }
                else
                {
                    sBuilder.Append(ch);
                }
            }
            return sBuilder.ToString();
        }
    }
}
