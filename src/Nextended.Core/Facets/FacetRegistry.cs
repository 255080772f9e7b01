/*
 * Static facet registry that merges attribute-declared facets with facets registered in code.
 * Register stores configure actions under a (type, property name) key and bumps a version counter.
 * GetFacets and GetFacet first run the module constructors of the type's base chain, so
 * registrations in module initializers are present. Facets then walks the chain from the root base
 * down to the type and applies every matching action to the property's facets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using System.Threading;

namespace Nextended.Core.Facets
{
    public static class FacetRegistry
    {
        /// <summary>
        /// Closed generic types are stored under their generic definition through Key. Each list is
        /// locked whenever it is read or written, because List&lt;T&gt; is not thread-safe.
        /// </summary>
        static readonly ConcurrentDictionary<(Type Type, string Property), List<Action<ProvideFacetAttribute>>> Registrations = new();

        /// <summary>
        /// Incremented once per Register call, never reset. Callers can compare values to see that
        /// registrations changed.
        /// </summary>
        static int _version;
        public static int Version => _version;

        public static void Register(Type type, string propertyName, Action<ProvideFacetAttribute>? configure = null)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (string.IsNullOrWhiteSpace(propertyName)) throw new ArgumentException("A property name is required.", nameof(propertyName));

            // Duplicate registrations for the same key are kept, and all of them run in order.
            var actions = Registrations.GetOrAdd((Key(type), propertyName), _ => new List<Action<ProvideFacetAttribute>>());
            // A null configure becomes a no-op. The registration still counts, so the property
            // gets a default facet even when it has no attribute.
            lock (actions) actions.Add(configure ?? (_ => { }));
            Interlocked.Increment(ref _version);
        }

        public static (PropertyInfo Property, ProvideFacetAttribute Facet)[] GetFacets(Type type)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            // Runs before reading, so registrations made in a module initializer are applied on
            // the first query.
            EnsureRegistered(type);

            // Only public instance properties are considered. One property may yield several
            // facets, and properties with neither an attribute nor a registration yield none.
            // OrderBy is stable, so facets with equal Order keep their property order.
            return type.GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .SelectMany(p => Facets(type, p).Select(facet => (Property: p, Facet: facet)))
                .OrderBy(x => x.Facet.Order)
                .ToArray();
        }

        public static ProvideFacetAttribute? GetFacet(Type type, PropertyInfo property)
        {
            if (type == null) throw new ArgumentNullException(nameof(type));
            if (property == null) throw new ArgumentNullException(nameof(property));
            EnsureRegistered(type);
            // With several attribute instances the last one is returned. A registration alone
            // yields the single default facet, and if nothing applies the result is null.
            return Facets(type, property).LastOrDefault();
        }

        static IEnumerable<ProvideFacetAttribute> Facets(Type type, PropertyInfo property)
        {
            var facets = property.GetCustomAttributes<ProvideFacetAttribute>(inherit: true).ToList();
            // Fast path: before any Register call, attributes are returned as found.
            if (Registrations.IsEmpty)
            {
                return facets;
            }

            // Inserting at index 0 builds the chain root-first. For C : B : object it becomes
            // [object, B, C], so actions registered on a base type run before those on the derived
            // type, and the derived ones set values last.
            var chain = new List<Type>();
            for (var current = type; current != null; current = current.BaseType)
                chain.Insert(0, current);

            foreach (var t in chain)
            {
                // The lookup uses the property name only, so a registration on a base type reaches
                // the same-named property found on the derived type.
                if (!Registrations.TryGetValue((Key(t), property.Name), out var actions))
                    continue;

                // Created at most once, at the first chain level with a registration, and later
                // levels change that same instance.
                if (facets.Count == 0)
                    facets.Add(new ProvideFacetAttribute());

                Action<ProvideFacetAttribute>[] snapshot;
                // The snapshot is taken under the lock and run outside it, so a concurrent
                // Register cannot alter the list during enumeration.
                lock (actions) snapshot = actions.ToArray();
                foreach (var facet in facets)
                    foreach (var action in snapshot)
                        action(facet);
            }

            return facets;
        }

        /// <summary>
        /// Example: Repo&lt;int&gt; and Repo&lt;string&gt; both map to Repo&lt;&gt;, so a
        /// registration on either applies to every closed form. Open definitions and non-generic
        /// types are used as they are.
        /// </summary>
        static Type Key(Type type) =>
            type.IsGenericType && !type.IsGenericTypeDefinition ? type.GetGenericTypeDefinition() : type;

        /// <summary>
        /// Walks the same base chain as Facets, but with the types as given rather than their Key
        /// form.
        /// </summary>
        static void EnsureRegistered(Type type)
        {
            for (var current = type; current != null; current = current.BaseType)
                RuntimeHelpers.RunModuleConstructor(current.Module.ModuleHandle);
        }
    }
}
