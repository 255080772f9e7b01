/*
 * Marker attributes for TypeScript generation. One opts a type in under an optional name, one
 * excludes a type or member, and one renames, retypes or marks a single property or field
 * optional.
 */
using System;

namespace Nextended.Core.Attributes
{
    /// <summary>
    /// With Inherited = false, a class derived from a marked class does not pick up this attribute
    /// through reflection that asks for inherited attributes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface, Inherited = false)]
    public class GenerateTypescriptAttribute : Attribute
    {
        public string? Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface)]
    public class TypescriptIgnoreAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class TypescriptPropertyAttribute : Attribute
    {
        public string? Name { get; set; }
        public string? Type { get; set; }
        public bool Optional { get; set; }
    }
}
