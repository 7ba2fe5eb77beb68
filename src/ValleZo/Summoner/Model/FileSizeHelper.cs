/*
 * Formats a byte count in B, KB, MB or GB, dividing by 1024 while the value is at least 1024 and a
 * larger unit remains.
 */
namespace ValleZo.Summoner.Model
{
    public static class FileSizeHelper
    {
        /// <summary>
        /// 格式化文件大小，单位可以达到GB
        /// </summary>
        /// <param name="fileSize">文件大小，单位B</param>
        public static string FormatFileSize(long fileSize)
        {
            double tempResult = fileSize;
            string[] units = new string[] { "B", "KB", "MB", "GB" };
            int i = 0;
            while (tempResult >= 1024 && i + 1 < units.Length)
            {
                i++;
                tempResult /= 1024;
            }
            // Shows at most two decimals, so 1536 gives "1.5 KB"; a negative size stays in B.
            string result = string.Format("{0:0.##} {1}", tempResult, units[i]);
            return result;
        }
    }
}
