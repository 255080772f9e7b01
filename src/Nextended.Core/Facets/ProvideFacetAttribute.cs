using System;

namespace Nextended.Core.Facets
{
    /// <summary>
    /// Declares a property as a facet. Several may stand on one property; FacetRegistry applies
    /// registrations made in code on top of them.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class ProvideFacetAttribute : Attribute
    {
        public string? Label { get; set; }
        public FacetType Type { get; set; }
        public bool MultiSelect { get; set; }
        public FacetGroupOperator GroupOperator { get; set; }
        public int Order { get; set; }
        public int TopDistinct { get; set; }
        public string? ValuePath { get; set; }
        public string? LabelPath { get; set; }
        public Type? ValueType { get; set; }
    }

    public enum FacetType
    {
        Default,
        List,
        Range,
        Boolean,
    }

    /// <summary>
    /// How the selected values of one facet combine.
    /// </summary>
    public enum FacetGroupOperator
    {
        Or,
        And,
    }
}
