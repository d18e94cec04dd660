namespace BelteLin.Modules.Services.HMQL.Properties
{
    /// <summary>
    /// The messages of the HMQL engine and its query processors.
    /// </summary>
    internal static class Resources
    {
        /// <summary>{0} the parser's message, {1} its location (line:column).</summary>
        internal static string HMQLEngine_ParserErrorTemplate
        {
            get { return "{0} at {1}"; }
        }

        internal static string HMQLEngine_ExpectedSelectStatement
        {
            get { return "Expected a SELECT statement."; }
        }

        internal static string HMQLEngine_ExpectedValidFromTable
        {
            get { return "Expected a FROM clause naming hands, stats, tournaments or handhistories."; }
        }

        internal static string HMQLEngine_NoQueryProcessorFound
        {
            get { return "No query processor was found for the query."; }
        }

        /// <summary>{0} the date text.</summary>
        internal static string ExpressionBuilder_InvalidDateLiteral
        {
            get { return "Invalid date literal '{0}': expected yyyy-MM-dd or yyyy-MM-dd hh:mm:ss AM/PM."; }
        }

        /// <summary>{0} the property name.</summary>
        internal static string OrderByExpressionBuilder_PropertyNotFound
        {
            get { return "Cannot order by '{0}': there is no such field."; }
        }
    }
}
