// Stand-in for SQL Server's client and server: this project has no SQL Server, so these classes
// hand every call on to PostgreSQL through Npgsql. This file turns the T-SQL idioms the code uses
// into PostgreSQL (see shared/ref/sql-inventory.md §1 and §7); what PostgreSQL can define itself
// (getdate, isnull, isnumeric, text +) is in stubs/sqlserver.sql instead.
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
    internal static class TSqlRewriter
    {
        // A node is a token (Kids == null) or a parenthesised group (Text == null).
        sealed class Node
        {
            public string Text;
            public List<Node> Kids;
            public Node(string text) { Text = text; }
            public Node(List<Node> kids) { Kids = kids; }
            public override string ToString() => Kids == null ? Text : "(" + Join(Kids) + ")";
        }

        // Words that end an expression; used to find select lists and + chains.
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "select", "from", "where", "and", "or", "not", "as", "on", "then", "else", "when", "end",
            "case", "like", "in", "is", "between", "by", "order", "group", "having", "union", "set",
            "values", "into", "join", "inner", "outer", "cross", "full", "left", "right", "top",
            "distinct", "all", "exists", "asc", "desc", "limit", "with", "update", "delete", "insert",
            "except", "intersect", "null" };

        /// <summary>Rewrites T-SQL text; tables named in (tablockx) hints are added to locks.</summary>
        public static string Rewrite(string sql, List<string> locks)
        {
            var statements = new List<string>();
            foreach (var statement in SplitStatements(Parse(Tokenize(sql))))
            {
                Level(statement, locks);
                Execute(statement);
                statements.Add(Join(statement));
            }
            return string.Join(";", statements);
        }

        /// <summary>The spelling of each identifier in the text, by its lower-case form: aliases
        /// after AS first, then the first occurrence.</summary>
        public static Dictionary<string, string> Spellings(string sql)
        {
            var map = new Dictionary<string, string>();
            var toks = Tokenize(sql).Where(t => !IsSpace(t)).ToList();
            for (int pass = 0; pass < 2; pass++)
                for (int i = 0; i < toks.Count; i++)
                {
                    string t = toks[i].StartsWith("[") ? toks[i].Trim('[', ']') : toks[i];
                    if (!IsIdentifier(t) || (pass == 0 && (i == 0 || !toks[i - 1].Equals("as", StringComparison.OrdinalIgnoreCase))))
                        continue;
                    if (!map.ContainsKey(t.ToLowerInvariant())) map[t.ToLowerInvariant()] = t;
                }
            return map;
        }

        // ---- tokens and groups ----

        static List<string> Tokenize(string s)
        {
            var toks = new List<string>();
            for (int i = 0; i < s.Length;)
            {
                char c = s[i];
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                else if (c == '-' && j < s.Length && s[j] == '-')
                    while (j < s.Length && s[j] != '\n') j++;
                else if (c == '/' && j < s.Length && s[j] == '*')
                    j = s.IndexOf("*/", j + 1) is int e && e >= 0 ? e + 2 : s.Length;
                else if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    while (j < s.Length)
                        if (s[j] != close) j++;
                        else if (j + 1 < s.Length && s[j + 1] == close) j += 2;
                        else { j++; break; }
                }
                else if (IsWordChar(c) || c == '@' || c == '#')
                    while (j < s.Length && (IsWordChar(s[j]) || s[j] == '@' || s[j] == '#' || s[j] == '$')) j++;
                else if ("<>!|:".IndexOf(c) >= 0 && j < s.Length && "=>|:".IndexOf(s[j]) >= 0)
                    j++;
                toks.Add(s.Substring(i, j - i));
                i = j;
            }
            return toks;
        }

        static List<Node> Parse(List<string> toks)
        {
            int i = 0;
            var top = Group(toks, ref i);
            while (i < toks.Count) { top.Add(new Node(toks[i++])); top.AddRange(Group(toks, ref i)); } // stray ')'
            return top;
        }

        static List<Node> Group(List<string> toks, ref int i)
        {
            var list = new List<Node>();
            while (i < toks.Count)
            {
                string t = toks[i];
                if (t == ")") return list;
                i++;
                if (t != "(") { list.Add(new Node(t)); continue; }
                list.Add(new Node(Group(toks, ref i)));
                if (i < toks.Count) i++; // the ')'
            }
            return list;
        }

        static List<List<Node>> SplitStatements(List<Node> top)
        {
            var parts = new List<List<Node>> { new List<Node>() };
            foreach (var n in top)
                if (n.Text == ";") parts.Add(new List<Node>());
                else parts[parts.Count - 1].Add(n);
            return parts;
        }

        static string Join(IEnumerable<Node> nodes)
        {
            var sb = new StringBuilder();
            foreach (var n in nodes) sb.Append(n);
            return sb.ToString();
        }

        static List<Node> Reparse(string text) => Parse(Tokenize(text));

        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_';
        static bool IsSpace(string t) => t.Length > 0 && (char.IsWhiteSpace(t[0]) || t.StartsWith("--") || t.StartsWith("/*"));
        static bool IsSpace(Node n) => n.Kids == null && IsSpace(n.Text);
        static bool IsIdentifier(string t) => t.Length > 0 && (char.IsLetter(t[0]) || t[0] == '_') && t.All(IsWordChar);
        static bool IsWord(Node n, params string[] words) => n != null && n.Kids == null && words.Any(w => w.Equals(n.Text, StringComparison.OrdinalIgnoreCase));
        static bool IsLiteral(Node n) => n.Kids == null && n.Text.StartsWith("'");

        static int Next(List<Node> list, int i)
        {
            for (i++; i < list.Count; i++) if (!IsSpace(list[i])) return i;
            return -1;
        }

        static int Prev(List<Node> list, int i)
        {
            for (i--; i >= 0; i--) if (!IsSpace(list[i])) return i;
            return -1;
        }

        static Node At(List<Node> list, int i) => i >= 0 && i < list.Count ? list[i] : null;

        static List<List<Node>> Split(List<Node> list, string separator)
        {
            var parts = new List<List<Node>> { new List<Node>() };
            foreach (var n in list)
                if (n.Kids == null && n.Text == separator) parts.Add(new List<Node>());
                else parts[parts.Count - 1].Add(n);
            return parts;
        }

        // ---- the rewrites, one query level at a time (inner levels first) ----

        static void Level(List<Node> list, List<string> locks)
        {
            foreach (var n in list) if (n.Kids != null) Level(n.Kids, locks);
            Tokens(list, locks);
            Top(list);
            Aliases(list);
            Concatenation(list);
        }

        static void Tokens(List<Node> list, List<string> locks)
        {
            for (int i = 0; i < list.Count; i++)
            {
                var n = list[i];
                int next = Next(list, i);
                if (n.Kids != null)
                {
                    // table hints: (nolock) is dropped; (tablockx) becomes LOCK TABLE before the query
                    var inner = n.Kids.Where(k => !IsSpace(k)).ToList();
                    if (inner.Count != 1 || !IsWord(inner[0], "nolock", "tablockx")) continue;
                    int prev = Prev(list, i);
                    if (IsWord(inner[0], "tablockx") && prev >= 0 && list[prev].Kids == null) locks.Add(list[prev].Text);
                    list.RemoveAt(i--);
                    if (IsWord(At(list, prev), "with")) { list.RemoveAt(prev); i--; }
                    continue;
                }
                if (n.Text.StartsWith("["))  // [Name] -> name
                {
                    string name = n.Text.Substring(1, n.Text.Length - 2).Replace("]]", "]").ToLowerInvariant();
                    n.Text = IsIdentifier(name) ? name : "\"" + name.Replace("\"", "\"\"") + "\"";
                }
                if (n.Text.StartsWith("@")) n.Text = n.Text.ToLowerInvariant(); // parameters match by name, ignoring case
                if (IsWord(n, "N") && i + 1 < list.Count && IsLiteral(list[i + 1])) { list.RemoveAt(i--); continue; }
                if (IsWord(n, "dbo") && At(list, i + 1)?.Text == ".") { list.RemoveRange(i--, 2); continue; }
                if (IsIdentifier(n.Text) && At(list, i + 1)?.Text == "." && At(list, i + 2)?.Text == ".")
                { n.Text = n.Text.ToLowerInvariant(); list.RemoveAt(i + 1); continue; } // company..T -> company.T
                // COLLATE and the collation name after it are removed, so the comparison no longer
                // uses the named collation.
                if (IsWord(n, "collate") && next > 0) { list.RemoveRange(i, next - i + 1); i--; continue; }
                if (IsWord(n, "like") && next > 0 && IsLiteral(list[next]) && list[next].Text.Contains("["))
                    n.Text = "similar to"; // LIKE with a [0-9] or [^0-9] class
                var args = At(list, next)?.Kids;
                if (args == null) continue;
                if (IsWord(n, "isnull")) n.Text = "coalesce";
                else if (IsWord(n, "convert") || IsWord(n, "datediff"))
                {
                    var parts = Split(args, ",").Select(Join).Select(a => a.Trim()).ToList();
                    string call = IsWord(n, "convert") ? Convert(parts) : DateDiff(parts);
                    if (call == null) continue;
                    list.RemoveRange(i, next - i + 1);
                    list.InsertRange(i, Reparse(call));
                }
            }
        }

        // CONVERT(type, x[, style]): styles 103 and 104 as in SQL Server, no style as ISO text
        static string Convert(List<string> a)
        {
            if (a.Count < 2) return null;
            string type = a[0].ToLowerInvariant();
            if (type.StartsWith("varchar") || type.StartsWith("nvarchar") || type.StartsWith("char") || type.StartsWith("nchar"))
            {
                string style = a.Count > 2 ? a[2] : "";
                if (style == "103") return "to_char(" + a[1] + ",'DD/MM/YYYY')";
                if (style == "104") return "to_char(" + a[1] + ",'DD.MM.YYYY')";
                // Any other style is dropped here, whereas SQL Server formats the value according
                // to that style.
                return "varchar_of(" + a[1] + ")";
            }
            if (type.StartsWith("datetime") || type == "smalldatetime") type = "timestamp";
            else if (type == "bit") type = "integer";
            else if (type == "money") type = "numeric";
            return "cast(" + a[1] + " as " + type + ")";
        }

        // DATEDIFF(d, a, b): whole days from a to b
        static string DateDiff(List<string> a)
        {
            // Only the day units are rewritten; DATEDIFF with any other unit gets null here and
            // stays as written.
            if (a.Count != 3 || !new[] { "d", "dd", "day" }.Contains(a[0].ToLowerInvariant())) return null;
            return "((" + a[2] + ")::date - (" + a[1] + ")::date)";
        }

        // SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n at the end of the same level
        static void Top(List<Node> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (!IsWord(list[i], "select")) continue;
                int t = Next(list, i);
                if (IsWord(At(list, t), "distinct", "all")) t = Next(list, t);
                if (!IsWord(At(list, t), "top")) continue;
                int n = Next(list, t);
                if (n < 0) return;
                string count = list[n].Kids != null ? Join(list[n].Kids) : list[n].Text;
                list.RemoveRange(t, n - t + 1);
                list.AddRange(Reparse(" LIMIT " + count.Trim()));
                // The method returns after the first TOP it finds, so a later SELECT on the same
                // level, such as the second branch of a UNION, keeps its TOP; a PERCENT or WITH
                // TIES after the count also stays in place.
                return;
            }
        }

        // select-list items "alias = expr" -> "expr AS alias" (only at the top of a select list)
        static void Aliases(List<Node> list)
        {
            for (int s = 0; s < list.Count; s++)
            {
                if (!IsWord(list[s], "select")) continue;
                int end = s + 1;
                while (end < list.Count && !IsWord(list[end], "from", "into", "where", "group", "order", "having", "union", "except", "intersect", "limit")) end++;
                var items = Split(list.GetRange(s + 1, end - s - 1), ",");
                var rebuilt = new List<Node>();
                foreach (var item in items)
                {
                    if (rebuilt.Count > 0) rebuilt.Add(new Node(","));
                    int a = Next(item, -1), eq = a < 0 ? -1 : Next(item, a);
                    // A string-literal alias, as in 'Total' = expr, is left as written, although
                    // SQL Server takes it as an alias.
                    if (eq < 0 || item[eq].Text != "=" || item[a].Kids != null || !IsIdentifier(item[a].Text) || Keywords.Contains(item[a].Text))
                    { rebuilt.AddRange(item); continue; }
                    int last = item.Count - 1;
                    while (last > eq && IsSpace(item[last])) last--;
                    rebuilt.AddRange(item.GetRange(0, a));
                    rebuilt.AddRange(item.GetRange(eq + 1, last - eq));
                    rebuilt.Add(new Node(" AS " + item[a].Text));
                    rebuilt.AddRange(item.GetRange(last + 1, item.Count - last - 1));
                }
                list.RemoveRange(s + 1, end - s - 1);
                list.InsertRange(s + 1, rebuilt);
                s += rebuilt.Count;
            }
        }

        // a + chain with a quoted string among its operands is string concatenation: + -> ||
        static void Concatenation(List<Node> list)
        {
            int start = 0;
            for (int i = 0; i <= list.Count; i++)
            {
                if (i < list.Count && !IsDelimiter(list, i)) continue;
                var run = list.GetRange(start, i - start);
                if (Split(run, "+").Count > 1 && Split(run, "+").Any(op => op.Count(k => !IsSpace(k)) == 1 && op.Any(IsLiteral)))
                    foreach (var n in run) if (n.Kids == null && n.Text == "+") n.Text = "||";
                start = i + 1;
            }
        }

        static bool IsDelimiter(List<Node> list, int i)
        {
            var n = list[i];
            if (n.Kids != null) return false;
            if (new[] { ",", "=", "<", ">", "<>", "<=", ">=", "!=", ";" }.Contains(n.Text)) return true;
            return Keywords.Contains(n.Text) && At(list, Next(list, i))?.Kids == null; // left(...) is a function
        }

        // EXECUTE proc 'a','b' -> select proc('a','b')
        static void Execute(List<Node> statement)
        {
            int e = Next(statement, -1), p = e < 0 ? -1 : Next(statement, e);
            // Only EXEC or EXECUTE as the first word of a statement is rewritten, and the
            // procedure is then called as a function from SELECT; an EXEC later in a statement
            // stays as written.
            if (p < 0 || !IsWord(statement[e], "exec", "execute") || statement[p].Kids != null) return;
            string call = "select " + statement[p].Text + "(" + Join(statement.Skip(p + 1)).Trim() + ")";
            statement.Clear();
            statement.AddRange(Reparse(call));
        }
    }
}
