/*
 * Contracts used when updating and testing archives. IArchiveStorage reports whether updates are
 * Safe or Direct and supplies streams for temporary output, final output, temporary copies and
 * direct updates. The two data-source interfaces supply entry content, one given the entry and
 * name and one with no arguments. TestOperation, TestStrategy and ZipTestResultHandler describe
 * test stages, error handling and reported results.
 */
using System.IO;

namespace ICSharpCode.SharpZipLib.Zip
{
    public enum FileUpdateMode
    {
        Safe = 0,
        Direct = 1,
    }

    public interface IArchiveStorage
    {
        FileUpdateMode UpdateMode { get; }

        Stream GetTemporaryOutput();

        Stream ConvertTemporaryToFinal();

        Stream MakeTemporaryCopy(Stream stream);

        Stream OpenForDirectUpdate(Stream stream);

        void Dispose();
    }

    public interface IDynamicDataSource
    {
        Stream GetSource(ZipEntry entry, string name);
    }

    public interface IStaticDataSource
    {
        Stream GetSource();
    }

    public enum TestOperation
    {
        Initialising = 0,
        EntryHeader = 1,
        EntryData = 2,
        EntryComplete = 3,
        MiscellaneousTests = 4,
        Complete = 5,
    }

    public enum TestStrategy
    {
        FindFirstError = 0,
        FindAllErrors = 1,
    }

    public delegate void ZipTestResultHandler(TestStatus status, string message);
}
