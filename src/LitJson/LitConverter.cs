/*
 * Writes and reads JSON on top of JsonMapper, with a second, reflection-based form for the
 * simplified JSON. WriteValue and ReadValue each recurse over one value. Scalars are handled
 * first, then dictionaries, then other sequences, and anything else is treated as an object of
 * public properties. ToSimplifyObject wraps the text in an array and reads back its single
 * element, so the same path serves whole objects and lone values. The ToObject extension turns a
 * JsonData tree into plain .NET values for callers that have no target type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace LitJson
{
    /// <summary>
    /// Converts objects to and from JSON on top of JsonMapper. The simplified form holds public
    /// properties only; reading it fills public properties, and values typed object stay JsonData.
    /// </summary>
    public static class LitConverter
    {
        /// <summary>
        /// Full JsonMapper output, public fields and properties alike.
        /// </summary>
        public static string ToJson(object obj, bool prettyPrint)
        {
            JsonWriter writer = new JsonWriter();
            writer.PrettyPrint = prettyPrint;
            // Without validation a lone value such as 5 or "text" can be written too.
            writer.Validate = false;
            JsonMapper.ToJson(obj, writer);
            return writer.ToString();
        }

        /// <summary>
        /// Public properties only; ignoreNull leaves out null members and ignoreDefault the members
        /// of a value type that hold its default, such as 0 or false.
        /// </summary>
        public static string ToSimplifyJson(object obj, bool ignoreNull, bool ignoreDefault)
        {
            JsonWriter writer = new JsonWriter();
            writer.Validate = false;
            WriteValue(writer, obj, ignoreNull, ignoreDefault);
            return writer.ToString();
        }

        public static T ToObject<T>(string json)
        {
            return JsonMapper.ToObject<T>(json);
        }

        public static T ToSimplifyObject<T>(string json, bool skipNonMembers)
        {
            return (T)ToSimplifyObject(typeof(T), json, skipNonMembers);
        }

        /// <summary>
        /// skipNonMembers passes over keys that name no writable property; without it they throw.
        /// </summary>
        public static object ToSimplifyObject(Type type, string json, bool skipNonMembers)
        {
            // Wrapped in an array so that a lone value such as 5 or "text" reads as well.
            JsonData data = JsonMapper.ToObject("[" + json + "]");
            return ReadValue(type, data[0], skipNonMembers);
        }

        /// <summary>
        /// The plain value: string, int, long, double or bool, a List of values for an array and a
        /// Dictionary for an object.
        /// </summary>
        public static object ToObject(this JsonData data)
        {
            // Any node that is not a string, number, bool or array falls through to the dictionary
            // branch.
            if (data == null) return null;
            if (data.IsString) return (string)data;
            if (data.IsInt) return (int)data;
            if (data.IsLong) return (long)data;
            if (data.IsDouble) return (double)data;
            if (data.IsBoolean) return (bool)data;
            if (data.IsArray)
            {
                List<object> list = new List<object>();
                for (int i = 0; i < data.Count; i++)
                    list.Add(data[i].ToObject());
                return list;
            }
            Dictionary<string, object> dic = new Dictionary<string, object>();
            foreach (string key in data.Keys)
                dic.Add(key, data[key].ToObject());
            return dic;
        }

        private static void WriteValue(JsonWriter writer, object value, bool ignoreNull, bool ignoreDefault)
        {
            // IConvertible covers numbers, enums, bool, DateTime and decimal, so these, null and
            // JsonData nodes are written by JsonMapper as single values.
            if (value == null || value is IJsonWrapper || value is string || value is IConvertible)
            {
                JsonMapper.ToJson(value, writer);
                return;
            }
            // Dictionaries are tested before IEnumerable because they are enumerable too. Each key
            // is written through ToString.
            if (value is IDictionary)
            {
                writer.WriteObjectStart();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    writer.WritePropertyName(entry.Key.ToString());
                    WriteValue(writer, entry.Value, ignoreNull, ignoreDefault);
                }
                writer.WriteObjectEnd();
                return;
            }
            // Strings were caught above, so they are never written out as arrays of characters.
            if (value is IEnumerable)
            {
                writer.WriteArrayStart();
                foreach (object item in (IEnumerable)value)
                    WriteValue(writer, item, ignoreNull, ignoreDefault);
                writer.WriteArrayEnd();
                return;
            }
            writer.WriteObjectStart();
            foreach (PropertyInfo p in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Indexers need arguments to be read, so they are skipped.
                if (!p.CanRead || p.GetIndexParameters().Length > 0)
                    continue;
                object v = p.GetValue(value, null);
                if (v == null && ignoreNull)
                    continue;
                // Activator.CreateInstance gives the type's default. An int property holding 0 is
                // skipped. An int? property holding 5 is kept: CreateInstance(typeof(int?)) gives
                // null, and 5 never equals null.
                if (v != null && ignoreDefault && p.PropertyType.IsValueType && v.Equals(Activator.CreateInstance(p.PropertyType)))
                    continue;
                writer.WritePropertyName(p.Name);
                WriteValue(writer, v, ignoreNull, ignoreDefault);
            }
            writer.WriteObjectEnd();
        }

        private static object ReadValue(Type type, JsonData data, bool skipNonMembers)
        {
            // A target typed object or JsonData keeps the raw node, unconverted.
            if (type == typeof(object) || type == typeof(JsonData))
                return data;
            // JSON null becomes the default of a value type, such as 0 for int.
            if (data == null)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (data.IsArray)
            {
                // A type that is not an array takes its first generic argument as the item type,
                // so List<int> reads items as int. Such a type needs a parameterless constructor
                // and must implement IList.
                Type itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                // Arrays are sized up front and filled by index; lists grow through Add.
                IList list = type.IsArray ? Array.CreateInstance(itemType, data.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < data.Count; i++)
                {
                    object item = ReadValue(itemType, data[i], skipNonMembers);
                    if (type.IsArray)
                        list[i] = item;
                    else
                        list.Add(item);
                }
                return list;
            }
            if (data.IsObject)
            {
                object result = Activator.CreateInstance(type);
                if (result is IDictionary)
                {
                    Type[] args = type.GetGenericArguments();
                    foreach (string key in data.Keys)
                        ((IDictionary)result).Add(Convert.ChangeType(key, args[0], CultureInfo.InvariantCulture),
                            ReadValue(args[1], data[key], skipNonMembers));
                    return result;
                }
                foreach (string key in data.Keys)
                {
                    // GetProperty matches the key's case exactly, so the key "Name" doesn't fill a
                    // property called name.
                    PropertyInfo p = type.GetProperty(key, BindingFlags.Public | BindingFlags.Instance);
                    if (p == null || p.GetSetMethod() == null)
                    {
                        if (skipNonMembers)
                            continue;
                        throw new JsonException(string.Format("{0} has no property {1}", type.Name, key));
                    }
                    p.SetValue(result, ReadValue(p.PropertyType, data[key], skipNonMembers), null);
                }
                return result;
            }
            if (type == typeof(string))
                return data.IsString ? (string)data : data.ToJson();
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;
            if (valueType.IsEnum)
                return Enum.ToObject(valueType, data.ToObject());
            // A JSON 3 read into double comes out of ToObject as int 3, and ChangeType then gives
            // 3.0. A nullable target converts to its underlying type.
            return Convert.ChangeType(data.ToObject(), valueType, CultureInfo.InvariantCulture);
        }
    }
}
