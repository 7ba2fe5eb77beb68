/*
 * Supplies a property bag for game objects. Values of primitive and string types live in _pros,
 * keyed by property name, and are read and written through _GP and _SP. When the static
 * IS_MODEL_ENCODING flag is set, each value is stored as a Base64 string of its BitConverter or
 * UTF-8 bytes; otherwise the raw object is stored. A write captures the old value only if someone
 * subscribed, and it raises PropertyChanged only when the value actually differs. The name-based
 * accessors send tid to the real property, primitive types to the bag, and everything else to
 * reflection, while _extPros holds untyped extension values. Instances sort by tid.
 */
using ValleZo.Summoner.Easy4net.CustomAttributes;
using System;
using System.Collections.Generic;
using System.Text;
namespace ValleZo.Summoner.Model
{
    /// <summary>
    /// 游戏中所有对象基类
    /// 包已经声明了获取基本数据类型他们的属性的通用的方法和对应的与属性相关的事件。
    /// 获取扩展属性的方法（本质上不建议这么干因为需要序列化和反序列化依然不清楚这么实现的效率）。
    /// 自动将存储器中的字节数组转换成 byte Byte String Int32 Int16 Int64 float double UInt32 UInt16 UInt64 Boolean Char 等数据类型
    /// </summary>
    public class ObjectBase : IComparable
    {
        /// <summary>
        /// 获取扩展属性的所有成员
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, object> GetExtDic(){
            // Returns the live dictionary, not a copy, so a caller's edits change this object.
            return this._extPros;
        }
        /// <summary>
        /// 将目标的字典的属性值的设置成这个属性
        /// </summary>
        /// <param name="sourceDic"></param>
        public void SetExtDic(Dictionary<string, object> sourceDic)
        {
            // Stores the caller's reference; later edits through either reference are seen by
            // both.
            this._extPros = sourceDic;
        }

         /// <summary>
         /// 实现以id为基础的排序
         /// </summary>
         /// <param name="obj"></param>
         /// <returns></returns>
        public int CompareTo(object obj)
        {
            // A non-ObjectBase argument throws InvalidCastException; null compares as equal (0).
            // Example: tid 3 against tid 7 gives -1.
            ObjectBase vsDB = (ObjectBase)obj;
            if (vsDB != null)
            {
                if (this.tid < vsDB.tid)
                    return -1;
                else if (this.tid > vsDB.tid)
                    return 1;
                else
                    return 0;
            }
            else
                return 0;
        }
        
        /// <summary>
        /// tid is an ordinary auto-property and is not kept in _pros, which is why the name-based
        /// accessors special-case "tid".
        /// </summary>
        [Id(Strategy = GeneratedType.AutoIncrease, Name = "tid")]
        public int tid{get; set;}

        /// <summary>
        /// Holds raw values, or Base64 strings when IS_MODEL_ENCODING is true; code that reads
        /// entries directly must know which mode wrote them.
        /// </summary>
        public Dictionary<String, Object> _pros = new Dictionary<string, object>();
        /// <summary>
        /// Extension values are always stored raw and are never encoded, whatever IS_MODEL_ENCODING
        /// says.
        /// </summary>
        protected Dictionary<String, Object> _extPros = new Dictionary<string, object>();

        /// <summary>
        /// Shared by all instances, so it must be set before any values are stored; an entry
        /// written in raw mode is not a Base64 string and cannot be decoded later.
        /// </summary>
        public static Boolean IS_MODEL_ENCODING = false;

        public ObjectBase() {
        }

        #region 通知
        /// <summary>
        ///  委托model数据修改的具体事件
        /// </summary>
        [field: NonSerialized]
        public event ModelPropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            OnPropertyChanged(new ModelPropertyChangedEventArgs(propertyName, oldValue, newValue));
        }

        private void OnPropertyChanged(ModelPropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        /// <summary>
        /// The name is ignored: the result is true whenever any handler is attached, which lets
        /// setters skip reading the old value and building event args.
        /// </summary>
        protected bool checkNotifyChanged(string propertyName)
        {
            return this.PropertyChanged != null;
        }
        #endregion  
        #region 功能方法
        /// <summary>
        /// Decodes from offset 0 in machine byte order; the array needs at least the type's size (4
        /// bytes for Int32, 8 for Double), or BitConverter throws. A string takes the whole array
        /// as UTF-8.
        /// </summary>
        protected static object getObject(Type type, byte[] bytes)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Int16:
                    {
                        return BitConverter.ToInt16(bytes, 0);
                    }
                case TypeCode.UInt16:
                    {
                        return BitConverter.ToUInt16(bytes, 0);
                    }
                case TypeCode.UInt32:
                    {
                        return BitConverter.ToUInt32(bytes, 0);
                    }

                case TypeCode.Int32:
                    {
                        return BitConverter.ToInt32(bytes, 0);
                    }

                case TypeCode.UInt64:
                    {
                        return BitConverter.ToUInt64(bytes, 0);
                    }

                case TypeCode.Int64:
                    {
                        return BitConverter.ToInt64(bytes, 0);
                    }

                case TypeCode.Single:
                    {
                        return BitConverter.ToSingle(bytes, 0);
                    }

                case TypeCode.Double:
                    {
                        return BitConverter.ToDouble(bytes, 0);
                    }

                case TypeCode.Boolean:
                    {
                        return BitConverter.ToBoolean(bytes, 0);
                    }

                case TypeCode.Char:
                    {
                        return BitConverter.ToChar(bytes, 0);
                    }

                case TypeCode.String:
                    {
                        return Encoding.UTF8.GetString(bytes);
                    }
                default:
                    // Byte, SByte, Decimal, DateTime and other type codes end here; for a
                    // value-type T, the (T) cast in _GP then fails on null.
                    return null;
            }
        }

        /// <summary>
        /// The inverse of getObject. Each cast unboxes, so setObject must be exactly the named
        /// type: a boxed int passed with typeof(Int16) throws InvalidCastException. Example: Int32
        /// 5 on a little-endian machine gives bytes 05 00 00 00, which is "BQAAAA==" in Base64.
        /// </summary>
        protected static byte[] getObectBytes(Type type, object setObject)
        {
            byte[] targetBytes = null;
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Int16:
                    {
                        targetBytes = BitConverter.GetBytes((Int16)setObject);
                    } break;
                case TypeCode.UInt16:
                    {
                        targetBytes = BitConverter.GetBytes((UInt16)setObject);
                    } break;
                case TypeCode.UInt32:
                    {
                        targetBytes = BitConverter.GetBytes((UInt32)setObject);
                    } break;

                case TypeCode.Int32:
                    {
                        targetBytes = BitConverter.GetBytes((Int32)setObject);
                    } break;

                case TypeCode.UInt64:
                    {
                        targetBytes = BitConverter.GetBytes((UInt64)setObject);
                    } break;

                case TypeCode.Int64:
                    {
                        targetBytes = BitConverter.GetBytes((Int64)setObject);
                    } break;

                case TypeCode.Single:
                    {
                        targetBytes = BitConverter.GetBytes((Single)setObject);
                    } break;

                case TypeCode.Double:
                    {
                        targetBytes = BitConverter.GetBytes((Double)setObject);
                    } break;

                case TypeCode.Boolean:
                    {
                        targetBytes = BitConverter.GetBytes((Boolean)setObject);
                    } break;

                case TypeCode.Char:
                    {
                        targetBytes = BitConverter.GetBytes((Char)setObject);
                    } break;

                case TypeCode.String:
                    {
                        targetBytes = Encoding.UTF8.GetBytes(setObject.ToString());
                    } break;
                default:
                    // Any type outside the set in checkPropertyType fails here instead of being
                    // stored.
                    throw new FormatException();
            }
            return targetBytes;
        }
        #endregion
        #region 获取指定名称的属性值
        /// <summary>
        /// 根据指定的标记获取数据
        /// </summary>
        /// <typeparam name="T">返回对象的类型 方便分析</typeparam>
        /// <param name="name">属性名称</param>
        /// <returns></returns>
        public T _GP<T>(String name)
        {
            // Read a key with the same type it was written with: in raw mode the stored boxed
            // value is cast directly, so an int entry read as _GP<long> throws.
            return (T)Intenal_GP(name, typeof(T));
        }
        /// <summary>
        ///  在存储器中根据对应的属性的名称获取对象属性值
        ///  如果类型是数据类型且存储器中没有查询的key则说明再这种情况下取对应的默认顺序
        ///  如果类型是对象引用即存储器中没有对应Key则引用为null
        /// </summary>
        /// <param name="name">属性名称key</param>
        /// <returns></returns>
        public object GetPropertyObject(String name)
        {
            #region 获取基础类型
            if (name == "tid") return this.tid;
            // If a CLR property of that name exists, its declared type drives decoding; if not,
            // the raw entry is returned, which in encoding mode is still the Base64 string.
            if (this._pros.ContainsKey(name))
            {
                System.Reflection.PropertyInfo info = this.GetType().GetProperty(name);
                return info != null ? Intenal_GP(name, info.PropertyType) : this._pros[name];
            }
            #endregion

            #region 获取扩展类型
            if (this._extPros.ContainsKey(name))
            {
                return this._extPros[name];
            }
            #endregion
            #region 获取引用类型
            // Reached for names not found in either dictionary. A bag-backed property that was
            // never set reaches its getter here, and the getter returns the default.
            System.Reflection.PropertyInfo reInfo = this.GetType().GetProperty(name);
            if (reInfo != null)
            {
                return reInfo.GetValue(this, null);
            }
            else
            {
                return null;
            }
            #endregion
        }
        /// <summary>
        /// Chooses the route by the type passed in rather than by the stored entry: primitive types
        /// never fall through to reflection, and a missing key returns 0, false or null. _extPros
        /// is not consulted.
        /// </summary>
        public object GetProperty(String name, Type type)
        {
            if (name == "tid") return this.tid;
            if (checkPropertyType(type))
            {
                if (this._pros.ContainsKey(name))
                {
                    return Intenal_GP(name, type);
                }
                else
                    return GetDefault(type);
            }

            System.Reflection.PropertyInfo reInfo = this.GetType().GetProperty(name);
            if (reInfo != null)
            {
                return reInfo.GetValue(this, null);
            }
            else
            {
                return GetDefault(type);
            }
        }
        /// <summary>
        /// Matches the type codes that getObject and getObectBytes handle, so anything routed to
        /// the bag can be encoded; Byte is not included.
        /// </summary>
        protected static Boolean checkPropertyType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean:
                case TypeCode.Char:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.String:
                    return true;
            }
            return false;
        }
        #endregion
        #region 设置指定名称的属性值
        /// <summary>
        /// 设置指定属性的值
        /// </summary>
        /// <param name="name">属性名称</param>
        /// <param name="type">属性类型</param>
        /// <param name="value">属性的值</param>
        /// <param name="objectSource">原始值</param>
        public void SetProperty(String name, Type type, object value, object objectSource = null)
        {
            // Execution continues, so with an int type the value is also written into _pros under
            // "tid"; the value must be a boxed int.
            if (name == "tid") this.tid = (int)value;
            if (checkPropertyType(type))
            {
                // objectSource becomes the old value for notification; with the default null, a
                // handler is notified for any non-null value.
                Intenal_SP(name, value, objectSource);
            }
            else
            {
                // An unknown name is silently ignored.
                System.Reflection.PropertyInfo pro = this.GetType().GetProperty(name);
                if (pro != null)
                {
                    pro.SetValue(this, value, null);
                }
            }
        }
        #endregion
        #region 获取类型的指定属性 不会引起属性的改变通知
        /// <summary>
        /// 获取指定属性的值 已经被声明序列化过来的
        /// bytes 属性是已经声明过
        /// </summary>
        /// <param name="name">属性名称</param>
        /// <param name="type">属性类型</param>
        /// <returns></returns>
        protected Object Intenal_GP(String name, Type type)
        {
            String key = name;
            // Raw mode returns the stored object as is, without converting it to type.
            if (!IS_MODEL_ENCODING)
            {
                if (this._pros.ContainsKey(key))
                {
                    return _pros[key];
                }
            }

            if(this._pros.ContainsKey(key)){
                if(IS_MODEL_ENCODING){
                    // Encoding mode always stores strings here, so ToString yields the Base64 text
                    // to decode with the requested type.
                    byte[] bytes = Convert.FromBase64String( this._pros[key].ToString());
            		return  getObject(type, bytes);
                }
            }
            return  GetDefault(type);
        }


        /// <summary>
        /// 解码编码对象
        /// 主要用于DataCubeModule中的兼容性设置
        /// </summary>
        public static T DecodeObjectValue<T>(string value)
        {
            // Uses the same format as encoded bag entries. Example:
            // DecodeObjectValue<int>("BQAAAA==") gives 5 on a little-endian machine.
            byte[] bytes = Convert.FromBase64String(value);
            return (T)getObject(typeof(T), bytes);
        }

        /// <summary>
        /// 编码对象成字符串
        /// 主要用于DataCubeModule中的兼容性设置
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string EncodeObjectValue<T>(T t)
        {
            // Null gives null. Otherwise the encoding uses typeof(T), so calling with T = object
            // hits the default case and throws FormatException.
            if (t == null) return null;
            byte[] bytes = getObectBytes(typeof(T), t);
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// 当获取不到值时 如果是值类型则创建一个实例
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public object GetDefault(Type type){
            // Value types get a zeroed instance (0, false, '\0'); reference types, including
            // string, get null.
            if (type.IsValueType){
                return Activator.CreateInstance(type);
            }
            return null;
        }
        #endregion

        #region 设置类型的指定的属性
        protected  void Intenal_SP(String name, object setObject,Object source = null)
        {
            String key = name;
            // Keeps the unencoded value so that handlers receive the original object, not its
            // Base64 text.
            object cur = setObject;
            if (!IS_MODEL_ENCODING)
            {
                // In raw mode null is stored as an entry, so ContainsKey stays true and reads
                // return null.
                if (this._pros.ContainsKey(key))
                {
                    this._pros[key]=setObject;
                }else{
                    this._pros.Add(key,setObject);
                }
                checkPropertyChanged(key, source, cur);
                return;
            }
            else
            {
                if (setObject == null)
                {
                    // In encoding mode null removes the key, so later reads return the type's
                    // default.
                    if (this._pros.ContainsKey(key))
                    {
                        this._pros.Remove(key);
                    }
                }
                else
                {
                    // Uses the value's runtime type, so the byte width follows the boxed value,
                    // not the property's declared type.
                    byte[] bytes = getObectBytes(setObject.GetType(), setObject);
                    string val = Convert.ToBase64String(bytes);
                    if (this._pros.ContainsKey(key))
                    {
                        this._pros[key] = val;
                    }else{
                        this._pros.Add(key,val);
                    }
                }
                checkPropertyChanged(key, source, cur);
            }
        }
        public void _SP<T>(String name, T setObject)
        {
            object source = null;
            // The old value is decoded only when a handler exists. Example: with no prior value,
            // _SP<int>("isDelete", 0) compares old 0 with new 0 and raises nothing, while setting
            // 1 raises an event with old 0 and new 1.
            if (checkNotifyChanged(name))
            {
                source=this._GP<T>(name);
            }
            Intenal_SP(name, setObject,source);
        }
        #endregion

        /// <summary>
        /// Stays silent when both values are null or nobody is subscribed. If only one value is
        /// null, the event is always raised; otherwise the two values are compared as the TypeCode
        /// of current.
        /// </summary>
        private void checkPropertyChanged(String propetyName, Object source, Object current)
        {
            if (source == null && current == null) return;
            if (!checkNotifyChanged(propetyName)) return;
            ModelPropertyChangedEventArgs pg = new ModelPropertyChangedEventArgs(propetyName, source, current);
            if (source == null || current == null)
            {
                OnPropertyChanged(pg);
            }
            else
            {
                // The old value is converted to the new value's type before comparing, so an Int64
                // 3 replaced by an Int32 3 counts as unchanged.
                TypeCode tcode = Convert.GetTypeCode(current);
                Boolean isNotify = false;
                switch (tcode)
                {
                    case TypeCode.Int16:
                        {
                            isNotify = Convert.ToInt16(source) != Convert.ToInt16(current);
                        } break;
                    case TypeCode.UInt16:
                        {
                            isNotify = Convert.ToUInt16(source) != Convert.ToUInt16(current);
                        } break;
                    case TypeCode.UInt32:
                        {
                            isNotify = Convert.ToUInt32(source) != Convert.ToUInt32(current);
                        } break;
                    case TypeCode.Int32:
                        {
                            isNotify = Convert.ToInt32(source) != Convert.ToInt32(current);
                        } break;
                    case TypeCode.UInt64:
                        {
                            isNotify = Convert.ToUInt64(source) != Convert.ToUInt64(current);
                        } break;
                    case TypeCode.Int64:
                        {
                            isNotify = Convert.ToInt64(source) != Convert.ToInt64(current);
                        } break;
                    case TypeCode.Single:
                        {
                            isNotify = Convert.ToSingle(source) != Convert.ToSingle(current);
                        } break;
                    case TypeCode.Double:
                        {
                            isNotify = Convert.ToDouble(source) != Convert.ToDouble(current);
                        } break;
                    case TypeCode.Boolean:
                        {
                            isNotify = Convert.ToBoolean(source) != Convert.ToBoolean(current);
                        } break;
                    case TypeCode.Char:
                        {
                            isNotify = Convert.ToChar(source) != Convert.ToChar(current);
                        } break;
                    case TypeCode.String:
                        {
                            isNotify = source.ToString() != current.ToString();
                        } break;
                    default:
                        // Non-primitive values are compared with object.Equals, which means
                        // reference equality unless the type overrides Equals.
                        isNotify = !object.Equals(source, current);
                        break;
                }

                if (isNotify)
                {
                    OnPropertyChanged(pg);
                }
            }
        }


    }
}
