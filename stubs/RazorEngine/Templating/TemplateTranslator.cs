// Replacement for RazorEngine (no registry serves it): turns a Razor template into the C# of a
// TemplateBase class. Markup is written as it stands; after '@' come an expression (@Model.Name,
// @items[0].Text, @(a + b)), a code block (@{ ... }), a statement with a block (@if, @foreach,
// @for, @while, @switch, @using (...), @lock, @try, @do), a comment (@* ... *@), @@ for '@', or
// the directives @using Namespace and @model (ignored: the model is dynamic). In code, a line
// starting with an element (<li>...</li>), <text>...</text> or @: is markup. An '@' between
// letters or digits (mail addresses) is text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace RazorEngine.Templating
{
    internal class TemplateTranslator
    {
        private static readonly string[] Statements = { "if", "foreach", "for", "while", "switch", "lock", "try", "do" };
        private static readonly string[] VoidElements = { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source", "!doctype", "!--" };

        private readonly string s;
        private readonly StringBuilder code = new StringBuilder();
        private readonly List<string> usings = new List<string> { "System", "System.Collections.Generic", "System.Linq" };
        private int pos;

        public TemplateTranslator(string template)
        {
            s = template ?? string.Empty;
        }

        public string ToClass(string ns, string className)
        {
            Markup(() => false);
            StringBuilder source = new StringBuilder();
            foreach (string name in usings.Distinct())
            {
                source.AppendLine("using " + name + ";");
            }
            source.AppendLine("namespace " + ns + " {");
            source.AppendLine("public class " + className + " : RazorEngine.Templating.TemplateBase {");
            source.AppendLine("public override void Execute() {");
            source.Append(code).AppendLine();
            source.AppendLine("}}}");
            return source.ToString();
        }

        private char At(int i)
        {
            return i < s.Length ? s[i] : '\0';
        }

        private static bool IsIdentStart(char c)
        {
            return char.IsLetter(c) || c == '_';
        }

        private static bool IsIdent(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        /// <summary>
        /// Whether the '@' at pos stands between letters or digits, as in a mail address.
        /// </summary>
        private bool IsMailAddress()
        {
            return pos > 0 && IsIdent(s[pos - 1]) && IsIdent(At(pos + 1));
        }

        private Exception Error(string message)
        {
            return new InvalidOperationException("Template parse error at " + pos + ": " + message);
        }

        private void Flush(StringBuilder text)
        {
            if (text.Length > 0)
            {
                code.AppendLine("WriteLiteral(@\"" + text.ToString().Replace("\"", "\"\"") + "\");");
                text.Clear();
            }
        }

        /// <summary>
        /// Markup up to the end, or up to where stop says.
        /// </summary>
        private void Markup(Func<bool> stop)
        {
            StringBuilder text = new StringBuilder();
            while (pos < s.Length && !stop())
            {
                if (s[pos] == '@' && !IsMailAddress())
                {
                    Flush(text);
                    Transition(text);
                }
                else
                {
                    text.Append(s[pos++]);
                }
            }
            Flush(text);
        }

        /// <summary>
        /// One element of markup inside code: from its start tag to its end tag (or the start tag
        /// alone when it closes itself or has no content).
        /// </summary>
        private void Element()
        {
            if (string.CompareOrdinal(s, pos, "<text>", 0, 6) == 0)
            {
                pos += 6;
                Markup(() => string.CompareOrdinal(s, pos, "</text>", 0, 7) == 0);
                pos += 7;
                return;
            }
            StringBuilder text = new StringBuilder();
            int depth = 0;
            string tag = null;
            while (pos < s.Length)
            {
                char c = s[pos];
                if (c == '@' && !IsMailAddress())
                {
                    Flush(text);
                    Transition(text);
                }
                else if (tag == null && c == '<' && At(pos + 1) == '/')
                {
                    int end = s.IndexOf('>', pos);
                    end = end < 0 ? s.Length - 1 : end;
                    text.Append(s, pos, end - pos + 1);
                    pos = end + 1;
                    if (--depth <= 0)
                    {
                        break;
                    }
                }
                else if (tag == null && c == '<')
                {
                    int start = ++pos;
                    while (pos < s.Length && (IsIdent(s[pos]) || s[pos] == '-' || s[pos] == ':' || s[pos] == '!'))
                    {
                        pos++;
                    }
                    tag = s.Substring(start, pos - start).ToLowerInvariant();
                    text.Append('<').Append(s, start, pos - start);
                }
                else if (tag != null && c == '>')
                {
                    text.Append(c);
                    pos++;
                    if (At(pos - 2) != '/' && !VoidElements.Contains(tag))
                    {
                        depth++;
                    }
                    tag = null;
                    if (depth == 0)
                    {
                        break;
                    }
                }
                else
                {
                    text.Append(c);
                    pos++;
                }
            }
            Flush(text);
        }

        /// <summary>
        /// What follows an '@' (pos at the '@').
        /// </summary>
        private void Transition(StringBuilder text)
        {
            pos++;
            char c = At(pos);
            if (c == '@')
            {
                text.Append('@');
                pos++;
            }
            else if (c == '*')
            {
                int end = s.IndexOf("*@", pos, StringComparison.Ordinal);
                if (end < 0)
                {
                    throw Error("unterminated comment");
                }
                pos = end + 2;
            }
            else if (c == '{')
            {
                pos++;
                Code();
                Expect('}');
            }
            else if (c == '(')
            {
                code.AppendLine("Write(" + Balanced() + ");");
            }
            else if (IsIdentStart(c))
            {
                int start = pos;
                string word = Identifier();
                if (Statements.Contains(word) || (word == "using" && NextNonSpace() == '('))
                {
                    pos = start;
                    Statement();
                }
                else if (word == "using" || word == "model" || word == "inherits")
                {
                    int end = s.IndexOf('\n', pos);
                    end = end < 0 ? s.Length : end;
                    string argument = s.Substring(pos, end - pos).Trim().TrimEnd(';');
                    if (word == "using")
                    {
                        usings.Add(argument);
                    }
                    pos = end;
                }
                else
                {
                    StringBuilder expression = new StringBuilder(word);
                    while (true)
                    {
                        if (At(pos) == '.' && IsIdentStart(At(pos + 1)))
                        {
                            pos++;
                            expression.Append('.').Append(Identifier());
                        }
                        else if (At(pos) == '(' || At(pos) == '[')
                        {
                            expression.Append(Balanced());
                        }
                        else
                        {
                            break;
                        }
                    }
                    code.AppendLine("Write(" + expression + ");");
                }
            }
            else
            {
                text.Append('@');
            }
        }

        private string Identifier()
        {
            int start = pos;
            while (pos < s.Length && IsIdent(s[pos]))
            {
                pos++;
            }
            return s.Substring(start, pos - start);
        }

        private char NextNonSpace()
        {
            int i = pos;
            while (i < s.Length && char.IsWhiteSpace(s[i]))
            {
                i++;
            }
            return At(i);
        }

        private void SkipSpace()
        {
            while (pos < s.Length && char.IsWhiteSpace(s[pos]))
            {
                code.Append(s[pos++]);
            }
        }

        private void Expect(char c)
        {
            if (At(pos) != c)
            {
                throw Error("'" + c + "' expected");
            }
            pos++;
        }

        /// <summary>
        /// The text from the bracket at pos to its match, strings and characters skipped.
        /// </summary>
        private string Balanced()
        {
            int start = pos;
            int depth = 0;
            do
            {
                char c = s[pos];
                if (c == '"' || c == '\'')
                {
                    Literal();
                    continue;
                }
                if (c == '(' || c == '[' || c == '{')
                {
                    depth++;
                }
                else if (c == ')' || c == ']' || c == '}')
                {
                    depth--;
                }
                pos++;
            }
            while (depth > 0 && pos < s.Length);
            if (depth > 0)
            {
                throw Error("unbalanced brackets");
            }
            return s.Substring(start, pos - start);
        }

        /// <summary>
        /// Moves past the string or character literal at pos (verbatim when an '@' precedes it).
        /// </summary>
        private void Literal()
        {
            char quote = s[pos];
            bool verbatim = quote == '"' && pos > 0 && s[pos - 1] == '@';
            pos++;
            while (pos < s.Length)
            {
                char c = s[pos++];
                if (c == '\\' && !verbatim)
                {
                    pos++;
                }
                else if (c == quote)
                {
                    if (verbatim && At(pos) == quote)
                    {
                        pos++;
                    }
                    else
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A statement with its blocks (pos at its keyword): if/else, try/catch/finally, do/while
        /// and the statements with a head in brackets.
        /// </summary>
        private void Statement()
        {
            string word = Identifier();
            code.Append(word);
            if (word == "do" || word == "try")
            {
                Block();
            }
            else
            {
                Head();
            }
            while (true)
            {
                int save = pos;
                int saved = code.Length;
                SkipSpace();
                string next = IsIdentStart(At(pos)) ? Identifier() : null;
                if ((word == "if" && next == "else") || (word == "try" && (next == "catch" || next == "finally")))
                {
                    code.Append(' ').Append(next);
                    SkipSpace();
                    if (next == "else" && string.CompareOrdinal(s, pos, "if", 0, 2) == 0 && !IsIdent(At(pos + 2)))
                    {
                        pos += 2;
                        code.Append(" if");
                    }
                    if (NextNonSpace() == '(')
                    {
                        Head();
                    }
                    else
                    {
                        Block();
                    }
                }
                else if (word == "do" && next == "while")
                {
                    code.Append(" while");
                    SkipSpace();
                    code.Append(Balanced());
                    SkipSpace();
                    Expect(';');
                    code.AppendLine(";");
                    return;
                }
                else
                {
                    pos = save;
                    code.Length = saved;
                    code.AppendLine();
                    return;
                }
            }
        }

        /// <summary>
        /// A head in brackets and its block.
        /// </summary>
        private void Head()
        {
            SkipSpace();
            code.Append(Balanced());
            Block();
        }

        private void Block()
        {
            SkipSpace();
            Expect('{');
            code.Append('{');
            Code();
            Expect('}');
            code.Append('}');
        }

        /// <summary>
        /// Code up to the '}' that closes it (not taken).
        /// </summary>
        private void Code()
        {
            while (pos < s.Length)
            {
                char c = s[pos];
                if (c == '}')
                {
                    return;
                }
                if (char.IsWhiteSpace(c))
                {
                    code.Append(c);
                    pos++;
                }
                else if (c == '<')
                {
                    Element();
                }
                else if (c == '@' && At(pos + 1) == ':')
                {
                    pos += 2;
                    Markup(() => s[pos] == '\n');
                }
                else if (c == '@' && At(pos + 1) != '"')
                {
                    StringBuilder text = new StringBuilder();
                    Transition(text);
                    Flush(text);
                }
                else if (c == '{')
                {
                    code.Append(c);
                    pos++;
                    Code();
                    Expect('}');
                    code.Append('}');
                }
                else
                {
                    Chunk();
                }
            }
        }

        /// <summary>
        /// C# up to the end of its statement (';') or up to a block, whichever is first.
        /// </summary>
        private void Chunk()
        {
            int depth = 0;
            while (pos < s.Length)
            {
                char c = s[pos];
                if (c == '"' || c == '\'')
                {
                    int start = pos;
                    Literal();
                    code.Append(s, start, pos - start);
                    continue;
                }
                if (c == '/' && At(pos + 1) == '/')
                {
                    int end = s.IndexOf('\n', pos);
                    end = end < 0 ? s.Length : end;
                    code.Append(s, pos, end - pos);
                    pos = end;
                    continue;
                }
                if (c == '(' || c == '[')
                {
                    depth++;
                }
                else if (c == ')' || c == ']')
                {
                    depth--;
                }
                else if (depth == 0 && (c == '{' || c == '}'))
                {
                    return;
                }
                code.Append(c);
                pos++;
                if (depth == 0 && c == ';')
                {
                    return;
                }
            }
        }
    }
}
