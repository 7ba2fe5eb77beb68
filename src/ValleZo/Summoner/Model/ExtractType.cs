/*
 * Extraction kinds, first and extra, with 0 kept for none.
 */
namespace ValleZo.Summoner.Model
{
    public enum ExtractType
    {
        etNone=0,
        etFirstExtract=1,
        etExtra=2
    }
}
