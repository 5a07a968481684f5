/*
 * Copies a weakly typed sequence into a new List<TResult>. If the items already are TResult they
 * are only cast; otherwise a new TResult is built per item and values are copied between
 * properties whose names match ignoring case. The first item decides the path, and its runtime
 * type alone builds the property pairs that are reused for every later item.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace System.Collections;

public static class EnumerableExtensions
{
    public static List<TResult>? ConvertTo<TResult>(this IEnumerable source) where TResult : new()
    {
        if (source is null)
        {
            return null;
        }

        if (source is IEnumerable<TResult> tResultEnumerable)
        {
            // The source is already typed as TResult, so the items are only copied into a new
            // list.
            return tResultEnumerable.Cast<TResult>().ToList();
        }

        bool fitting = false;
        List<PropertyMapping>? propertyMappings = null;
        var list = new List<TResult>();
        var items = source.Cast<object>().ToList();
        foreach (object item in items)
        {
            if (!fitting)
            {
                if (item is TResult)
                {
                    return items.Cast<TResult>().ToList();
                }
                
                propertyMappings = GetPropertyMappings(item.GetType(), typeof(TResult));
                // With no property name in common, an empty list comes back even when the source
                // has items.
                if (propertyMappings is null || propertyMappings.Count == 0)
                {
                    return list;
                }

                fitting = true;
            }

            var result = new TResult();
            foreach (var propertyMapping in propertyMappings!)
            {
                object? value = propertyMapping.SourceProperty.GetValue(item, null);
                propertyMapping.TargetProperty.SetValue(result, value, null);
            }

            list.Add(result);
        }
        return list;
    }

    private static List<PropertyMapping> GetPropertyMappings(Type sourceType, Type targetType)
    {
        var sourceProperties = sourceType.GetProperties();
        var targetProperties = targetType.GetProperties();
        // Keys are lower-cased names, so "UserName" and "username" pair up; a name found on only
        // one side is skipped.
        return sourceProperties.Join(targetProperties, sp=>sp.Name.ToLower(), tp=>tp.Name.ToLower(), (sp, tp) => new PropertyMapping
        {
            SourceProperty = sp,
            TargetProperty = tp
        }).ToList();
    }

    private class PropertyMapping
    {
        public PropertyInfo SourceProperty { get; set; }
        public PropertyInfo TargetProperty { get; set; }
    }
}
