/*
 * Event data for a change in download size, carrying the file name, its size as text, a unit and
 * the downloaded amount.
 */
using System;

namespace ValleZo.Summoner.DataEngine
{
    public class DownFileChangedEventArgs : EventArgs
    {
        public string FileName { get; set; }
        public string FileSize { get; set; }
        public string Unit { get; set; }
        public double DownSize { get; set; }

        /// <summary>
        /// Gives every field a non-null starting value, so handlers can read the strings without
        /// null checks; Unit starts as "MB".
        /// </summary>
        public DownFileChangedEventArgs()
        {
            FileName = "";
            FileSize = "0";
            Unit = "MB";
            DownSize = 0;
        }
    }

    /// <summary>
    /// 下载文件大小改变事件 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DownFileChangedEventHandler(object sender, DownFileChangedEventArgs e);
}
