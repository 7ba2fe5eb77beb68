/*
 * Describes one bundle as a pair of downloads, the asset file and the code file. Each has an
 * address, a checksum string and a size. The record also holds a unique name and a version number.
 * All values go through _GP and _SP under keys equal to the property names. AssetEntity uses
 * assetName to find the local directory, the file names from assetUrl and codeUrl, and assetMd5 to
 * check the asset file.
 */
namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 资源Bundle实体对象
    /// </summary>
    public class GDAssetEntity : GameDataBase
    {
        /// <summary>
        /// bundle唯一名称
        /// </summary>
        public string assetName
        {
            // Also forms the persistence key "<assetName>_codes" in AssetEntity.initEntity, so it
            // must be set before code is read.
            get { return this._GP<string>("assetName"); }
            set { this._SP<string>("assetName", value); }
        }

        /// <summary>
        /// bundle地址
        /// </summary>
        public string assetUrl
        {
            get { return this._GP<string>("assetUrl"); }
            set { this._SP<string>("assetUrl", value); }
        }

        /// <summary>
        /// bundle的md5码
        /// </summary>
        public string assetMd5
        {
            // AssetEntity.CheckAssetFile compares this with the local file length, not with a
            // hash.
            get { return this._GP<string>("assetMd5"); }
            set { this._SP<string>("assetMd5", value); }
        }

        /// <summary>
        /// bundle的大小
        /// </summary>
        public int assetSize
        {
            get { return this._GP<int>("assetSize"); }
            set { this._SP<int>("assetSize", value); }
        }

        /// <summary>
        /// 代码bundle地址
        /// </summary>
        public string codeUrl
        {
            get { return this._GP<string>("codeUrl"); }
            set { this._SP<string>("codeUrl", value); }
        }

        /// <summary>
        /// 代码bundle的md5码
        /// </summary>
        public string codeMd5
        {
            get { return this._GP<string>("codeMd5"); }
            set { this._SP<string>("codeMd5", value); }
        }
	
        /// <summary>
        /// 代码bundle的大小
        /// </summary>
        public int codeSize
        {
            get { return this._GP<int>("codeSize"); }
            set { this._SP<int>("codeSize", value); }
        }

        /// <summary>
        /// 版本号
        /// </summary>
        public int version
        {
            get { return this._GP<int>("version"); }
            set { this._SP<int>("version", value); }
        }
    }
}
