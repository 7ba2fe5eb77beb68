/*
 * Callback signatures for a file-system scan: handling each file and directory, file completion,
 * file and directory failures, and progress, each taking a sender and event data.
 */
namespace ICSharpCode.SharpZipLib.Core
{
    public delegate void CompletedFileHandler(object sender, ScanEventArgs e);

    public delegate void DirectoryFailureHandler(object sender, ScanFailureEventArgs e);

    public delegate void FileFailureHandler(object sender, ScanFailureEventArgs e);

    public delegate void ProcessDirectoryHandler(object sender, DirectoryEventArgs e);

    public delegate void ProcessFileHandler(object sender, ScanEventArgs e);

    public delegate void ProgressHandler(object sender, ProgressEventArgs e);
}
