namespace PelvoTor.Parser
{
    /// <summary>
    /// A token or a node of a parsed expression.
    /// </summary>
    public interface IComponent
    {
        ComponentType Type { get; }
    }
}
