/*
 * Turns the where clause of an Irony parse tree into a LINQ expression tree over a hand parameter.
 * CreateExpression dispatches on each node's term name and recurses through the tree. Each binary
 * node first looks up a type hint from the first property of T found under it. That hint is passed
 * down, so number literals and enum names become constants of the property's type. Identifiers
 * become enum constants when the hint is an enum and one of its names matches; otherwise they
 * become property accesses on the parameter. A null result means nothing was built, as with an
 * absent condition, an unknown term or an unknown operator.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Modules.Services.HMQL.Properties;
using Irony.Parsing;

namespace BelteLin.Modules.Services.HMQL.QueryProcessors
{
    /// <summary>
    /// T is used only for reflection in GetTypeHint, while property accesses are built on the type
    /// of handParam, so the two need matching property names for hints and properties to agree.
    /// </summary>
    internal class ExpressionTreeBuilder<T>
    {
        /*
         * Builds an expression tree from the nodes of the parse tree
         */

        internal Expression CreateExpression(ParseTreeNode node, ParameterExpression handParam, Type typeHint = null)
        {
            switch (node.Term.Name)
            {
                case "whereClauseOpt": /* top level production node*/
                    // The condition is the second child. With fewer than two children there is no
                    // condition, and null tells the caller to skip filtering.
                    if (node.ChildNodes.Count < 2)
                        return null;
                    
                    return CreateExpression(node.ChildNodes[1], handParam, typeHint);

                case "exprList":
                    // Only the first child of an expression list is built; any further items are
                    // not read.
                    return CreateBinaryExpression(node.ChildNodes[0], handParam, typeHint);

                case "binExpr":
                    return CreateBinaryExpression(node, handParam, typeHint);

                case "handField":
                    return CreateFieldExpression(node, handParam, typeHint);
                case "Id":
                    return CreateFieldExpression(node, handParam, typeHint);
                
                case "number":
                    // The token value is first widened to decimal and then narrowed to the hint's
                    // type, so 5 compared with an int property becomes the int constant 5.
                    return CreateNumberLiteralExpression(Convert.ToDecimal(node.Token.Value), typeHint);
                
                case "string":
                    return CreateStringLiteralExpression(Convert.ToString(node.Token.Value));

                case "bool_literal":
                    // The token is on the first child. The test is lowercased and prefix-based, so
                    // TRUE yields true, and anything not starting with true yields false.
                    return CreateBooleanLiteralExpression(node.ChildNodes[0].Token.Value.ToString().ToLower().StartsWith("true"));

                case "date_literal":
                    return CreateDateLiteralExpression(node);
                default:
                    return null;
            }
        }

        private Expression CreateBinaryExpression(ParseTreeNode node, ParameterExpression handParam, Type typeHint)
        {
            // The hint comes from the first property found anywhere under this node, so a literal
            // like 5 in "Stakes > 5" is typed to match the property and Expression.Equal and the
            // other operators get operands of the same type. A node of literals only, like 100 * 10
            // in "Stakes - 100 * 10 > 0", takes the hint of the expression around it.
            var hint = GetTypeHint(node) ?? typeHint;

            Expression left = CreateExpression(node.ChildNodes[0], handParam, hint);
            Expression right = CreateExpression(node.ChildNodes[2], handParam, hint);

            BinaryExpression bex = null;
            // The operator sits one level down: child 1 is an operator node whose own first
            // child's term name is the symbol. An unmatched symbol leaves bex null, and null is
            // returned.
            switch (node.ChildNodes[1].ChildNodes[0].Term.Name)
            {
                case "=":
                    bex = Expression.Equal(left, right);
                    break;
                case ">":
                    bex = Expression.GreaterThan(left, right);
                    break;
                case ">=":
                    bex = Expression.GreaterThanOrEqual(left, right);
                    break;
                case "<":
                    bex = Expression.LessThan(left, right);
                    break;
                case "<=":
                    bex = Expression.LessThanOrEqual(left, right);
                    break;
                case "+":
                    bex = Expression.Add(left, right);
                    break;
                case "-":
                    bex = Expression.Subtract(left, right);
                    break;
                case "*":
                    bex = Expression.Multiply(left, right);
                    break;
                case "/":
                    bex = Expression.Divide(left, right);
                    break;
                case "AND":
                    // With boolean operands, Expression.And and Expression.Or are the
                    // non-short-circuit forms, so both sides are always evaluated.
                    bex = Expression.And(left, right);
                    break;
                case "OR":
                    bex = Expression.Or(left, right);
                    break;
                default:
                    break;
            }

            return bex;
        }

        private static Expression CreateNumberLiteralExpression(decimal arg, Type typeHint)
        {
            // Convert rounds fractional values to the nearest integer, with ties going to the even
            // number, and throws OverflowException when the value does not fit, for example 300
            // with a byte hint.
            if (typeHint == typeof(byte))
            {
                return Expression.Constant(Convert.ToByte(arg)); 
            }
            if (typeHint == typeof(int))
            {
                return Expression.Constant(Convert.ToInt32(arg));
            }
            if (typeHint == typeof(long))
            {
                return Expression.Constant(Convert.ToInt64(arg));
            }
            if (typeHint == typeof(short))
            {
                return Expression.Constant(Convert.ToInt16(arg));
            }
            if (typeHint == typeof(double))
            {
                return Expression.Constant(Convert.ToDouble(arg));
            }
            if (typeHint == typeof(decimal))
            {
                return Expression.Constant(arg); 
            }
            // Any other hint, including none, an enum or DateTime, leaves the literal as a decimal
            // constant. Expression's operator factories throw when the two operand types differ,
            // so a decimal next to an int property fails the query.
            return Expression.Constant(arg);
        }

        private static Expression CreateStringLiteralExpression(string arg)
        {
            return Expression.Constant(arg);
        }

        private static Expression CreateBooleanLiteralExpression(bool arg)
        {
            return Expression.Constant(arg);
        }

        private static Expression CreateDateLiteralExpression(ParseTreeNode node)
        {
            // The date text is read from the second child only.
            var dateString = node.ChildNodes[1].Token.Value.ToString();

            DateTime dateTime;

            // The date-only format is tried first. The second format accepts a 12-hour time with
            // an AM or PM designator. Both use the invariant culture, so parsing does not depend
            // on the machine's locale.
            if (DateTime.TryParseExact(dateString, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
            {
                return Expression.Constant(dateTime);
            }

            if (DateTime.TryParseExact(dateString, "yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
            {
                return Expression.Constant(dateTime);
            }

            // Text that fits neither format fails the whole query, with a resource message that
            // includes the text.
            throw new ApplicationException(string.Format(Resources.ExpressionBuilder_InvalidDateLiteral, dateString));
        }

        private static Expression CreateFieldExpression(ParseTreeNode node, ParameterExpression handParam, Type typeHint = null)
        {
            // An enum hint means the other operand is an enum property, so a bare name that is a
            // member of that enum becomes its value. A name that is not a member, including the
            // property's own name, falls through to a property access.
            if ((null != typeHint) && typeHint.IsEnum)
            {
                //enum value
                var names = Enum.GetNames(typeHint.UnderlyingSystemType);
                var vals = Enum.GetValues(typeHint.UnderlyingSystemType);

                // Matching against the enum's member names is exact and case-sensitive.
                var retVal = names.Where(n => n == node.ChildNodes[0].Token.Value.ToString()).FirstOrDefault();

                if (!string.IsNullOrEmpty(retVal))
                {
                    var index = Array.IndexOf(names, node.ChildNodes[0].Token.Value.ToString());

                    if (0 <= index)
                    {
                        var val = vals.GetValue(index);

                        // The constant is typed as the enum itself, so it compares directly with
                        // the enum property.
                        return Expression.Constant(val, typeHint.UnderlyingSystemType);
                    }
                }
            }

            var propertyName = node.ChildNodes[0].Token.Value.ToString();
            // Expression.Property throws ArgumentException when the parameter's type has no such
            // property, and that fails the query.
            return Expression.Property(handParam, propertyName);
        }

        private static Type GetTypeHint(ParseTreeNode node)
        {
            // Property names are looked up case-insensitively on T. An identifier that names no
            // property of T, such as an enum member, gives no hint, and the search moves on to its
            // children.
            if (node.Term.Name == "handField" || node.Term.Name == "Id")
            {
                var propertyName = node.ChildNodes[0].Token.Value.ToString();
                PropertyInfo pi = typeof(T).GetProperty(propertyName, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);

                if (pi != null)
                {
                    return pi.PropertyType;
                }
            }

            // Children are searched depth-first, left to right, and the first hint found wins. So
            // in A > B the type of A is used, even if B's type differs.
            return node.ChildNodes.Select(GetTypeHint).FirstOrDefault(typeHint => typeHint != null);
        }
    }
}
