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
}
