/*
 * Parser component kinds: commas, operators of several arities, functions, indexers and brackets
 * with open and close forms, values and variables.
 */
namespace PelvoTor.Parser
{
    public enum ComponentType
    {
        Comma = 0,
        Operator = 1,
        Binary = 2,
        Unary = 3,
        BackUnary = 4,
        Function = 5,
        Indexer = 6,
        IndexerOpen = 7,
        IndexerClose = 8,
        Bracket = 9,
        BracketOpen = 10,
        BracketClose = 11,
        Value = 12,
        Variable = 13,
    }
}
