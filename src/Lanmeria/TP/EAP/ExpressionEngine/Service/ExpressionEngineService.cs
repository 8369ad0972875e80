using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DynamicExpresso;
using Lanmeria.TP.EAP.ExpressionEngine.DTO;
using Lanmeria.TP.EAP.ExpressionEngine.Interface;
using Ufida.T.EAP.ExpFramework;

namespace Lanmeria.TP.EAP.ExpressionEngine.Service
{
    /// <summary>
    /// 表达式引擎：C#语法的表达式(成员访问、方法调用、运算符)，由DynamicExpresso解释执行。
    /// 一个实例持有一组变量和函数。
    /// </summary>
    public class ExpressionEngineService : IExpressionEngine
    {
        private readonly Interpreter _interpreter = new Interpreter();

        private readonly ExpressionDelegates _delegates = new ExpressionDelegates();

        public ExpressionDelegates Delegates()
        {
            return _delegates;
        }

        public void SetFunction(string funName, Delegate funDelegate)
        {
            _interpreter.SetFunction(funName, funDelegate);
        }

        public void SetVar(string varName, object varObject)
        {
            _interpreter.SetVariable(varName, varObject, varObject == null ? typeof(object) : varObject.GetType());
        }

        public object ExecExpression(string expressionText)
        {
            return _interpreter.Eval(expressionText);
        }

        public IList<IdentifierInExpInfo> GetIdentifierMembers(string expressionText, List<string> identifierIds)
        {
            List<IdentifierInExpInfo> found = new List<IdentifierInExpInfo>();
            string text = expressionText ?? string.Empty;
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                // 字符串和字符常量中的内容不是标识符
                if (c == '"' || c == '\'')
                {
                    i = SkipLiteral(text, i);
                    continue;
                }
                if (!IsIdentifierStart(c))
                {
                    i++;
                    continue;
                }
                int start = i;
                string root = ReadIdentifier(text, ref i);
                // 成员(如“x.src”)不算根标识符
                if (!identifierIds.Contains(root) || PreviousChar(text, start) == '.')
                {
                    continue;
                }
                StringBuilder member = new StringBuilder(root);
                int end = i;
                while (true)
                {
                    int j = SkipSpaces(text, end);
                    if (j >= text.Length || text[j] != '.')
                    {
                        break;
                    }
                    j = SkipSpaces(text, j + 1);
                    if (j >= text.Length || !IsIdentifierStart(text[j]))
                    {
                        break;
                    }
                    int nameEnd = j;
                    string name = ReadIdentifier(text, ref nameEnd);
                    // 方法调用(如“src.Details.Count()”)的方法名不属于成员路径
                    int k = SkipSpaces(text, nameEnd);
                    if (k < text.Length && text[k] == '(')
                    {
                        break;
                    }
                    member.Append('.').Append(name);
                    end = nameEnd;
                }
                found.Add(new IdentifierInExpInfo() { Text = member.ToString(), IdentifierId = root, Start = start, Length = end - start });
                i = end;
            }
            return found;
        }

        public ReplaceIdentifierResult ReplaceIdentifierMember(ReplaceIdentifierParam param)
        {
            StringBuilder text = new StringBuilder(param.OriginalExpression ?? string.Empty);
            // 从后往前替换，前面标识符的位置不变
            foreach (ReplaceIdentifierParamItem item in param.Items.OrderByDescending(t => t.ReplaceIdentifier.Start))
            {
                text.Remove(item.ReplaceIdentifier.Start, item.ReplaceIdentifier.Length);
                text.Insert(item.ReplaceIdentifier.Start, item.TargetExpression);
            }
            return new ReplaceIdentifierResult() { NewExpressionText = text.ToString() };
        }

        private static bool IsIdentifierStart(char c)
        {
            return c == '_' || char.IsLetter(c);
        }

        private static string ReadIdentifier(string text, ref int i)
        {
            int start = i;
            while (i < text.Length && (text[i] == '_' || char.IsLetterOrDigit(text[i])))
            {
                i++;
            }
            return text.Substring(start, i - start);
        }

        private static int SkipSpaces(string text, int i)
        {
            while (i < text.Length && char.IsWhiteSpace(text[i]))
            {
                i++;
            }
            return i;
        }

        private static char PreviousChar(string text, int i)
        {
            i--;
            while (i >= 0 && char.IsWhiteSpace(text[i]))
            {
                i--;
            }
            return i >= 0 ? text[i] : '\0';
        }

        private static int SkipLiteral(string text, int i)
        {
            char quote = text[i];
            i++;
            while (i < text.Length && text[i] != quote)
            {
                i += text[i] == '\\' ? 2 : 1;
            }
            return i + 1;
        }
    }
}
