using System;

namespace ValleZo.Summoner.DataEngine.Log
{
    /// <summary>
    /// Debug log of the data layer, written to the console.
    /// </summary>
    public static class LogHelper
    {
        public static void Debug(string format, params object[] args)
        {
            Console.WriteLine(format, args);
        }
    }
}
