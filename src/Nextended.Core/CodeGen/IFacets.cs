/*
 * Typed facet list that returns itself, so facets chain.
 */
using System;
using System.Linq.Expressions;

namespace Nextended.Core.CodeGen
{
    public interface IFacets<T>
    {
        IFacets<T> Facet<TProperty>(Expression<Func<T, TProperty>> member, Action<IFacetBuilder>? configure = null);
    }
}
