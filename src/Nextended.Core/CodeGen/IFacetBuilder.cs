/*
 * Per-facet settings: label, facet type, selection mode, group operator, ordering, value and label
 * paths, and value type.
 */
using System;
using Nextended.Core.Facets;

namespace Nextended.Core.CodeGen
{
    public interface IFacetBuilder
    {
        IFacetBuilder Label(string value);
        IFacetBuilder Type(FacetType value);
        IFacetBuilder MultiSelect(bool value = true);
        IFacetBuilder GroupOperator(FacetGroupOperator value);
        IFacetBuilder Order(int value);
        IFacetBuilder TopDistinct(int value);
        IFacetBuilder ValuePath(string value);
        IFacetBuilder LabelPath(string value);
        /// <summary>
        /// The Type and generic overloads set the same value.
        /// </summary>
        IFacetBuilder ValueType(Type value);
        IFacetBuilder ValueType<TValue>();
    }
}
