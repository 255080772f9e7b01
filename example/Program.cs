using Nextended.Core.Facets;

namespace Example;

public static class Program
{
    public static void Main()
    {
        // One facet added in code, on a property that declares none.
        FacetRegistry.Register(typeof(Product), nameof(Product.InStock), f =>
        {
            f.Label = "In stock";
            f.Type = FacetType.Boolean;
            f.Order = 3;
        });

        Console.WriteLine("Facets of Product:");
        foreach (var (property, facet) in FacetRegistry.GetFacets(typeof(Product)))
            Console.WriteLine($"  {property.Name}: Label={facet.Label}, Type={facet.Type}, MultiSelect={facet.MultiSelect}, Operator={facet.GroupOperator}, Order={facet.Order}");
    }
}

public class Product
{
    [ProvideFacet(Label = "Category", Type = FacetType.List, MultiSelect = true, Order = 1)]
    public string Category { get; set; } = "";

    [ProvideFacet(Label = "Price", Type = FacetType.Range, GroupOperator = FacetGroupOperator.And, Order = 2)]
    public decimal Price { get; set; }

    public bool InStock { get; set; }
}
