/*
 * Evaluates arithmetic text in three steps. The constructor splits the text into tokens. A
 * recursive-descent chain builds a tree with one method per precedence level, ParseSum over
 * ParseProduct over ParseUnary over ParsePrimary, and all of them share the token list and the pos
 * cursor. Calculate then walks the tree. Each parse error is raised as a FormatException, which
 * Evaluate catches and turns into NaN. Function calls look up a public static Math overload that
 * takes and returns doubles.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace PelvoTor.Parser
{
    /// <summary>
    /// Evaluates arithmetic text: numbers, + - * / % ^ (power, binding tighter than unary minus
    /// and right to left), brackets, and the functions of System.Math by name, such as
    /// max(a, b) or floor(a). Text that can't be read, an unknown name or a wrong argument count
    /// give NaN.
    /// </summary>
    public class Parser
    {
        /// <summary>
        /// One class serves as both token and tree node. Value nodes use Value, Unary uses only
        /// Left, and Binary uses Left, Right and Text as its operator.
        /// </summary>
        private class Component : IComponent
        {
            public ComponentType Type { get; set; }
            public string Text;
            public double Value;
            public IComponent Left;
            public IComponent Right;
        }

        /// <summary>
        /// A call node; the function name is held in Text.
        /// </summary>
        private class Expression : Component, IExpression
        {
            public string FunctionName { get { return Text; } }
            public IComponent[] Params { get; set; }
        }

        private readonly List<Component> tokens = new List<Component>();
        /// <summary>
        /// Index of the next unconsumed token; it is moved on only by Next and ParsePrimary.
        /// </summary>
        private int pos;

        private Parser(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    i++;
                    continue;
                }
                // A number is any run of digits and dots, so "1.2.3" or "." reach double.Parse,
                // which throws FormatException, and Evaluate gives NaN.
                if (char.IsDigit(c) || c == '.')
                {
                    while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.'))
                        i++;
                    tokens.Add(new Component { Type = ComponentType.Value, Value = double.Parse(text.Substring(start, i - start), CultureInfo.InvariantCulture) });
                }
                else if (char.IsLetter(c) || c == '_')
                {
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_'))
                        i++;
                    string name = text.Substring(start, i - start);
                    // A name counts as a call only when the next non-space character is "(". So
                    // "max (1, 2)" is a call, and "x" is a Variable, which evaluates to NaN.
                    bool isCall = text.Substring(i).TrimStart().StartsWith("(");
                    tokens.Add(new Component { Type = isCall ? ComponentType.Function : ComponentType.Variable, Text = name });
                }
                else
                {
                    // The character's position in this string picks the token type: 0 is "(", 1 is
                    // ")", 2 is ",", and the rest are operators.
                    int kind = "(),+-*/%^".IndexOf(c);
                    if (kind < 0)
                        throw new FormatException("Unexpected " + c);
                    ComponentType type = kind == 0 ? ComponentType.BracketOpen : kind == 1 ? ComponentType.BracketClose
                        : kind == 2 ? ComponentType.Comma : ComponentType.Operator;
                    tokens.Add(new Component { Type = type, Text = c.ToString() });
                    i++;
                }
            }
        }

        public static object Evaluate(string text)
        {
            try
            {
                Parser parser = new Parser(text ?? "");
                IComponent root = parser.ParseSum();
                // Tokens left over mean trailing text, as in "1 2", which gives NaN.
                if (parser.pos != parser.tokens.Count)
                    return double.NaN;
                return Calculate(root);
            }
            catch (FormatException)
            {
                return double.NaN;
            }
        }

        private Component Next(ComponentType type, string text = null)
        {
            if (pos < tokens.Count && tokens[pos].Type == type && (text == null || text.IndexOf(tokens[pos].Text, StringComparison.Ordinal) >= 0))
                return tokens[pos++];
            return null;
        }

        private Component Expect(ComponentType type)
        {
            Component token = Next(type);
            if (token == null)
                throw new FormatException("Expected " + type);
            return token;
        }

        private IComponent ParseSum()
        {
            // The loop makes + and - left-associative: "8-3-2" is (8-3)-2, which is 3.
            IComponent left = ParseProduct();
            Component op;
            while ((op = Next(ComponentType.Operator, "+-")) != null)
                left = new Component { Type = ComponentType.Binary, Text = op.Text, Left = left, Right = ParseProduct() };
            return left;
        }

        private IComponent ParseProduct()
        {
            IComponent left = ParseUnary();
            Component op;
            while ((op = Next(ComponentType.Operator, "*/%")) != null)
                left = new Component { Type = ComponentType.Binary, Text = op.Text, Left = left, Right = ParseUnary() };
            return left;
        }

        private IComponent ParseUnary()
        {
            Component op = Next(ComponentType.Operator, "+-");
            if (op != null)
                return new Component { Type = ComponentType.Unary, Text = op.Text, Left = ParseUnary() };
            IComponent operand = ParsePrimary();
            if ((op = Next(ComponentType.Operator, "^")) != null)
                return new Component { Type = ComponentType.Binary, Text = op.Text, Left = operand, Right = ParseUnary() };
            return operand;
        }

        private IComponent ParsePrimary()
        {
            // The token is consumed whatever it is, so an unexpected one fails below.
            Component token = pos < tokens.Count ? tokens[pos++] : null;
            if (token == null)
                throw new FormatException("Unexpected end");
            if (token.Type == ComponentType.Value || token.Type == ComponentType.Variable)
                return token;
            if (token.Type == ComponentType.BracketOpen)
            {
                IComponent inner = ParseSum();
                Expect(ComponentType.BracketClose);
                return inner;
            }
            if (token.Type != ComponentType.Function)
                throw new FormatException("Unexpected " + token.Text);
            Expect(ComponentType.BracketOpen);
            List<IComponent> args = new List<IComponent>();
            // An immediate ")" gives a call with no arguments. Otherwise the arguments are split
            // on commas: "max(1, 2)" gets two.
            if (Next(ComponentType.BracketClose) == null)
            {
                do
                    args.Add(ParseSum());
                while (Next(ComponentType.Comma) != null);
                Expect(ComponentType.BracketClose);
            }
            return new Expression { Type = ComponentType.Function, Text = token.Text, Params = args.ToArray() };
        }

        private static double Calculate(IComponent component)
        {
            Component node = (Component)component;
            switch (node.Type)
            {
                case ComponentType.Value:
                    return node.Value;
                case ComponentType.Unary:
                    // Unary "+" returns the operand unchanged.
                    return node.Text == "-" ? -Calculate(node.Left) : Calculate(node.Left);
                case ComponentType.Binary:
                    double left = Calculate(node.Left);
                    double right = Calculate(node.Right);
                    switch (node.Text)
                    {
                        case "+": return left + right;
                        case "-": return left - right;
                        case "*": return left * right;
                        // Division follows IEEE doubles: 1/0 gives Infinity and 0/0 gives NaN,
                        // with no exception.
                        case "/": return left / right;
                        case "%": return left % right;
                        // ^ is the only other operator a Binary node can hold.
                        default: return Math.Pow(left, right);
                    }
                case ComponentType.Function:
                    return Call((IExpression)node);
                default:
                    // Variable nodes end up here and give NaN.
                    return double.NaN;
            }
        }

        private static double Call(IExpression function)
        {
            // All arguments are evaluated before the lookup and boxed as doubles for Invoke.
            object[] args = new object[function.Params.Length];
            for (int i = 0; i < args.Length; i++)
                args[i] = Calculate(function.Params[i]);
            foreach (MethodInfo method in typeof(Math).GetMethods(BindingFlags.Public | BindingFlags.Static))
            {
                // The name is matched ignoring case, so "MAX(1, 2)" calls Math.Max(double, double)
                // and gives 2. Overloads taking an int, such as Round(double, int), never match.
                if (!string.Equals(method.Name, function.FunctionName, StringComparison.OrdinalIgnoreCase) || method.ReturnType != typeof(double))
                    continue;
                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length == args.Length && Array.TrueForAll(parameters, p => p.ParameterType == typeof(double)))
                    return (double)method.Invoke(null, args);
            }
            // No overload with that name and argument count gives NaN, so "max(1)" is NaN.
            return double.NaN;
        }
    }
}
