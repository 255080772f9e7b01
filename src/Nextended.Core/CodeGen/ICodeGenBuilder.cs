/*
 * Fluent configuration surface for code generation. A root builder hands sub-builders to
 * callbacks: DTO defaults, per-type DTO settings, namespace and assembly scopes, Excel, structure
 * and TypeScript generation, and facets. Nearly every method returns a builder interface, so calls
 * chain. Shared settings are written once in IDtoSettings<TSelf> and reused by the typed DTO
 * builder, its views and the name-based type builder. TSelf lets an inherited setting such as
 * Namespace return the caller's own builder type. Typed builders pick members with expression
 * lambdas, and name-based builders use member-name strings.
 */
using System;
using System.Linq.Expressions;
using Nextended.Core.Enums;

namespace Nextended.Core.CodeGen
{
    /// <summary>
    /// Entry point of the configuration. Each method takes a callback that receives the matching
    /// sub-builder and returns this root interface, so scopes can be listed one after another.
    /// </summary>
    public interface ICodeGenBuilder
    {
        ICodeGenBuilder Defaults(Action<IDtoDefaults> configure);
        ICodeGenBuilder ViewDefaults(Action<IDtoTypeBuilder> configure);
        /// <summary>
        /// The generic form gives an expression-based IDtoBuilder&lt;T&gt;. The Type form gives the
        /// string-based IDtoTypeBuilder for types only known at runtime. Both callbacks are
        /// optional, so Dto&lt;T&gt;() alone is a valid call.
        /// </summary>
        ICodeGenBuilder Dto<T>(Action<IDtoBuilder<T>>? configure = null);
        ICodeGenBuilder Dto(Type type, Action<IDtoTypeBuilder>? configure = null);
        ICodeGenBuilder IgnoreType<T>();
        ICodeGenBuilder IgnoreType(Type type);
        /// <summary>
        /// The callback gets the name-based IDtoTypeBuilder rather than a typed one, because a
        /// namespace covers many unrelated types.
        /// </summary>
        ICodeGenBuilder ForNamespace(string @namespace, Action<IDtoTypeBuilder> configure);
        /// <summary>
        /// The callback receives another ICodeGenBuilder, so any root-level configuration can be
        /// nested inside an assembly scope.
        /// </summary>
        ICodeGenBuilder ForAssembly(string assemblyName, Action<ICodeGenBuilder> configure);
        ICodeGenBuilder ExcelGeneration(Action<IExcelGeneration> configure);
        ICodeGenBuilder StructureGeneration(Action<IStructureGeneration> configure);
        ICodeGenBuilder Typescript(Action<ITypescriptGeneration> configure);
        /// <summary>
        /// Same facet declaration as IDtoBuilder&lt;T&gt;.Facet, offered at root level for a type
        /// without its DTO settings.
        /// </summary>
        ICodeGenBuilder Facets<T>(Action<IFacets<T>> configure);
    }

    /// <summary>
    /// Joins the shared settings and typed members with TSelf bound to IDtoBuilder&lt;T&gt;. A call
    /// such as Namespace("X") therefore still returns a builder that accepts View, Typescript and
    /// Facet.
    /// </summary>
    public interface IDtoBuilder<T> : IDtoSettings<IDtoBuilder<T>>, IDtoMembers<T, IDtoBuilder<T>>
    {
        /// <summary>
        /// The view callback gets IDtoViewBuilder&lt;T&gt;, which has the same settings and
        /// members, but View itself returns the parent DTO builder.
        /// </summary>
        IDtoBuilder<T> View(string name, Action<IDtoViewBuilder<T>>? configure = null);
        IDtoBuilder<T> Typescript(Action<ITypescriptType<T>> configure);
        IDtoBuilder<T> Facet<TProperty>(Expression<Func<T, TProperty>> member, Action<IFacetBuilder>? configure = null);
    }

    /// <summary>
    /// Settings and members of one named view of a DTO, returned to the View callback.
    /// </summary>
    public interface IDtoViewBuilder<T> : IDtoSettings<IDtoViewBuilder<T>>, IDtoMembers<T, IDtoViewBuilder<T>>
    {
    }

    /// <summary>
    /// Typed member selection. A value-type member in an Expression&lt;Func&lt;T, object&gt;&gt;,
    /// such as x =&gt; x.Count for an int, compiles to a Convert node wrapping the member access in
    /// the expression tree.
    /// </summary>
    public interface IDtoMembers<T, out TSelf>
    {
        TSelf Ignore(params Expression<Func<T, object>>[] members);
        TSelf Include(params Expression<Func<T, object>>[] members);
        /// <summary>
        /// Without a callback this overload returns IPropertyBuilder, so the chain continues on
        /// that property and cannot return to the DTO builder.
        /// </summary>
        IPropertyBuilder Property<TProperty>(Expression<Func<T, TProperty>> member);
        /// <summary>
        /// The callback form returns TSelf, so further DTO-level calls can follow.
        /// </summary>
        TSelf Property<TProperty>(Expression<Func<T, TProperty>> member, Action<IPropertyBuilder> configure);
        TSelf Order(params Expression<Func<T, object>>[] members);
        TSelf OrderLast(params Expression<Func<T, object>>[] members);
    }

    /// <summary>
    /// TSelf is covariant (out) and appears only as a return type, which lets one settings contract
    /// serve the DTO, view and type builders.
    /// </summary>
    public interface IDtoSettings<out TSelf>
    {
        TSelf Namespace(string value);
        TSelf Usings(params string[] value);
        TSelf Prefix(string value);
        TSelf Suffix(string value);
        TSelf GeneratedClassName(string value);
        TSelf GenerateMapping(bool value = true);
        TSelf GenerateBeforeAndAfterAssignPartialsInMapping(bool value = true);
        TSelf MappingStrategy(DtoMappingStrategy value);
        TSelf ToDtoMethodName(string value);
        TSelf ToSourceMethodName(string value);
        TSelf IsComCompatible(bool value = true);
        TSelf BaseType(string value);
        TSelf Interfaces(params string[] value);
        TSelf ClassModifier(Modifier value);
        TSelf InterfaceModifier(Modifier value);
        TSelf DefaultPropertyInterfaceAccess(InterfaceProperty value);
        TSelf AddReferencedNamespacesUsings(bool value = true);
        TSelf AddContainingNamespaceUsings(bool value = true);
        TSelf PreInterfaceString(string value);
        TSelf PreClassString(string value);
        TSelf KeepAttributesOnGeneratedClass(bool value = true);
        TSelf KeepPropertyAttributesOnGeneratedInterface(bool value = true);
        TSelf KeepPropertyAttributesOnGeneratedClass(bool value = true);
        TSelf KeepAttributesOnGeneratedInterface(bool value = true);
        TSelf AutoGenerateDerived(bool value = true);
        TSelf UseViews(params string[] value);
        TSelf OutputPath(string value);
        /// <summary>
        /// The generic and Type overloads below are typed counterparts of the string forms
        /// BaseType(string) and Interfaces(params string[]).
        /// </summary>
        TSelf BaseType<TBase>();
        TSelf BaseType(Type type);
        TSelf Interface<TInterface>();
        TSelf Interface(Type type);
        TSelf Attribute(string attribute);
        /// <summary>
        /// The args array is declared nullable, and its elements may be null as well.
        /// </summary>
        TSelf Attribute<TAttribute>(params object?[]? args) where TAttribute : Attribute;
        TSelf Attribute<TAttribute>(Action<TAttribute> properties, params object?[]? args) where TAttribute : Attribute;
        TSelf Attributes(params string[] attributes);
        TSelf KeepAttributes(bool value = true);
        /// <summary>
        /// Name-based counterparts of IDtoMembers, for builders without a compile-time type to
        /// write lambdas against.
        /// </summary>
        TSelf Ignore(params string[] memberNames);
        TSelf Include(params string[] memberNames);
        IPropertyBuilder Property(string memberName);
        TSelf Property(string memberName, Action<IPropertyBuilder> configure);
        TSelf Order(params string[] memberNames);
        TSelf OrderLast(params string[] memberNames);
        TSelf BaseMembersFirst(bool value = true);
        /// <summary>
        /// The output path parameter is optional and defaults to null.
        /// </summary>
        TSelf Emit(string fileName, string template, string? outputPath = null);
    }

    /// <summary>
    /// Global defaults. Its methods return IDtoDefaults itself rather than a TSelf, so this
    /// contract is not shared with the per-type settings even where method names overlap.
    /// </summary>
    public interface IDtoDefaults
    {
        IDtoDefaults DisableGeneration(bool value = true);
        IDtoDefaults ModelType(GeneratedModelType value);
        IDtoDefaults Namespace(string value);
        IDtoDefaults Suffix(string value);
        IDtoDefaults Prefix(string value);
        IDtoDefaults OutputPath(string value);
        IDtoDefaults CreateFileHeaders(bool value = true);
        IDtoDefaults GeneratedCodeAttribute(bool value = true);
        IDtoDefaults GeneratedCodeVersion(bool value = true);
        IDtoDefaults DeepProperties(bool value = true);
        IDtoDefaults MakeDtoAbstractWhenSourceIsAbstract(bool value = true);
        IDtoDefaults GenerateToMethodsForAbstract(bool value = true);
        IDtoDefaults GenerateFactoryOverloadsForAbstract(bool value = true);
        IDtoDefaults AlwaysGenerateFactoryOverloads(bool value = true);
        IDtoDefaults ComIdClassName(string value);
        IDtoDefaults ComIdClassPropertyFormat(string value);
        IDtoDefaults ComIdClassModifier(Modifier value);
        IDtoDefaults BaseType(string value);
        IDtoDefaults AddReferencedNamespacesUsings(bool value = true);
        IDtoDefaults AddContainingNamespaceUsings(bool value = true);
        IDtoDefaults PreInterfaceString(string value);
        IDtoDefaults PreClassString(string value);
        IDtoDefaults KeepAttributesOnGeneratedClass(bool value = true);
        IDtoDefaults KeepAttributesOnGeneratedInterface(bool value = true);
        IDtoDefaults Interfaces(params string[] value);
        IDtoDefaults PropertiesToIgnore(params string[] value);
        IDtoDefaults TypesToIgnore(params string[] value);
        IDtoDefaults KeepEnumFlagsAndUnderlyingType(bool value = true);
        IDtoDefaults InitializeCollections(bool value = true);
        IDtoDefaults EmitNullableAnnotations(bool value = true);
        IDtoDefaults OneFilePerClass(bool value = true);
        IDtoDefaults Usings(params string[] value);
        IDtoDefaults CreateRegions(bool value = true);
        IDtoDefaults CreateComments(bool value = true);
        IDtoDefaults GeneratePartial(bool value = true);
        IDtoDefaults MappingOutputPath(string value);
        IDtoDefaults DeleteStaleFiles(bool value = true);
        /// <summary>
        /// Mapping defaults are set through a nested callback that receives IMappingDefaults.
        /// </summary>
        IDtoDefaults DefaultMappingSettings(Action<IMappingDefaults> configure);
        IDtoDefaults BaseType<TBase>();
        IDtoDefaults BaseType(Type type);
        IDtoDefaults Interface<TInterface>();
        IDtoDefaults Interface(Type type);
        IDtoDefaults Emit(string fileName, string template, string? outputPath = null);
    }
}
