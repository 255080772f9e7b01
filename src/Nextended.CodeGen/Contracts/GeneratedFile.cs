/*
 * Carries one generated source file: its name, namespace, text and the folder it should be written
 * to, which may be null.
 */
using Nextended.CodeGen.Config;

namespace Nextended.CodeGen.Contracts;

/// <summary>
/// One generated source file and where it belongs.
/// </summary>
public class GeneratedFile
{
    public GeneratedFile(string fileName, string @namespace, string content, string? outputPath)
    {
        FileName = fileName;
        Namespace = @namespace;
        Content = content;
        OutputPath = outputPath;
    }

    /// <summary>
    /// Takes the folder from config.OutputPath only, so MappingOutputPath plays no part here.
    /// </summary>
    public GeneratedFile(string fileName, string @namespace, string content, DtoGenerationConfig config)
        : this(fileName, @namespace, content, config.OutputPath)
    {
    }

    public string FileName { get; }
    public string Namespace { get; }
    public string Content { get; }
    public string? OutputPath { get; }
}
