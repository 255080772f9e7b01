using Nextended.Core.Enums;

namespace Nextended.CodeGen.Config;

/// <summary>
/// Generation-wide settings. Namespace is the generation namespace: DTOs without a namespace of
/// their own, the mapping extensions and the COM id class go there.
/// </summary>
public class DtoGenerationConfig
{
    public string Namespace { get; set; } = "";
    public string? OutputPath { get; set; }
    public string? MappingOutputPath { get; set; }
    public bool CreateFileHeaders { get; set; } = true;
    public bool CreateRegions { get; set; } = true;
    public bool CreateComments { get; set; } = true;
    public bool GeneratePartial { get; set; } = true;
    public bool OneFilePerClass { get; set; } = true;
    public GeneratedModelType ModelType { get; set; }
    public bool MakeDtoAbstractWhenSourceIsAbstract { get; set; }
    public bool GenerateToMethodsForAbstract { get; set; }
    public bool GenerateFactoryOverloadsForAbstract { get; set; } = true;
    public bool AlwaysGenerateFactoryOverloads { get; set; }
    public string[]? Interfaces { get; set; }
    public string? BaseType { get; set; }
    public string[]? Usings { get; set; }
    public string ComIdClassName { get; set; } = "ComIds";
    /// <summary>
    /// Name of each constant in the COM id class; {0} is the DTO class name.
    /// </summary>
    public string ComIdClassPropertyFormat { get; set; } = "{0}Guid";
    public Modifier ComIdClassModifier { get; set; }
}
