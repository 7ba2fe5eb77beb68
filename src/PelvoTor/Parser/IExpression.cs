/*
 * A component that carries a function name and its parameter components.
 */
namespace PelvoTor.Parser
{
    public interface IExpression : IComponent
    {
        string FunctionName { get; }

        IComponent[] Params { get; }
    }
}
