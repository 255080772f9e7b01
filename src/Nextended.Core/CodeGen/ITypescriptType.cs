/*
 * TypeScript settings for one type. They cover naming, ignoring the type or its members,
 * per-property overrides, attribute-driven member inclusion, and derived types with
 * discriminators. The typed builder adds lambda member selection over the shared name-based
 * settings.
 */
using System;
using System.Linq.Expressions;

namespace Nextended.Core.CodeGen
{
    public interface ITypescriptTypeSettings<out TSelf>
    {
        TSelf Name(string value);
        /// <summary>
        /// Ignore() with no arguments is a separate overload from Ignore(params string[]), which
        /// takes member names.
        /// </summary>
        TSelf Ignore();
        TSelf Ignore(params string[] memberNames);
        /// <summary>
        /// Returns ITypescriptProperty, so the chain moves to that property and cannot come back to
        /// the type.
        /// </summary>
        ITypescriptProperty Property(string memberName);
        TSelf OptionalDefaultValues(bool value = true);
        TSelf IncludeMembersWithAttributes(params string[] attributeNames);
        TSelf IncludeMembersWithAttribute<TAttribute>() where TAttribute : Attribute;
        TSelf DerivedTypes(params string[] typeNames);
        /// <summary>
        /// Each derived type may carry its own optional discriminator. Discriminator sets the
        /// property name separately.
        /// </summary>
        TSelf DerivedType<TDerived>(string? discriminator = null);
        TSelf DerivedType(Type type, string? discriminator = null);
        TSelf Discriminator(string propertyName);
    }

    public interface ITypescriptType<T> : ITypescriptTypeSettings<ITypescriptType<T>>
    {
        /// <summary>
        /// Lambda forms that sit beside the string-based Ignore and Property.
        /// </summary>
        ITypescriptType<T> Ignore(params Expression<Func<T, object>>[] members);
        ITypescriptProperty Property<TProperty>(Expression<Func<T, TProperty>> member);
    }

    /// <summary>
    /// Name-based builder for a type addressed by its name.
    /// </summary>
    public interface ITypescriptTypeBuilder : ITypescriptTypeSettings<ITypescriptTypeBuilder>
    {
    }
}
