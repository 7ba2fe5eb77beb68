/*
 * Builds an ITaggedData from a tag and a buffer slice given by offset and count.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
    internal interface ITaggedDataFactory
    {
        ITaggedData Create(short tag, byte[] data, int offset, int count);
    }
}
