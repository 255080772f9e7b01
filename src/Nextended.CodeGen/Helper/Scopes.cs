using System;
using System.Text;

namespace Nextended.CodeGen.Helper;

/// <summary>
/// Opens a block namespace and closes it on Dispose.
/// </summary>
public sealed class NamespaceScope : IDisposable
{
    private readonly StringBuilder _sb;

    public NamespaceScope(StringBuilder sb, string ns)
    {
        _sb = sb;
        sb.OpenNamespace(ns);
    }

    public void Dispose() => _sb.CloseNamespace();
}

/// <summary>
/// Writes the header, the namespace and the opening of a public static partial class. Dispose
/// closes only the namespace: the caller writes the class's closing brace.
/// </summary>
public sealed class ClassScope : IDisposable
{
    private readonly NamespaceScope _namespace;

    public ClassScope(StringBuilder sb, bool createFileHeaders, string className, string ns)
    {
        sb.AppendFileHeaderIf(createFileHeaders).AppendUsings(["System"]);
        _namespace = new NamespaceScope(sb, ns);
        sb.AppendLine($"\tpublic static partial class {className}").AppendLine("\t{");
    }

    public void Dispose() => _namespace.Dispose();
}
