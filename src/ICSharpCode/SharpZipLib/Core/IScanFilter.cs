/*
 * Contract that reports whether a single name passes a filter.
 */
namespace ICSharpCode.SharpZipLib.Core
{
    public interface IScanFilter
    {
        bool IsMatch(string name);
    }
}
