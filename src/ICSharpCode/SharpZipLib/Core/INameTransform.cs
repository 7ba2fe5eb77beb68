/*
 * Contract that rewrites a file name and a directory name separately.
 */
namespace ICSharpCode.SharpZipLib.Core
{
    public interface INameTransform
    {
        string TransformFile(string name);
        string TransformDirectory(string name);
    }
}
