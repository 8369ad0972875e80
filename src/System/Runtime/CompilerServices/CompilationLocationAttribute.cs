namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The ASP.NET compiler's mark on a generated page class: the markup and code-behind it was
    /// compiled from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CompilationLocationAttribute : Attribute
    {
        public CompilationLocationAttribute(string markupPath, string codeBehindPath)
        {
            MarkupPath = markupPath;
            CodeBehindPath = codeBehindPath;
        }

        public string MarkupPath { get; }

        public string CodeBehindPath { get; }
    }
}
