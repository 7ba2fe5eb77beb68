/*
 * Compression methods, each fixed to an explicit numeric code rather than its position.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
    public enum CompressionMethod
    {
        Stored = 0,
        Deflated = 8,
        Deflate64 = 9,
        BZip2 = 12,
        WinZipAES = 99,
    }
}
