/*
 * Fluent TypeScript output settings. It covers output path, naming, enum style and values, how
 * long and decimal are written, optionality, layout and barrel files. Types are selected by
 * namespace, type, base type, attribute or derivation, with include and exclude forms for each. It
 * also accepts explicit type mappings and per-type configuration through ITypescriptType<T> or the
 * name-based ITypescriptTypeBuilder.
 */
using System;
using Nextended.Core.Enums;

namespace Nextended.Core.CodeGen
{
    public interface ITypescriptGeneration
    {
        ITypescriptGeneration DisableGeneration(bool value = true);
        ITypescriptGeneration OutputPath(string value);
        ITypescriptGeneration PropertyNaming(TypescriptNaming value);
        ITypescriptGeneration EnumValues(TypescriptEnumValues value);
        ITypescriptGeneration EnumStyle(TypescriptEnumStyle value);
        ITypescriptGeneration LongAsString(bool value = true);
        ITypescriptGeneration DecimalAsString(bool value = true);
        ITypescriptGeneration OptionalNullable(bool value = true);
        ITypescriptGeneration TypeAliases(bool value = true);
        ITypescriptGeneration Layout(TypescriptLayout value);
        ITypescriptGeneration RootNamespace(string value);
        ITypescriptGeneration Barrel(bool value = true);
        ITypescriptGeneration FromGeneratedDtos(bool value = true);
        ITypescriptGeneration IncludeReferencedTypes(bool value = true);
        /// <summary>
        /// The string lists below come as paired include and exclude forms for namespaces, types
        /// and base types.
        /// </summary>
        ITypescriptGeneration IncludeNamespaces(params string[] value);
        ITypescriptGeneration IncludeTypes(params string[] value);
        ITypescriptGeneration IncludeBaseTypes(params string[] value);
        ITypescriptGeneration ExcludeNamespaces(params string[] value);
        ITypescriptGeneration ExcludeTypes(params string[] value);
        ITypescriptGeneration ExcludeBaseTypes(params string[] value);
        ITypescriptGeneration Header(string value);
        ITypescriptGeneration OptionalDefaultValues(bool value = true);
        ITypescriptGeneration IncludeMembersWithAttributes(params string[] value);
        ITypescriptGeneration IncludeTypesWithAttributes(params string[] value);
        /// <summary>
        /// Takes an optional first argument beside the attribute type. The member variant has no
        /// such parameter.
        /// </summary>
        ITypescriptGeneration IncludeTypesWithAttribute<TAttribute>(string? firstArgument = null) where TAttribute : Attribute;
        ITypescriptGeneration IncludeMembersWithAttribute<TAttribute>() where TAttribute : Attribute;
        /// <summary>
        /// Typed forms of type selection. Each has a generic and a Type overload.
        /// </summary>
        ITypescriptGeneration Include<T>();
        ITypescriptGeneration Include(Type type);
        ITypescriptGeneration Exclude<T>();
        ITypescriptGeneration Exclude(Type type);
        ITypescriptGeneration IncludeDerivedFrom<T>();
        ITypescriptGeneration IncludeDerivedFrom(Type type);
        ITypescriptGeneration ExcludeDerivedFrom<T>();
        ITypescriptGeneration ExcludeDerivedFrom(Type type);
        /// <summary>
        /// A TypeScript type can be given for a type named by string, by generic argument or by
        /// Type.
        /// </summary>
        ITypescriptGeneration TypeMap(string type, string typescript);
        ITypescriptGeneration TypeMap<T>(string typescript);
        ITypescriptGeneration TypeMap(Type type, string typescript);
        /// <summary>
        /// The generic form gives expression-based member access. The string form addresses the
        /// type by name.
        /// </summary>
        ITypescriptGeneration Type<T>(Action<ITypescriptType<T>> configure);
        ITypescriptGeneration Type(string typeName, Action<ITypescriptTypeBuilder> configure);
    }
}
