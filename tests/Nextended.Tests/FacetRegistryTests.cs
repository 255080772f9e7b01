/*
 * Checks FacetRegistry on small nested classes: facets from attributes sorted by Order, code
 * registrations layered over attributes, registrations on open generic definitions and on base
 * classes, several attributes on one property, and argument checks. Register is static and its
 * effect persists into later GetFacets and GetFacet calls, and the tests register on different
 * classes.
 */
using Nextended.Core.Facets;
using Xunit;

namespace Nextended.Tests;

public class FacetRegistryTests
{
    /// <summary>
    /// B is declared before A, so the first test shows sorting by Order, not by declaration order;
    /// Plain has no attribute and is left out.
    /// </summary>
    class Declared
    {
        [ProvideFacet(Label = "second", Order = 2)] public string? B { get; set; }
        [ProvideFacet(Label = "first", Order = 1)] public string? A { get; set; }
        public string? Plain { get; set; }
    }

    /// <summary>
    /// Plain has no attribute and becomes a facet only through Register; Declared's attribute is
    /// then edited in code.
    /// </summary>
    class Registered
    {
        [ProvideFacet(Label = "attribute", Order = 5, Type = FacetType.List)] public string? Declared { get; set; }
        public bool Plain { get; set; }
    }

    class Generic<T> { public T? Value { get; set; } }

    class Base { public string? Name { get; set; } }
    class Derived : Base { }

    class Multiple
    {
        [ProvideFacet(Label = "one")]
        [ProvideFacet(Label = "two")]
        public string? Name { get; set; }
    }

    [Fact]
    public void DeclaredFacetsComeBackOrderedByOrder()
    {
        var facets = FacetRegistry.GetFacets(typeof(Declared));
        Assert.Equal(["A", "B"], facets.Select(f => f.Property.Name));
        Assert.Equal(["first", "second"], facets.Select(f => f.Facet.Label));
    }

    [Fact]
    public void RegisterAddsAFacetAndAppliesOverTheAttribute()
    {
        FacetRegistry.Register(typeof(Registered), nameof(Registered.Plain), f => f.Type = FacetType.Boolean);
        FacetRegistry.Register(typeof(Registered), nameof(Registered.Declared), f => f.Label = "code");

        var facets = FacetRegistry.GetFacets(typeof(Registered)).ToDictionary(f => f.Property.Name, f => f.Facet);
        Assert.Equal(FacetType.Boolean, facets["Plain"].Type);
        // Only Label was set in code, yet Order 5 and Type List from the attribute remain, so a
        // registration edits the attribute's values instead of replacing them.
        Assert.Equal(("code", 5, FacetType.List), (facets["Declared"].Label, facets["Declared"].Order, facets["Declared"].Type));
    }

    [Fact]
    public void RegistrationOnAGenericDefinitionAppliesToEveryClosedForm()
    {
        FacetRegistry.Register(typeof(Generic<>), "Value", f => f.Label = "generic");

        Assert.Equal("generic", FacetRegistry.GetFacets(typeof(Generic<int>)).Single().Facet.Label);
        Assert.Equal("generic", FacetRegistry.GetFacets(typeof(Generic<string>)).Single().Facet.Label);
    }

    [Fact]
    public void DerivedRegistrationAppliesAfterItsBase()
    {
        // Derived is registered first, yet its label wins while Base's Order 7 survives: base
        // registrations apply before derived ones, whatever the call order.
        FacetRegistry.Register(typeof(Derived), nameof(Base.Name), f => f.Label = "derived");
        FacetRegistry.Register(typeof(Base), nameof(Base.Name), f => { f.Label = "base"; f.Order = 7; });
        var property = typeof(Derived).GetProperty(nameof(Base.Name))!;

        Assert.Equal(("derived", 7), (FacetRegistry.GetFacet(typeof(Derived), property)!.Label, FacetRegistry.GetFacet(typeof(Derived), property)!.Order));
        Assert.Equal("base", FacetRegistry.GetFacet(typeof(Base), property)!.Label);
    }

    [Fact]
    public void GetFacetGivesTheLastOfSeveral()
    {
        var facets = FacetRegistry.GetFacets(typeof(Multiple));
        var last = FacetRegistry.GetFacet(typeof(Multiple), typeof(Multiple).GetProperty("Name")!);

        // GetFacets returns both attributes; GetFacet returns the second, whose label differs from
        // the first.
        Assert.Equal(2, facets.Length);
        Assert.Equal(facets[1].Facet.Label, last!.Label);
        Assert.NotEqual(facets[0].Facet.Label, last.Label);
    }

    [Fact]
    public void MissingTypeOrBlankPropertyIsRefused()
    {
        // A null type gives ArgumentNullException; a whitespace-only name gives ArgumentException.
        Assert.Throws<ArgumentNullException>(() => FacetRegistry.Register(null!, "Name"));
        Assert.Throws<ArgumentException>(() => FacetRegistry.Register(typeof(Base), " "));
        Assert.Throws<ArgumentNullException>(() => FacetRegistry.GetFacets(null!));
        Assert.Throws<ArgumentNullException>(() => FacetRegistry.GetFacet(typeof(Base), null!));
    }
}
