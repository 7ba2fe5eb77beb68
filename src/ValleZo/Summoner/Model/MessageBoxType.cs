/*
 * Message box kinds: sure, OK-cancel and retry, starting at 0.
 */
using ValleZo.Summoner.DataEngine;



namespace ValleZo.Summoner.Model
{
    public enum MessageBoxType
    {
        mbtSure=0,
        mbtOkCancel=1,
        mbtRetry=2
    }
}
