/*
 * Reads the order-by clause of a parse tree into a list of field names with their directions. It
 * also provides extension methods that sort an IQueryable by a property path given as text. Those
 * extensions share ApplyOrder, which resolves a dotted path by reflection into a typed key lambda.
 * ApplyOrder then invokes the matching Queryable method, so the sort stays an expression the
 * queryable's provider can translate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using BelteLin.Infrastructure.Enums.Poker;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Modules.Services.HMQL.Properties;
using Irony.Parsing;

namespace BelteLin.Modules.Services.HMQL.QueryProcessors
{
    internal static class OrderByExpressionBuilder
    {
        /*
         * Looks for an orderBy clause and parses it into a list
         * of sort fields with their directions
         */

        /// <summary>
        /// parses a query for an orderby clause
        /// </summary>
        /// <param name="parseTree"></param>
        internal static List<Tuple<string, OrderByDirection>> GetOrderByFields(ParseTree parseTree)
        {
            var sortFields = new List<Tuple<string, OrderByDirection>>();

            // First throws InvalidOperationException when the root has no orderClauseOpt child, so
            // that node must always be present.
            var orderClause = parseTree.Root.ChildNodes.First(n => n.Term.Name == "orderClauseOpt");

            if (orderClause == null)
            {
                return sortFields;
            }

            var orderList = orderClause.ChildNodes.FirstOrDefault(t => t.Term.Name == "orderList");

            if (orderList == null)
            {
                return sortFields;
            }

            foreach (var orderItem in orderList.ChildNodes)
            {
                // Each order item needs an Id child and an orderDirOpt child; First throws when
                // either is missing.
                var id = orderItem.ChildNodes.First(m => m.Term.Name == "Id");
                var fieldName = id.ChildNodes[0].Token.Text;
                var orderDir = orderItem.ChildNodes.First(m => m.Term.Name == "orderDirOpt");

                // Only an explicit desc, in any letter case, gives Descending. An empty direction
                // node or any other word gives Ascending.
                var direction =  orderDir.ChildNodes.Count > 0 && orderDir.ChildNodes[0].Token.Text.ToLower() == "desc" ? OrderByDirection.Descending : OrderByDirection.Ascending;
                

                if (id != null)
                {
                    sortFields.Add(new Tuple<string, OrderByDirection>(fieldName, direction));
                }
            }

            return sortFields;
        }
        public static IOrderedQueryable<T> OrderBy<T>(this IQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "OrderBy");
        }

        public static IOrderedQueryable<T> OrderByDescending<T>(this IQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "OrderByDescending");
        }

        /// <summary>
        /// The ThenBy forms need a source already sorted by one of the OrderBy forms, and they add
        /// a secondary key to that sort.
        /// </summary>
        public static IOrderedQueryable<T> ThenBy<T>(this IOrderedQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "ThenBy");
        }

        public static IOrderedQueryable<T> ThenByDescending<T>(this IOrderedQueryable<T> source, string property)
        {
            return ApplyOrder<T>(source, property, "ThenByDescending");
        }

        private static IOrderedQueryable<T> ApplyOrder<T>(this IQueryable<T> source, string property, string methodName)
        {
            // Each dotted segment is resolved on the type of the previous one, so A.B builds x =>
            // x.A.B, and the key type becomes the type of B.
            string[] props = property.Split('.');
            Type type = typeof(T);
            ParameterExpression arg = Expression.Parameter(type, "x");
            Expression expr = arg;
            foreach (string pro in props)
            {
                // use reflection (not ComponentModel) to mirror LINQ
                PropertyInfo pi = type.GetProperty(pro, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                // Names are matched case-insensitively, and an unknown segment stops with an
                // ApplicationException naming that segment.
                if (pi == null)
                {
                    throw new ApplicationException(string.Format(Resources.OrderByExpressionBuilder_PropertyNotFound, pro));
                }
                expr = Expression.Property(expr, pi);
                type = pi.PropertyType;
            }
    
            Type delegateType = typeof(Func<,>).MakeGenericType(typeof(T), type);
    
            LambdaExpression lambda = Expression.Lambda(delegateType, expr, arg);
            // Among the Queryable overloads with this name, only the one with two generic
            // arguments and two parameters is picked, which excludes the form taking an IComparer.
            // Single throws if none or several match.
            MethodInfo mi = typeof(Queryable).GetMethods().Single(method => method.Name == methodName && method.IsGenericMethodDefinition && method.GetGenericArguments().Length == 2 && method.GetParameters().Length == 2).MakeGenericMethod(typeof(T), type);
            // The Queryable method is static, so null is passed as the target, and the returned
            // object is cast to the ordered queryable it produces.
            object result = mi.Invoke(null, new object[] { source, lambda });
            return (IOrderedQueryable<T>)result;
        }
    }
}
