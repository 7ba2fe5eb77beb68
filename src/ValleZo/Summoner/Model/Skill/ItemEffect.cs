/*
 * Gives a string constant for each stat key an item or skill can change, so callers write a
 * checked identifier instead of a string literal.
 */
namespace ValleZo.Summoner.Model.Skill
{
    /// <summary>
    /// Keys of the stats that an item or skill changes; each key is its own name.
    /// </summary>
    public static class ItemEffect
    {
        /// <summary>
        /// These are const, so each value is copied into the assemblies that use it when they
        /// compile; after changing a value, those assemblies must be rebuilt.
        /// </summary>
        public const string Agility = "Agility";
        public const string AttackSpeed = "AttackSpeed";
        public const string Coin = "Coin";
        public const string CriticalValue = "CriticalValue";
        public const string Crystal = "Crystal";
        public const string Def = "Def";
        /// <summary>
        /// The value keeps the name's exact spelling and case, so text stored or sent with this key
        /// must match it character for character.
        /// </summary>
        public const string EnchantEngrgy = "EnchantEngrgy";
        public const string Endurance = "Endurance";
        public const string Energy = "Energy";
        /// <summary>
        /// Exp and UserExp are separate keys with different text.
        /// </summary>
        public const string Exp = "Exp";
        public const string Hp = "Hp";
        public const string Intelligence = "Intelligence";
        public const string MagicCritical = "MagicCritical";
        public const string MagicCriticalDamage = "MagicCriticalDamage";
        public const string MagicHit = "MagicHit";
        public const string MagicMiss = "MagicMiss";
        public const string MagicResistance = "MagicResistance";
        public const string MagicStrength = "MagicStrength";
        public const string MaxHp = "MaxHp";
        public const string PhysicalArmor = "PhysicalArmor";
        public const string PhysicalAttack = "PhysicalAttack";
        public const string PhysicalDamage = "PhysicalDamage";
        public const string PhysicsCritical = "PhysicsCritical";
        public const string PhysicsCriticalDamage = "PhysicsCriticalDamage";
        public const string PhysicsHit = "PhysicsHit";
        public const string PhysicsMiss = "PhysicsMiss";
        public const string Power = "Power";
        public const string UserExp = "UserExp";
    }
}
