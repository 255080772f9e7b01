/*
 * Settings for one generated property, handed out by Property on the DTO builders: naming,
 * interface access, pre-strings, kept or added attributes, and whether the property is ignored or
 * included.
 */
using System;
using Nextended.Core.Enums;

namespace Nextended.Core.CodeGen
{
    public interface IPropertyBuilder
    {
        IPropertyBuilder PropertyName(string value);
        IPropertyBuilder MapWithClassMapper(bool value = true);
        IPropertyBuilder InterfaceAccess(InterfaceProperty value);
        IPropertyBuilder PreInterfaceString(string value);
        
        IPropertyBuilder PreClassString(string value);
        IPropertyBuilder KeepAttributesOnGeneratedClass(bool value = true);
        IPropertyBuilder KeepAttributesOnGeneratedInterface(bool value = true);
        IPropertyBuilder Name(string value);
        IPropertyBuilder Attribute(string attribute);
        /// <summary>
        /// The generic attribute forms mirror IDtoSettings.Attribute, applied to one property.
        /// </summary>
        IPropertyBuilder Attribute<TAttribute>(params object?[]? args) where TAttribute : Attribute;
        IPropertyBuilder Attribute<TAttribute>(Action<TAttribute> properties, params object?[]? args) where TAttribute : Attribute;
        IPropertyBuilder Attributes(params string[] attributes);
        IPropertyBuilder KeepAttributes(bool value = true);
        /// <summary>
        /// Ignore and Include take no arguments because the builder already addresses a single
        /// property.
        /// </summary>
        IPropertyBuilder Ignore();
        IPropertyBuilder Include();
    }
}
