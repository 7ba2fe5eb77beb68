/*
 * Callback that reports a text message about one entry of an archive.
 */
namespace ICSharpCode.SharpZipLib.Tar
{
    public delegate void ProgressMessageHandler(TarArchive archive, TarEntry entry, string message);
}
