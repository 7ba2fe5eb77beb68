using ValleZo.Summoner.DataEngine;


namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 数据模型操作类型
    /// </summary>
    public enum ModDataType
    {
        /// <summary>
        /// All members are implicitly numbered from 0 in declaration order. Reordering changes the
        /// stored codes.
        /// </summary>
        mdtNone,
        /// <summary>
        /// 修改数据
        /// </summary>
        mdtUpdate,
        /// <summary>
        /// 替换数据，补全K_V中缺失的字段
        /// </summary>
        mdtReplace,
        /// <summary>
        /// 删除数据
        /// </summary>
        mdtDelete,
        /// <summary>
        /// 空值替换
        /// </summary>
        mdtNotnullReplace,
        /// <summary>
        /// 插入数据
        /// </summary>
        mdtInsert
    }
}
