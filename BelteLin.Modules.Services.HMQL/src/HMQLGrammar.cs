using Irony.Parsing;

namespace BelteLin.Modules.Services.HMQL
{
    /// <summary>
    /// The grammar of HMQL, a small SELECT language over the player's hands, stats, tournaments and hand histories:
    /// SELECT [ALL] columns FROM table [WHERE expr] [GROUP BY ids] [ORDER BY id [ASC|DESC], ...] [LIMIT n[, offset]].
    /// The query processors read the parse tree by node name and by child position: the root's children are, in order,
    /// SELECT, selRestrOpt, selList (2), fromClauseOpt, whereClauseOpt, groupClauseOpt (5), orderClauseOpt and limitClauseOpt,
    /// and the optional clauses are always present (empty when not written).
    /// </summary>
    public class HMQLGrammar : Grammar
    {
        public HMQLGrammar() : base(false)
        {
            var number = new NumberLiteral("number", NumberOptions.AllowSign);
            var stringLiteral = new StringLiteral("string", "'", StringOptions.AllowsDoubledQuote);
            var idSimple = new IdentifierTerminal("id_simple");
            var comma = ToTerm(",");

            var selectStmt = new NonTerminal("selectStmt");
            var selRestrOpt = new NonTerminal("selRestrOpt");
            var selList = new NonTerminal("selList");
            var columnItemList = new NonTerminal("columnItemList");
            var columnItem = new NonTerminal("columnItem");
            var columnSource = new NonTerminal("columnSource");
            var fromClauseOpt = new NonTerminal("fromClauseOpt");
            var tableName = new NonTerminal("tableName");
            var whereClauseOpt = new NonTerminal("whereClauseOpt");
            var groupClauseOpt = new NonTerminal("groupClauseOpt");
            var idList = new NonTerminal("idList");
            var orderClauseOpt = new NonTerminal("orderClauseOpt");
            var orderList = new NonTerminal("orderList");
            var orderMember = new NonTerminal("orderMember");
            var orderDirOpt = new NonTerminal("orderDirOpt");
            var limitClauseOpt = new NonTerminal("limitClauseOpt");
            var limitList = new NonTerminal("limitList");
            var id = new NonTerminal("Id");
            var expression = new NonTerminal("expression");
            var term = new NonTerminal("term");
            var parExpr = new NonTerminal("parExpr");
            var binExpr = new NonTerminal("binExpr");
            var binOp = new NonTerminal("binOp");
            var handField = new NonTerminal("handField");
            var boolLiteral = new NonTerminal("bool_literal");
            var dateLiteral = new NonTerminal("date_literal");

            Root = selectStmt;
            selectStmt.Rule = ToTerm("select") + selRestrOpt + selList + fromClauseOpt + whereClauseOpt + groupClauseOpt + orderClauseOpt + limitClauseOpt;
            // SELECT ALL is a plain SELECT; the slot keeps the select list at the root's child 2.
            selRestrOpt.Rule = Empty | "all";
            selList.Rule = columnItemList | "*";
            columnItemList.Rule = MakePlusRule(columnItemList, comma, columnItem);
            columnItem.Rule = columnSource;
            columnSource.Rule = id;
            id.Rule = idSimple;

            fromClauseOpt.Rule = Empty | "from" + tableName;
            tableName.Rule = ToTerm("hands") | "stats" | "tournaments" | "handhistories";
            whereClauseOpt.Rule = Empty | "where" + expression;
            groupClauseOpt.Rule = Empty | "group" + ToTerm("by") + idList;
            idList.Rule = MakePlusRule(idList, comma, id);
            orderClauseOpt.Rule = Empty | "order" + ToTerm("by") + orderList;
            orderList.Rule = MakePlusRule(orderList, comma, orderMember);
            orderMember.Rule = id + orderDirOpt;
            orderDirOpt.Rule = Empty | "asc" | "desc";
            limitClauseOpt.Rule = Empty | "limit" + limitList;
            // The comma is no punctuation: "limit 10, 20" gives limit, comma and offset (lists leave their commas out).
            limitList.Rule = number | number + comma + number;

            expression.Rule = term | binExpr;
            term.Rule = handField | number | stringLiteral | boolLiteral | dateLiteral | parExpr;
            parExpr.Rule = "(" + expression + ")";
            binExpr.Rule = expression + binOp + expression;
            binOp.Rule = ToTerm("=") | ">" | ">=" | "<" | "<=" | "+" | "-" | "*" | "/" | "AND" | "OR";
            handField.Rule = idSimple;
            boolLiteral.Rule = ToTerm("true") | "false";
            dateLiteral.Rule = "date" + stringLiteral;

            RegisterOperators(10, "*", "/");
            RegisterOperators(9, "+", "-");
            RegisterOperators(8, "=", ">", ">=", "<", "<=");
            RegisterOperators(7, "AND");
            RegisterOperators(6, "OR");

            MarkPunctuation("(", ")");
            MarkTransient(expression, term, parExpr);
            // binOp stays a node (the expression builder reads its child), so it takes its operator's precedence.
            binOp.SetFlag(TermFlags.InheritPrecedence);
        }
    }
}
