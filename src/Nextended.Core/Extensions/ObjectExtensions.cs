using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Nextended.Core.Extensions
{
    /// <summary>
    /// Run-time mapping, called by generated mapping code for members it does not map itself.
    /// </summary>
    public static class ObjectExtensions
    {
        /// <summary>
        /// Returns a new T built from the source: same-named readable and writable properties are
        /// copied, nested objects, lists, arrays and dictionaries are mapped element by element,
        /// enums by value, and simple values and values for an object target are taken as they
        /// are. An interface collection target gets a List&lt;T&gt;, a dictionary interface a
        /// Dictionary; another collection is filled through its ICollection&lt;T&gt;.Add.
        /// </summary>
        public static T MapTo<T>(this object source) => (T)Map(source, typeof(T))!;

        static object? Map(object? value, Type target)
        {
            if (value == null)
                return null;
            target = Nullable.GetUnderlyingType(target) ?? target;
            if (target.IsEnum)
                return Enum.ToObject(target, Convert.ToInt64(value));
            if (value is string || value.GetType().IsValueType || target == typeof(object))
                return value;

            if (value is IDictionary dictionary && (GenericArguments(target, typeof(IDictionary<,>)) ?? GenericArguments(target, typeof(IReadOnlyDictionary<,>))) is { } keyValue)
            {
                var result = (IDictionary)Activator.CreateInstance(target.IsInterface ? typeof(Dictionary<,>).MakeGenericType(keyValue) : target);
                foreach (DictionaryEntry entry in dictionary)
                    result[Map(entry.Key, keyValue[0])!] = Map(entry.Value, keyValue[1]);
                return result;
            }

            if (value is IEnumerable items && GenericArguments(target, typeof(IEnumerable<>)) is { } element)
            {
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(element));
                foreach (var item in items)
                    list.Add(Map(item, element[0]));
                if (target.IsArray)
                {
                    var array = Array.CreateInstance(element[0], list.Count);
                    list.CopyTo(array, 0);
                    return array;
                }
                if (target.IsAssignableFrom(list.GetType()))
                    return list;
                var collection = Activator.CreateInstance(target);
                var add = typeof(ICollection<>).MakeGenericType(element).GetMethod("Add");
                foreach (var item in list)
                    add.Invoke(collection, new[] { item });
                return collection;
            }

            var instance = Activator.CreateInstance(target);
            var sourceProperties = value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);
            foreach (var property in target.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0))
            {
                var from = sourceProperties.FirstOrDefault(p => p.Name == property.Name && p.CanRead && p.GetIndexParameters().Length == 0);
                if (from != null)
                    property.SetValue(instance, Map(from.GetValue(value), property.PropertyType));
            }
            return instance;
        }

        /// <summary>
        /// The type arguments of the generic definition, where the type is or implements it.
        /// </summary>
        static Type[]? GenericArguments(Type type, Type definition) =>
            new[] { type }.Concat(type.GetInterfaces())
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == definition)?
                .GetGenericArguments();
    }
}
