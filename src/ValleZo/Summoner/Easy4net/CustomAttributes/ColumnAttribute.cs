using System;

namespace ValleZo.Summoner.Easy4net.CustomAttributes
{
    /// <summary>
    /// Marks how a property maps to a table column; Ignore keeps it out of the table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ColumnAttribute : Attribute
    {
        public bool Ignore { get; set; }
    }

    /// <summary>
    /// Marks the key column and how its value is generated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IdAttribute : Attribute
    {
        public GeneratedType Strategy { get; set; }
        public string Name { get; set; }
    }

    public enum GeneratedType
    {
        AutoIncrease = 0
    }
}
