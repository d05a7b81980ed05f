// Stand-in for SQL Server (not the real server): turns the SQL Server forms that the program's
// own SQL uses into MariaDB SQL. Only these forms are handled: dbo. prefixes, [names], TOP n,
// DELETE without FROM, GETDATE(), NEWID(), CONVERT(type,x[,style]), DATEDIFF(unit,a,b),
// CAST(x AS VARCHAR), '+' joining strings, two-argument ISNULL, sysobjects, table-valued
// functions in FROM (run first as the MariaDB procedure of the same name), and procedures run
// as text (EXEC name @p=.. / bare name args) which become CALL with the arguments in the
// procedure's parameter order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    internal enum TokKind { Space, Word, Quoted, Str, Num, Param, Op, Group, Raw }

    internal class Tok
    {
        public TokKind Kind;
        public string Text;
        public List<Tok> Inner;     // for Group: the tokens between the parentheses
        public bool IsString;       // Raw/Group known to give a string

        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }
        public bool Is(string word) { return (Kind == TokKind.Word || Kind == TokKind.Op) && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
    }

    /// <summary>A table-valued function call found in FROM: the procedure to run first and its arguments (MariaDB text).</summary>
    internal class TvfCall
    {
        public string Name;
        public string Args;
    }

    /// <summary>What the translator asks of the database: whether a procedure exists and its parameter names in order.</summary>
    internal interface IProcedureCatalog
    {
        bool IsProcedure(string name);
        IList<string> ParameterNames(string name);
    }

    internal class SqlTranslator
    {
        private static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "LIKE", "IN", "IS", "BETWEEN", "SET", "ON", "AS", "BY",
            "ORDER", "GROUP", "HAVING", "VALUES", "WHEN", "THEN", "ELSE", "END", "JOIN", "INNER", "OUTER", "CROSS",
            "FULL", "UNION", "ALL", "DISTINCT", "TOP", "INTO", "UPDATE", "INSERT", "DELETE", "EXEC", "EXECUTE",
            "RETURN", "ASC", "DESC", "LIMIT", "ESCAPE", "EXISTS", "LEFT", "RIGHT", "CASE"
        };

        private static readonly HashSet<string> StringFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "LEFT", "RIGHT", "SUBSTRING", "LTRIM", "RTRIM", "REPLACE", "UPPER", "LOWER", "CONCAT", "STR", "DATE_FORMAT"
        };

        private readonly IProcedureCatalog _catalog;
        private readonly ISet<string> _stringParams;
        public readonly List<TvfCall> TableFunctions = new List<TvfCall>();

        public SqlTranslator(IProcedureCatalog catalog, ISet<string> stringParams)
        {
            _catalog = catalog;
            _stringParams = stringParams ?? new HashSet<string>();
        }

        #region Lexing

        public static List<Tok> Lex(string sql)
        {
            int i = 0;
            return Lex(sql, ref i, false);
        }

        private static List<Tok> Lex(string s, ref int i, bool inGroup)
        {
            List<Tok> list = new List<Tok>();
            while (i < s.Length)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new Tok(TokKind.Space, s.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    list.Add(new Tok(TokKind.Space, " "));
                }
                else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    list.Add(new Tok(TokKind.Space, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
                {
                    i = c == '\'' ? i + 1 : i + 2;
                    while (i < s.Length)
                    {
                        if (s[i] == '\'' && i + 1 < s.Length && s[i + 1] == '\'') i += 2;
                        else if (s[i] == '\'') { i++; break; }
                        else i++;
                    }
                    // SQL Server reads a backslash in a literal as itself; MariaDB as an escape.
                    list.Add(new Tok(TokKind.Str, s.Substring(start, i - start).Replace("\\", "\\\\")));
                }
                else if (c == '[' || c == '"' || c == '`')
                {
                    char close = c == '[' ? ']' : c;
                    StringBuilder name = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == close && i + 1 < s.Length && s[i + 1] == close) { name.Append(close); i += 2; }
                        else if (s[i] == close) { i++; break; }
                        else name.Append(s[i++]);
                    }
                    list.Add(new Tok(TokKind.Quoted, "`" + name.ToString().Replace("`", "``") + "`"));
                }
                else if (c == '@')
                {
                    i++;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    list.Add(new Tok(TokKind.Param, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < s.Length && char.IsDigit(s[i])) i++;
                    }
                    list.Add(new Tok(TokKind.Num, s.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '$' || s[i] == '#')) i++;
                    list.Add(new Tok(TokKind.Word, s.Substring(start, i - start)));
                }
                else if (c == '(')
                {
                    i++;
                    list.Add(new Tok(TokKind.Group, "") { Inner = Lex(s, ref i, true) });
                }
                else if (c == ')')
                {
                    i++;
                    if (inGroup) return list;
                    list.Add(new Tok(TokKind.Op, ")"));
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>")
                    {
                        i += 2;
                        list.Add(new Tok(TokKind.Op, two == "!<" ? ">=" : two == "!>" ? "<=" : two));
                    }
                    else
                    {
                        i++;
                        list.Add(new Tok(TokKind.Op, c.ToString()));
                    }
                }
            }
            return list;
        }

        public static string Render(IEnumerable<Tok> list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Tok t in list)
            {
                if (t.Kind == TokKind.Group) sb.Append('(').Append(Render(t.Inner)).Append(')');
                else sb.Append(t.Text);
            }
            return sb.ToString();
        }

        /// <summary>Splits a batch into statements at top-level semicolons; a batch that creates a routine stays whole.</summary>
        public static List<List<Tok>> Split(List<Tok> batch)
        {
            List<List<Tok>> result = new List<List<Tok>>();
            List<Tok> words = batch.Where(t => t.Kind == TokKind.Word).Take(4).ToList();
            bool routine = words.Count > 1 && words[0].Is("CREATE") && words.Skip(1).Any(w => w.Is("PROCEDURE") || w.Is("PROC") || w.Is("FUNCTION") || w.Is("TRIGGER"));
            List<Tok> cur = new List<Tok>();
            foreach (Tok t in batch)
            {
                if (!routine && t.Kind == TokKind.Op && t.Text == ";")
                {
                    result.Add(cur);
                    cur = new List<Tok>();
                }
                else cur.Add(t);
            }
            result.Add(cur);
            return result.Where(st => st.Any(t => t.Kind != TokKind.Space)).ToList();
        }

        #endregion

        #region Translation

        /// <summary>Translates one statement to MariaDB text.</summary>
        public string Translate(List<Tok> statement)
        {
            Walk(statement);
            string call = ProcedureCall(statement);
            return call ?? Render(statement);
        }

        private void Walk(List<Tok> seq)
        {
            foreach (Tok t in seq)
                if (t.Kind == TokKind.Group) Walk(t.Inner);

            RemoveDbo(seq);
            Functions(seq);
            Sysobjects(seq);
            DeleteWithoutFrom(seq);
            Top(seq);
            TableFunctionCalls(seq);
            Concat(seq);
            foreach (Tok t in seq)
                if (t.Kind == TokKind.Group && !t.IsString)
                {
                    List<int> inner = NonSpace(t.Inner);
                    if (inner.Count > 0 && OperandEnd(t.Inner, inner, 0) == inner.Count && IsStringOperand(t.Inner, inner, 0, inner.Count))
                        t.IsString = true;
                }
        }

        private static List<int> NonSpace(List<Tok> seq)
        {
            List<int> idx = new List<int>();
            for (int i = 0; i < seq.Count; i++)
                if (seq[i].Kind != TokKind.Space) idx.Add(i);
            return idx;
        }

        private static List<List<Tok>> Args(Tok group)
        {
            List<List<Tok>> args = new List<List<Tok>> { new List<Tok>() };
            foreach (Tok t in group.Inner)
            {
                if (t.Kind == TokKind.Op && t.Text == ",") args.Add(new List<Tok>());
                else args[args.Count - 1].Add(t);
            }
            return args;
        }

        private static string Trimmed(List<Tok> arg) { return Render(arg).Trim(); }

        // dbo.name and [dbo].name: the schema is dropped (in MariaDB it would name a database).
        private static void RemoveDbo(List<Tok> seq)
        {
            for (int i = 0; i + 1 < seq.Count; i++)
            {
                Tok t = seq[i];
                bool dbo = (t.Kind == TokKind.Word && t.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase))
                           || (t.Kind == TokKind.Quoted && t.Text.Equals("`dbo`", StringComparison.OrdinalIgnoreCase));
                if (dbo && seq[i + 1].Kind == TokKind.Op && seq[i + 1].Text == "." && (i == 0 || !(seq[i - 1].Kind == TokKind.Op && seq[i - 1].Text == ".")))
                    seq.RemoveRange(i, 2);
                else if (dbo && seq[i + 1].Kind == TokKind.Op && seq[i + 1].Text == "." && i > 0)
                    seq.RemoveRange(i - 1, 2);   // db.dbo.name -> db.name
            }
        }

        // GETDATE(), NEWID(), ISNULL(a,b), DATEDIFF(unit,a,b), CONVERT(type,x[,style]), CAST(x AS VARCHAR).
        private void Functions(List<Tok> seq)
        {
            for (int i = 0; i < seq.Count; i++)
            {
                Tok w = seq[i];
                if (w.Kind != TokKind.Word) continue;
                int g = i + 1;
                while (g < seq.Count && seq[g].Kind == TokKind.Space) g++;
                if (g >= seq.Count || seq[g].Kind != TokKind.Group) continue;
                Tok group = seq[g];
                List<List<Tok>> args = Args(group);
                string raw = null;
                bool isString = false;

                // NOW() has whole-second precision, unlike SQL Server's GETDATE. ISNULL becomes
                // IFNULL, whose result is not cut to the first argument's type as SQL Server's
                // ISNULL result is.
                if (w.Is("GETDATE") && args.Count == 1 && Trimmed(args[0]) == "") raw = "NOW()";
                else if (w.Is("NEWID") && args.Count == 1 && Trimmed(args[0]) == "") { raw = "UUID()"; isString = true; }
                else if (w.Is("ISNULL") && args.Count == 2) w.Text = "IFNULL";
                else if (w.Is("DATEDIFF") && args.Count == 3)
                {
                    // For units other than days, TIMESTAMPDIFF counts whole elapsed units, while
                    // SQL Server counts boundaries crossed. From 2020-12-31 to 2021-01-01, SQL
                    // Server gives 1 year and TIMESTAMPDIFF gives 0. The day case uses MariaDB
                    // DATEDIFF with its arguments swapped, which compares dates only and so gives
                    // the same result.
                    string unit = Trimmed(args[0]).ToLowerInvariant();
                    string a = Trimmed(args[1]), b = Trimmed(args[2]);
                    if (unit == "dd" || unit == "d" || unit == "day") raw = "DATEDIFF(" + b + "," + a + ")";
                    else raw = "TIMESTAMPDIFF(" + DatePart(unit) + "," + a + "," + b + ")";
                }
                else if (w.Is("CONVERT") && args.Count >= 2)
                {
                    string charLen;
                    string type = Trimmed(args[0]);
                    string x = Trimmed(args[1]);
                    // A VARCHAR with no length becomes CHAR with no length, so nothing is cut. SQL
                    // Server's CAST and CONVERT treat such a VARCHAR as 30 characters.
                    if (IsCharType(args[0], out charLen))
                    {
                        isString = true;
                        // Only the styles listed in DateStyle are formatted. Any other style, such
                        // as 103, falls back to a plain CAST with the style ignored, where SQL
                        // Server would apply it.
                        string format = args.Count > 2 ? DateStyle(Trimmed(args[2])) : null;
                        if (format != null) raw = charLen != null ? "LEFT(DATE_FORMAT(" + x + ",'" + format + "')," + charLen + ")" : "DATE_FORMAT(" + x + ",'" + format + "')";
                        else raw = "CAST(" + x + " AS CHAR" + (charLen != null ? "(" + charLen + ")" : "") + ")";
                    }
                    else raw = "CAST(" + x + " AS " + CastType(type) + ")";
                }
                else if (w.Is("CAST"))
                {
                    List<Tok> inner = group.Inner;
                    List<int> idx = NonSpace(inner);
                    for (int k = 0; k + 1 < idx.Count; k++)
                    {
                        if (!inner[idx[k]].Is("AS")) continue;
                        string charLen;
                        List<Tok> typeToks = inner.GetRange(idx[k + 1], inner.Count - idx[k + 1]);
                        group.IsString = IsCharType(typeToks, out charLen);
                        inner[idx[k + 1]].Text = group.IsString ? "CHAR" + (charLen != null ? "(" + charLen + ")" : "") : CastType(Render(typeToks).Trim());
                        inner.RemoveRange(idx[k + 1] + 1, inner.Count - idx[k + 1] - 1);
                        break;
                    }
                }
                if (raw != null)
                {
                    seq.RemoveRange(i, g - i + 1);
                    seq.Insert(i, new Tok(TokKind.Raw, raw) { IsString = isString });
                }
            }
        }

        private static bool IsCharType(List<Tok> typeToks, out string length)
        {
            length = null;
            List<Tok> t = typeToks.Where(x => x.Kind != TokKind.Space).ToList();
            if (t.Count == 0 || t[0].Kind != TokKind.Word) return false;
            string n = t[0].Text.ToUpperInvariant();
            if (n != "VARCHAR" && n != "NVARCHAR" && n != "CHAR" && n != "NCHAR") return false;
            if (t.Count > 1 && t[1].Kind == TokKind.Group)
            {
                string len = Render(t[1].Inner).Trim();
                if (!len.Equals("max", StringComparison.OrdinalIgnoreCase)) length = len;
            }
            return true;
        }

        private static string CastType(string type)
        {
            string t = type.ToUpperInvariant();
            // SIGNED is 64-bit, so a value too large for SQL Server's INT gives no overflow error
            // here. BIT becomes UNSIGNED, which keeps 5 as 5, where SQL Server's CAST to BIT gives
            // 1.
            if (t == "INT" || t == "BIGINT" || t == "SMALLINT" || t == "TINYINT") return "SIGNED";
            if (t == "FLOAT" || t == "REAL") return "DOUBLE";
            if (t == "BIT") return "UNSIGNED";
            if (t.StartsWith("DATETIME") || t == "SMALLDATETIME") return "DATETIME";
            if (t == "MONEY") return "DECIMAL(19,4)";
            return type;
        }

        private static string DateStyle(string style)
        {
            switch (style)
            {
                case "112": return "%Y%m%d";
                case "111": return "%Y/%m/%d";
                case "102": return "%Y.%m.%d";
                case "23": return "%Y-%m-%d";
                case "108": case "8": return "%H:%i:%s";
                case "120": case "20": return "%Y-%m-%d %H:%i:%s";
                // %f prints six fractional digits, whereas SQL Server's style 121 on a datetime
                // prints three.
                case "121": case "21": return "%Y-%m-%d %H:%i:%s.%f";
                default: return null;
            }
        }

        private static string DatePart(string unit)
        {
            switch (unit)
            {
                case "yy": case "yyyy": case "year": return "YEAR";
                case "qq": case "q": case "quarter": return "QUARTER";
                case "mm": case "m": case "month": return "MONTH";
                case "wk": case "ww": case "week": return "WEEK";
                case "hh": case "hour": return "HOUR";
                case "mi": case "n": case "minute": return "MINUTE";
                case "ss": case "s": case "second": return "SECOND";
                default: return unit.ToUpperInvariant();
            }
        }

        // sysobjects (type 'U' tables, 'V' views) over information_schema.
        private static void Sysobjects(List<Tok> seq)
        {
            // Gives only name and type, and only for tables and views of the current database. SQL
            // Server's sysobjects also lists procedures, constraints and other objects, and has
            // further columns such as id and xtype.
            for (int i = 0; i < seq.Count; i++)
                if (seq[i].Kind == TokKind.Word && seq[i].Is("sysobjects"))
                    seq[i] = new Tok(TokKind.Raw, "(SELECT TABLE_NAME AS name, CASE TABLE_TYPE WHEN 'VIEW' THEN 'V' ELSE 'U' END AS type FROM information_schema.TABLES WHERE TABLE_SCHEMA=DATABASE()) AS sysobjects");
        }

        // DELETE table WHERE .. -> DELETE FROM table WHERE ..
        private static void DeleteWithoutFrom(List<Tok> seq)
        {
            List<int> idx = NonSpace(seq);
            for (int k = 0; k + 1 < idx.Count; k++)
            {
                if (!seq[idx[k]].Is("DELETE") || seq[idx[k + 1]].Is("FROM")) continue;
                if (k + 2 < idx.Count && seq[idx[k + 2]].Is("FROM")) continue;   // DELETE alias FROM ..
                seq.Insert(idx[k + 1], new Tok(TokKind.Raw, "FROM "));
                return;
            }
        }

        // SELECT [DISTINCT] TOP n .. -> SELECT [DISTINCT] .. LIMIT n (at the end of the same query level).
        private static void Top(List<Tok> seq)
        {
            List<int> idx = NonSpace(seq);
            for (int k = 0; k + 2 < idx.Count; k++)
            {
                if (!seq[idx[k]].Is("SELECT")) continue;
                int t = k + 1;
                if (seq[idx[t]].Is("DISTINCT") || seq[idx[t]].Is("ALL")) t++;
                if (t + 1 >= idx.Count || !seq[idx[t]].Is("TOP")) continue;
                Tok n = seq[idx[t + 1]];
                string count = n.Kind == TokKind.Group ? Render(n.Inner).Trim() : n.Text;
                // the end of this query: the end of the sequence (statement or parenthesised subquery)
                int end = seq.Count;
                while (end > 0 && seq[end - 1].Kind == TokKind.Space) end--;
                seq.Insert(end, new Tok(TokKind.Raw, " LIMIT " + count));
                int removeTo = idx[t + 1] + 1;
                if (removeTo < seq.Count && seq[removeTo].Kind == TokKind.Space) removeTo++;
                seq.RemoveRange(idx[t], removeTo - idx[t]);
                return;
            }
        }

        // FROM ufn_X(args): the procedure ufn_X runs first and fills a temporary table ufn_X.
        private void TableFunctionCalls(List<Tok> seq)
        {
            if (_catalog == null) return;
            List<int> idx = NonSpace(seq);
            for (int k = 1; k + 1 < idx.Count; k++)
            {
                Tok name = seq[idx[k]], group = seq[idx[k + 1]];
                if (name.Kind != TokKind.Word || group.Kind != TokKind.Group) continue;
                // Only the first table-valued function at each query level is replaced, whereas
                // SQL Server accepts any number of them.
                if (!seq[idx[k - 1]].Is("FROM") && !seq[idx[k - 1]].Is("JOIN")) continue;
                if (!_catalog.IsProcedure(name.Text)) continue;
                TableFunctions.Add(new TvfCall { Name = name.Text, Args = Render(group.Inner) });
                seq.RemoveRange(idx[k] + 1, idx[k + 1] - idx[k]);
                return;
            }
        }

        // a + b + c where one operand is a string -> CONCAT(a,b,c)
        private void Concat(List<Tok> seq)
        {
            List<int> idx = NonSpace(seq);
            for (int k = 0; k < idx.Count; k++)
            {
                if (!IsAtomStart(seq, idx, k)) continue;
                List<int[]> operands = new List<int[]>();
                int e = OperandEnd(seq, idx, k);
                operands.Add(new[] { k, e });
                while (e + 1 < idx.Count && seq[idx[e]].Kind == TokKind.Op && seq[idx[e]].Text == "+" && IsAtomStart(seq, idx, e + 1))
                {
                    int e2 = OperandEnd(seq, idx, e + 1);
                    operands.Add(new[] { e + 1, e2 });
                    e = e2;
                }
                // A + chain becomes CONCAT only when one of its operands is known to give a
                // string. Two string columns, or parameters not listed as strings, stay as +, and
                // MariaDB then adds them as numbers where SQL Server would join them.
                if (operands.Count > 1 && operands.Any(o => IsStringOperand(seq, idx, o[0], o[1])))
                {
                    string text = "CONCAT(" + string.Join(",", operands.Select(o => Render(seq.GetRange(idx[o[0]], idx[o[1] - 1] - idx[o[0]] + 1)).Trim())) + ")";
                    int from = idx[k], to = idx[e - 1];
                    seq.RemoveRange(from, to - from + 1);
                    seq.Insert(from, new Tok(TokKind.Raw, text) { IsString = true });
                    idx = NonSpace(seq);
                    e = k + 1;
                }
                k = e - 1;
            }
        }

        private static bool IsAtomStart(List<Tok> seq, List<int> idx, int k)
        {
            if (k >= idx.Count) return false;
            Tok t = seq[idx[k]];
            switch (t.Kind)
            {
                case TokKind.Quoted: case TokKind.Str: case TokKind.Num: case TokKind.Param: case TokKind.Group: case TokKind.Raw:
                    return true;
                case TokKind.Word:
                    if (t.Is("CASE")) return true;
                    if (!Keywords.Contains(t.Text)) return true;
                    return (t.Is("LEFT") || t.Is("RIGHT")) && k + 1 < idx.Count && seq[idx[k + 1]].Kind == TokKind.Group;
                default:
                    return false;
            }
        }

        /// <summary>Index (into idx) just past the operand that starts at k: atoms joined by . * / %.</summary>
        private static int OperandEnd(List<Tok> seq, List<int> idx, int k)
        {
            int p = AtomEnd(seq, idx, k);
            while (p + 1 < idx.Count && seq[idx[p]].Kind == TokKind.Op && ".*/%".Contains(seq[idx[p]].Text) && IsAtomStart(seq, idx, p + 1))
                p = AtomEnd(seq, idx, p + 1);
            return p;
        }

        private static int AtomEnd(List<Tok> seq, List<int> idx, int k)
        {
            Tok t = seq[idx[k]];
            if (t.Is("CASE"))
            {
                int depth = 0;
                for (int p = k; p < idx.Count; p++)
                {
                    if (seq[idx[p]].Is("CASE")) depth++;
                    else if (seq[idx[p]].Is("END") && --depth == 0) return p + 1;
                }
                return idx.Count;
            }
            if (t.Kind == TokKind.Word && k + 1 < idx.Count && seq[idx[k + 1]].Kind == TokKind.Group) return k + 2;
            return k + 1;
        }

        private bool IsStringOperand(List<Tok> seq, List<int> idx, int from, int to)
        {
            if (to - from == 1)
            {
                Tok t = seq[idx[from]];
                if (t.Kind == TokKind.Str) return true;
                if (t.Kind == TokKind.Param) return _stringParams.Contains(t.Text);
                return (t.Kind == TokKind.Raw || t.Kind == TokKind.Group) && t.IsString;
            }
            if (to - from == 2 && seq[idx[from]].Kind == TokKind.Word && seq[idx[from + 1]].Kind == TokKind.Group)
                return StringFunctions.Contains(seq[idx[from]].Text) || seq[idx[from + 1]].IsString;
            return false;
        }

        // EXEC name @a=1,@b=2 / name arg,arg -> CALL name(..) in the procedure's parameter order.
        private string ProcedureCall(List<Tok> seq)
        {
            List<int> idx = NonSpace(seq);
            if (idx.Count == 0) return null;
            int k = 0;
            if (seq[idx[0]].Is("EXEC") || seq[idx[0]].Is("EXECUTE")) k = 1;
            if (k >= idx.Count) return null;
            Tok nameTok = seq[idx[k]];
            if (nameTok.Kind != TokKind.Word && nameTok.Kind != TokKind.Quoted) return null;
            string name = nameTok.Text.Trim('`');
            if (k == 0 && (Keywords.Contains(name) || _catalog == null || !_catalog.IsProcedure(name))) return null;

            List<List<Tok>> args = new List<List<Tok>>();
            if (k + 1 < idx.Count)
                args = Args(new Tok(TokKind.Group, "") { Inner = seq.GetRange(idx[k + 1], seq.Count - idx[k + 1]) });

            IList<string> paramNames = _catalog != null ? _catalog.ParameterNames(name) : null;
            List<string> positional = new List<string>();
            Dictionary<string, string> named = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (List<Tok> arg in args)
            {
                List<Tok> a = arg.Where(t => t.Kind != TokKind.Space).ToList();
                if (a.Count > 0 && (a[a.Count - 1].Is("OUTPUT") || a[a.Count - 1].Is("OUT"))) a.RemoveAt(a.Count - 1);
                if (a.Count >= 3 && a[0].Kind == TokKind.Param && a[1].Kind == TokKind.Op && a[1].Text == "=")
                    named[a[0].Text.TrimStart('@')] = Render(a.Skip(2));
                else if (a.Count > 0)
                    positional.Add(Render(a));
            }
            List<string> values = new List<string>(positional);
            if (paramNames != null)
                for (int p = positional.Count; p < paramNames.Count; p++)
                {
                    string v;
                    // A parameter given neither by position nor by name gets NULL here. SQL Server
                    // would use the default declared in the procedure.
                    values.Add(named.TryGetValue(paramNames[p], out v) ? v : "NULL");
                }
            return "CALL " + name + "(" + string.Join(",", values) + ")";
        }

        #endregion
    }
}
