namespace Nextended.Core.Enums
{
    /// <summary>
    /// The first member of each enum here is 0, which is also the value of an unset field.
    /// </summary>
    public enum TypescriptEnumStyle
    {
        Enum,
        Const,
    }

    public enum TypescriptEnumValues
    {
        Default,
        Number,
        String,
    }

    public enum TypescriptLayout
    {
        Namespace,
        Flat,
    }

    public enum TypescriptNaming
    {
        CamelCase,
        AsIs,
    }

    public enum Modifier
    {
        Public,
        Internal,
    }

    /// <summary>
    /// Default leaves the choice to the type's setting; the generator treats every value below
    /// ReadOnly as read-write.
    /// </summary>
    public enum InterfaceProperty
    {
        Default,
        ReadWrite,
        ReadOnly,
        WriteOnly,
    }

    public enum GeneratedModelType
    {
        Class,
        Struct,
    }

    public enum DtoMappingStrategy
    {
        ExtensionMethods,
        ClassMapper,
    }

    public enum JsonArrayGeneration
    {
        List,
        Array,
    }
}
