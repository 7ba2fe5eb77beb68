using ICSharpCode.SharpZipLib.Zip.Compression;

namespace ICSharpCode.SharpZipLib.Zip.Compression {
    /// <summary>
    /// Correlates with enumeration values for the strategy argument of the DeflaterEngine constructor
    /// </summary>
    public enum DeflateStrategy {
        /// <summary>
        /// The default strategy
        /// </summary>
        Default = 0,
        
        /// <summary>
        /// The filtered strategy is used when more compression is desired for small of very random data.
        /// </summary>
        Filtered = 1,
        
        /// <summary>
        /// The huffman only strategy is used when fastest packing is desired, e.g already compressed data.
        /// </summary>
        HuffmanOnly = 2,
    }
}
