/*
 * Reflection helpers that move, merge, check and compare the public properties of two objects by
 * name, plus parsers for delimited lists and arithmetic expressions. Copy and UpdateObject walk
 * the writable public properties of the target and find the same-named property on the source.
 * They read and write through GetObjectValue and SetObjectValue, which use the object's own
 * GetProperty/SetProperty accessors for GameDataBase instances. UpdateObject differs from Copy by
 * passing each pair through getUpdateValue, which can skip the write, replace the old value or add
 * to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 对象copy工具类。
    /// </summary>
    public class DeepCopyHelper
    {
        /// <summary>
        /// Keeps, unchanged, each split item that is non-empty and not made only of \r\n pairs,
        /// e.g. "a,\r\n,b\r\n" gives "a" and "b\r\n".
        /// </summary>
        public static List<string> GenSplitStringList(string openDays, char sip = ',')
        {
            List<string> result = new List<string>();
            if (string.IsNullOrEmpty(openDays)) return result;
            string[] days = openDays.Split(sip);
            if (days == null || days.Length == 0) return result;
            foreach (var value in days)
            {
                if (string.IsNullOrEmpty(value)) continue;
                if (string.IsNullOrEmpty(value.Replace("\r\n","")))continue;
                result.Add(value);
            }
            return result;
        }
        public static List<int> GenSplitList(string openDays, char sip = ',')
        {
            List<int> result = new List<int>();
            if (string.IsNullOrEmpty(openDays)) return result;
            string[] days = openDays.Split(sip);
            if (days == null || days.Length == 0) return result;
            foreach (var value in days)
            {
                if (string.IsNullOrEmpty(value)) continue;
                int intvalue;
                // Items that are not integers are dropped without error, so "1,x,3" gives [1, 3].
                if (int.TryParse(value, out intvalue))
                {
                    result.Add(intvalue);
                }
            }
            return result;
        }

        public static int CalExpressionInt(string expression)
        {
            var result = PelvoTor.Parser.Parser.Evaluate(expression);
            // A NaN result becomes 0; otherwise Convert.ToInt32 rounds to the nearest integer with
            // halves to even, so 2.5 gives 2.
            if (result != null && double.IsNaN((double)result)) return 0;
            return System.Convert.ToInt32(result);
        }

        //获取一个健康的对象数据，用于数据持久化
        public static object Copy(object p, object o)
        {
            return Copy(p, o, null);
        }

        /// <summary>
        /// Merges fromObj into toObj property by property and returns toObj, or null if either
        /// object is null. Only writable, non-ignored target properties that have a readable
        /// same-named source property are touched, and a null from getUpdateValue leaves the old
        /// value in place.
        /// </summary>
        public static object UpdateObject(object toObj, object fromObj, ModDataType modeType, List<string> ignores = null)
        {
            if (toObj == null || fromObj == null) return null;
            Type toObjType = toObj.GetType();
            var toPropertyInfos = toObjType.GetProperties();//只复制public属性
            foreach (PropertyInfo toPropertyInfo in toPropertyInfos)
            {
                if (ignores != null && ignores.Contains(toPropertyInfo.Name))
                {
                    continue;
                }
                if (toPropertyInfo.CanWrite)//检查Obj1对象的此属性是否可以被写入
                {
                    PropertyInfo fromPropertyInfo = fromObj.GetType().GetProperty(toPropertyInfo.Name);
                    if (fromPropertyInfo != null && fromPropertyInfo.CanRead)  //检查source对象的此属性是否可读 
                    {
                        object oldToValue = GetObjectValue(toObj, toPropertyInfo);
                        object tagValue = GetObjectValue(fromObj, fromPropertyInfo);
                        object newValue = getUpdateValue(oldToValue, tagValue, modeType);
                        if (newValue != null)
                        {
                            SetObjectValue(toObj, newValue, toPropertyInfo);
                        }
                    }
                }
            }
            return toObj;
        }

        /// <summary>
        /// Decides the value written for one property. mdtReplace passes value through. Otherwise a
        /// null value is skipped and a string replaces the old value. When the old value is
        /// non-null, a bool replaces it and an int, long, float or double of 0 is skipped. A
        /// non-zero number replaces the old value under mdtNotnullReplace and is added to it under
        /// any other mode, e.g. old 10 and new 5 give 15. Other types, and numbers or bools over a
        /// null old value, give null.
        /// </summary>
        private static object getUpdateValue(object source, object value, ModDataType modeType)
        {
            if (modeType == ModDataType.mdtReplace) return value;
            if (value == null) return value;
            if (value.GetType() == typeof(string)) return value;
            // The type test is exact, so an enum or a short does not match and falls through to
            // null.
            if (value.GetType() == typeof(int) && source != null)
            {
                var tagValue = Convert.ToInt32(value);
                if (tagValue == 0) return null;
                if (modeType == ModDataType.mdtNotnullReplace) return tagValue;
                // ChangeType first converts the old value to the new value's numeric type, so an
                // old long can be added to a new int; it throws if that conversion overflows.
                return tagValue + (int)Convert.ChangeType(source, typeof(int));
            }
            if (value.GetType() == typeof(long) && source != null)
            {
                var tagValue = Convert.ToInt64(value);
                if (tagValue == 0) return null;
                if (modeType == ModDataType.mdtNotnullReplace) return tagValue;
                return tagValue + (long)Convert.ChangeType(source, typeof(long));
            }
            if (value.GetType() == typeof(float) && source != null)
            {
                var tagValue = Convert.ToSingle(value);
                if (tagValue == 0) return null;
                if (modeType == ModDataType.mdtNotnullReplace) return tagValue;
                return tagValue + (float)Convert.ChangeType(source, typeof(float));
            }
            if (value.GetType() == typeof(double) && source != null)
            {
                var tagValue = Convert.ToDouble(value);
                if (tagValue == 0) return null;
                if (modeType == ModDataType.mdtNotnullReplace) return tagValue;
                return tagValue + (double)Convert.ChangeType(source, typeof(double));
            }
            if (value.GetType() == typeof(bool) && source != null)
            {
                var tagValue = Convert.ToBoolean(value);
                return tagValue;
            }
            return null;
        }

        public static object GetObjectValue(object obj,PropertyInfo pinfo)
        {
            object oldToValue = null;
            // GameDataBase instances are read through their own GetProperty accessor, by name and
            // type, instead of PropertyInfo.GetValue.
            if (obj is GameDataBase)
            {
                var tobj = (ObjectBase)obj;
                oldToValue = tobj.GetProperty(pinfo.Name, pinfo.PropertyType);
            }
            else
            {
                oldToValue = pinfo.GetValue(obj, null);
            }
            return oldToValue;
        }

        public static void SetObjectValue(object obj, object value, PropertyInfo pinfo)
        {
            // Mirrors GetObjectValue: GameDataBase instances are written through SetProperty.
            if (obj is GameDataBase)
            {
                var tobj = (ObjectBase)obj;
                tobj.SetProperty(pinfo.Name, pinfo.PropertyType, value);
            }
            else
            {
                pinfo.SetValue(obj, value, null);
            }
        }

        /// <summary>
        /// Overwrites each writable, non-ignored public property of p with the same-named property
        /// of o and returns p. Unlike UpdateObject, nulls and zeros are copied too.
        /// </summary>
        public static object Copy(object p, object o,List<string> ignores)
        {
            if (p == null || o == null) return null;
            Type pType = p.GetType();
            var pPropertys = pType.GetProperties();//只复制public属性
            foreach (PropertyInfo pPropertyInfo in pPropertys)
            {
                if (ignores != null && ignores.Contains(pPropertyInfo.Name))
                {
                    continue;
                }
                if (pPropertyInfo.CanWrite)//检查Obj1对象的此属性是否可以被写入
                {
                    PropertyInfo oPorpertyInfo = o.GetType().GetProperty(pPropertyInfo.Name);
                    if (oPorpertyInfo != null)  //检查source对象是否有此属性 
                    {
                        var tagValue = GetObjectValue(o, oPorpertyInfo);
                        SetObjectValue(p, tagValue, pPropertyInfo);
                    }
                }
            }
            return p;
        }

        //检查是否有数据为零。
        public static bool CheckProsEmpty(object obj, string[] checkPros)
        {
            // A null object counts as empty, and an empty name list counts as not empty. Names in
            // checkPros that match no property are ignored.
            if (obj == null) return true;
            if (checkPros == null || checkPros.Length == 0) return false;
            Type pType = obj.GetType();
            var pPropertys = pType.GetProperties();//只检查public属性
            foreach (PropertyInfo pPropertyInfo in pPropertys)
            {
                bool isCheck = false;
                foreach (string cPro in checkPros)
                {
                    if (cPro == pPropertyInfo.Name)
                    {
                        isCheck = true;
                        break;
                    }
                }
                if (!isCheck)
                {
                    continue;
                }
                if (pPropertyInfo.CanRead)//检查Obj1对象的此属性是否可读
                {
                    object tagValue = pPropertyInfo.GetValue(obj, null);
                    if (tagValue == null) return true;
                    // Null or empty text counts as empty, and so does an int, long or float that
                    // is zero or negative. Other types, double included, pass once their text is
                    // non-empty, so Id = 0 checked with ["Id"] gives true.
                    if (string.IsNullOrEmpty(tagValue.ToString())) return true;
                    if (tagValue.GetType() == typeof(int))
                    {
                        if (Convert.ToInt32(tagValue) <= 0) return true;
                    }
                    else if (tagValue.GetType() == typeof(long))
                    {
                        if (Convert.ToInt64(tagValue) <= 0) return true;
                    }
                    else if (tagValue.GetType() == typeof(float))
                    {
                        if (Convert.ToSingle(tagValue) <= 0) return true;
                    }
                }
            }
            return false;
        }

        //只比较数据
        public static bool compareObject(object p, object o,bool isIgoreNoMap,List<string> ignores)
        {
            // Gives false if either object is null; otherwise stays true until the first property
            // found different.
            if (p == null || o == null) return false;
            Type oType = o.GetType();
            var oPropertys = oType.GetProperties();
            bool result = true;
            foreach (PropertyInfo oPropertyInfo in oPropertys)
            {
                if (ignores != null && ignores.Contains(oPropertyInfo.Name))
                {
                    continue;
                }
                if (oPropertyInfo.CanRead)//检查Obj1对象的此属性是否可读
                {
                    var oValue = GetObjectValue(o, oPropertyInfo);
                    // p is read with o's PropertyInfo, so for non-GameDataBase objects reflection
                    // throws unless p is of the type that declares that property.
                    var pValue = GetObjectValue(p, oPropertyInfo);
                    
                        if (oValue != null && pValue == null) { result = false; break; }
                        if (oValue == null && pValue != null) { result = false; break;}
                        if (oValue == null && pValue == null) { continue; }
                        // Values are compared by their ToString text, so int 1 and long 1 are
                        // equal and collections compare by type name only. Two nulls count as
                        // equal.
                        if (pValue.ToString() != oValue.ToString()) { result = false; break; }
                    
                    
                }
            }
            return result;
        }
    }
}
