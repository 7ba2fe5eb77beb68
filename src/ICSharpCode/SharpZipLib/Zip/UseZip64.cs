/*
 * Three-way Zip64 setting: off, on or dynamic, with Off as 0.
 */
namespace ICSharpCode.SharpZipLib.Zip
{
    public enum UseZip64
    {
        Off = 0,
        On = 1,
        Dynamic = 2,
    }
}
