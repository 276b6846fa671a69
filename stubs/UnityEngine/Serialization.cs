// Stand-in for Unity's serializer (Unity engine): which fields are serialized, the empty lists it leaves in them,
// and the copy that Instantiate makes, with references inside the clone pointed at the clone's own objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Stands in for Unity's serializer: it picks the fields to serialize, fills empty lists on new
    /// assets, and copies fields for a clone.
    /// </summary>
    internal static class Serialization
    {
        private static readonly Type[] EngineBases = { typeof(Object), typeof(Component), typeof(MonoBehaviour), typeof(ScriptableObject), typeof(object), typeof(ValueType) };

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (; type != null && Array.IndexOf(EngineBases, type) < 0; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!field.IsInitOnly && (field.IsPublic || field.IsDefined(typeof(SerializeField))) && IsSerializable(field.FieldType))
                        yield return field;
                }
            }
        }

        internal static void CreateLists(object target)
        {
            foreach (FieldInfo field in Fields(target.GetType()))
            {
                if (field.FieldType.IsGenericType && field.FieldType.GetGenericTypeDefinition() == typeof(List<>) && field.GetValue(target) == null)
                    field.SetValue(target, Activator.CreateInstance(field.FieldType));
            }
        }

        internal static void Copy(object source, object target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo field in Fields(source.GetType()))
                field.SetValue(target, CopyValue(field.GetValue(source), field.FieldType, map));
        }

        private static bool IsSerializable(Type type)
        {
            // A list of lists passes here, unlike Unity, which does not serialize nested lists.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializable(type.GetGenericArguments()[0]);
            if (typeof(Object).IsAssignableFrom(type) || type.IsPrimitive || type.IsEnum || type == typeof(string))
                return true;
            // Arrays are rejected here, unlike Unity, which serializes arrays whose elements are
            // serializable.
            if (type.IsGenericType || type.IsArray || typeof(Delegate).IsAssignableFrom(type))
                return false;
            return type.IsSerializable;
        }

        private static object CopyValue(object value, Type type, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object reference:
                    return map.TryGetValue(reference, out Object copy) ? copy : reference;
                case string:
                    return value;
                case IList list:
                    IList listCopy = (IList)Activator.CreateInstance(type);
                    foreach (object item in list)
                        listCopy.Add(CopyValue(item, type.GetGenericArguments()[0], map));
                    return listCopy;
            }
            if (type.IsPrimitive || type.IsEnum)
                return value;
            object clone = RuntimeHelpers.GetUninitializedObject(value.GetType());
            Copy(value, clone, map);
            return clone;
        }
    }
}
