/*
 * Callback signatures: completion with success flag, state code, message and sender; byte-count
 * progress; and a typed result.
 */
using System;
using ValleZo.Summoner.Model;

namespace ValleZo.Summoner.DataEngine
{
    public delegate void AsyncCompletedEventHandler(bool isSuccess,int webState, string msg, Object sender);
    public delegate void AsyncProgressEventHandler(long BytesReceived, Int64 TotalBytesToReceive);
    public delegate void HttpCompletedEventHandler<T>(T t);
}
