/*
 * Lenient conversion helpers. Most To* methods swallow conversion errors and return 0, false, an
 * empty string, DateTime.MinValue or null instead of throwing. The overloads that take an
 * IFormatProvider or a base, and the byte, string, stream and Base64 wrappers, let exceptions
 * escape. ConvertTo<T> and ConvertObject go through ChangeType, which runs a string pre-pass
 * before System.Convert.ChangeType. ConvertObject also handles Nullable<T>, enums, TypeConverters
 * and property-by-property copies into new instances. D2E fills a new object from a DataRow by
 * matching property names to column names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace SyleNo.Common
{
    public static class Convert
    {
        /// <summary>
        /// Any failure gives 0, the same as null: the string "300" is out of byte range, and
        /// non-numeric text cannot be parsed.
        /// </summary>
        public static byte ToByte(object data)
        {
            if (data == null)
                return 0;
            try
            {
                return System.Convert.ToByte(data);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 for null, for a value whose text is empty, and for any conversion failure. A
        /// double is rounded to the nearest even integer, so 2.5 gives 2 and 3.5 gives 4. The
        /// string "2.5" fails to parse and gives 0.
        /// </summary>
        public static int ToInt(object data)
        {
            if (data == null)
                return 0;
            try
            {
                if (string.IsNullOrEmpty(data.ToString()))
                    return 0;
                return System.Convert.ToInt32(data);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Rewrites a number given as text in base from into base to. Both bases must be 2, 8, 10
        /// or 16; otherwise System.Convert throws and the catch returns an empty string, as it does
        /// for text that cannot be parsed.
        /// </summary>
        public static string ToInt(string data, int from, int to)
        {
            if (data == null)
                return string.Empty;
            try
            {
                string r = System.Convert.ToString(System.Convert.ToInt32(data.ToString(), from), to);
                // Binary output is left-padded to eight digits: "A" from base 16 is 10, which
                // gives "1010" and is padded to "00001010". Results with eight or more digits pass
                // through unchanged, as do negative values, which System.Convert renders as 32
                // bits.
                if (to == 2)
                    switch (r.Length)
                    {
                        case 1:
                            r = "0000000" + r;
                            break;
                        case 2:
                            r = "000000" + r;
                            break;
                        case 3:
                            r = "00000" + r;
                            break;
                        case 4:
                            r = "0000" + r;
                            break;
                        case 5:
                            r = "000" + r;
                            break;
                        case 6:
                            r = "00" + r;
                            break;
                        case 7:
                            r = "0" + r;
                            break;
                    }
                return r;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lenient behavior as ToInt; the overloads below call System.Convert directly and
        /// throw on bad input.
        /// </summary>
        public static int ToInt32(object data)
        {
            return ToInt(data);
        }

        public static int ToInt32(object data, IFormatProvider format)
        {
            return System.Convert.ToInt32(data, format);
        }

        public static int ToInt32(string data, int fromBase)
        {
            return System.Convert.ToInt32(data, fromBase);
        }

        /// <summary>
        /// Parses as UInt16 (0 to 65535) and widens the result to int; text that is out of range or
        /// not numeric throws.
        /// </summary>
        public static int ToUInt16(string data)
        {
            return System.Convert.ToUInt16(data);
        }

        /// <summary>
        /// Parses as Int16 (-32768 to 32767) and widens the result to int; errors throw.
        /// </summary>
        public static int ToInt16(string data)
        {
            return System.Convert.ToInt16(data);
        }

        /// <summary>
        /// Unlike ToInt, input that is absent or cannot be converted gives null rather than 0, so
        /// callers can tell a missing value from a real zero.
        /// </summary>
        public static int? ToIntOrNull(object data)
        {
            if (data == null)
                return null;
            try
            {
                if (data == null || string.IsNullOrEmpty(data.ToString()))
                    return null;
                return System.Convert.ToInt32(data);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Falls back to 0 on null or on any conversion failure, including overflow past the Int64
        /// range.
        /// </summary>
        public static long ToLong(object data)
        {
            if (data == null)
                return 0;

            try
            {
                return System.Convert.ToInt64(data);
            }
            catch
            {
                return 0;
            }
        }

        public static long? ToLongOrNull(object data)
        {
            if (data == null)
                return null;

            try
            {
                return System.Convert.ToInt64(data);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the value's text with the Guid constructor, which accepts the hyphenated, braced,
        /// parenthesized and plain 32-digit forms; anything else gives Guid.Empty.
        /// </summary>
        public static Guid ToGuid(object data){
            if (data == null)
                return Guid.Empty;
            try
            {
                return new Guid(data.ToString());
            }
            catch { return Guid.Empty; }
                
        }

        public static Guid? ToGuidOrNull(object data)
        {
            if (data == null)
                return null;
            try
            {
                return new Guid(data.ToString());
            }
            catch { return null; }
        }

        /// <summary>
        /// Strings are parsed with the current culture's date conventions. Null or unparseable
        /// input gives DateTime.MinValue, so callers must compare against that value to detect
        /// failure.
        /// </summary>
        public static DateTime ToDateTime(object data)
        {
            if (data == null)
                return DateTime.MinValue;
            try
            {
                return System.Convert.ToDateTime(data);
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        public static DateTime? ToDateTimeOrNull(object data)
        {
            if (data == null)
                return null;
            try
            {
                return System.Convert.ToDateTime(data);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Trims whitespace from both ends of the value's text; null gives an empty string, not
        /// null.
        /// </summary>
        public static string ToString(object data)
        {
            if (data == null)
                return string.Empty;
            try
            {
                return data.ToString().Trim();
            }
            catch
            {
                return string.Empty;
            }
        }

        public static bool ToBool(object data)
        {
            if (data == null)
                return false;
            try
            {
                // The text is trimmed and lowercased before matching, so " YES " and "1" both
                // count as true.
                switch (data.ToString().Trim().ToLower())
                {
                    case "0":
                        return false;
                    case "1":
                        return true;
                    case "是":
                        return true;
                    case "否":
                        return false;
                    case "yes":
                        return true;
                    case "no":
                        return false;
                    default:
                        // Tokens not listed go to System.Convert.ToBoolean on the original object.
                        // The string "true" parses in any letter case, and a boxed int 2 gives
                        // true. The string "2" throws, and the catch then returns false.
                        return System.Convert.ToBoolean(data);
                }
            }
            catch
            {
                return false;
            }
        }

        public static bool ToBoolean(object data, IFormatProvider format)
        {
            return System.Convert.ToBoolean(data, format);
        }

        /// <summary>
        /// Only null maps to null; any other value, even one that cannot be read as a boolean,
        /// comes back as false through ToBool.
        /// </summary>
        public static bool? ToBoolOrNull(object data)
        {
            if (data == null)
                return null;
            else
                return ToBool(data);
        }

        public static float ToFloat(object data)
        {
            if (data == null)
                return 0;
            try
            {
                return System.Convert.ToSingle(data);
            }
            catch
            {
                return 0;
            }
        }

        public static float ToSingle(object data)
        {
            return ToFloat(data);
        }


        #region double 转换

        public static double ToDouble(object data)
        {
            if (data == null)
                return 0;
            try
            {
                return System.Convert.ToDouble(data);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Math.Round uses banker's rounding by default. decimalDigits must be 0 to 15; any other
        /// count makes Math.Round throw, and the result is then 0.
        /// </summary>
        public static double ToDouble(object data, int decimalDigits)
        {
            if (data == null)
                return 0;
            try
            {
                return Math.Round(System.Convert.ToDouble(data), decimalDigits);
            }
            catch
            {
                return 0;
            }
        }

        public static double ToDouble(object data, IFormatProvider format)
        {
            return System.Convert.ToDouble(data, format);
        }

        #endregion


        #region Decimal
        public static decimal ToDecimal(object data)
        {
            if (data == null)
                return 0;
            try
            {
                return System.Convert.ToDecimal(data);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Rounds to even at the midpoint, so 2.345 to 2 digits gives 2.34 and 2.355 gives 2.36. A
        /// decimalDigits outside 0 to 28 makes Math.Round throw, which yields 0.
        /// </summary>
        public static decimal ToDecimal(object data,int decimalDigits)
        {
            if (data == null)
                return 0;
            try
            {
                return Math.Round(System.Convert.ToDecimal(data), decimalDigits);
            }
            catch
            {
                return 0;
            }
        }
        #endregion


        /// <summary>
        /// Encodes as UTF-8; a null string throws ArgumentNullException.
        /// </summary>
        public static byte[] StringToBytes(string data)
        {
            return Encoding.GetEncoding("utf-8").GetBytes(data);
        }

        public static byte[] StringToBytes(string data, Encoding encoding)
        {
            return encoding.GetBytes(data);
        }

        /// <summary>
        /// Decodes as UTF-8; invalid byte sequences become replacement characters.
        /// </summary>
        public static string BytesToString(byte[] data)
        {
            return Encoding.GetEncoding("utf-8").GetString(data);
        }

        public static string BytesToString(byte[] data, Encoding encoding)
        {
            return encoding.GetString(data);
        }

        public static string StreamToString(Stream stream)
        {
            return StreamToString(stream, Encoding.GetEncoding("utf-8"));
        }

        /// <summary>
        /// Reads from the stream's current position to its end. Disposing the StreamReader also
        /// closes the stream passed in, so the caller cannot use it afterwards.
        /// </summary>
        public static string StreamToString(Stream stream, Encoding encoding)
        {
            if (stream == null)
                return string.Empty;
            using (StreamReader sr = new StreamReader(stream, encoding))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Malformed Base64 input throws FormatException.
        /// </summary>
        public static byte[] FromBase64String(string data)
        {
            return System.Convert.FromBase64String(data);
        }

        public static string ToBase64String(byte[] data)
        {
            return System.Convert.ToBase64String(data);
        }

        /// <summary>
        /// Reads only the first four bytes, in the machine's byte order; on a little-endian machine
        /// {1,0,0,0,9} gives 1. An array shorter than four bytes gives 0.
        /// </summary>
        public static int BytesToInt(byte[] data)
        {
            if (data.Length < 4)
                return 0;
            byte[] temp = new byte[4];
            Buffer.BlockCopy(data, 0, temp, 0, 4);

            return BitConverter.ToInt32(temp, 0);
        }


        //原始数据=》实体
        public static T ConvertTo<T>(object data)
        {
            // Null returns default(T), such as 0 for int or null for a class. Otherwise ChangeType
            // does the work, and any exception it raises reaches the caller.
            if (data == null)
                return default(T);
            try
            {
                return (T)ChangeType(data, typeof(T));
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// DataBaseRecord
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public static T D2E<T>(DataRow data)
        {
            // T needs a public parameterless constructor; without one, Activator throws.
            T obj = System.Activator.CreateInstance<T>();
            PropertyInfo[] pi = obj.GetType().GetProperties();
            // Only public properties whose name matches a column are filled; the others keep the
            // values the constructor gave them.
            foreach (var item in pi)
            {
                if (data.Table.Columns.Contains(item.Name))
                {
                    object val = data[item.Name];
                    // Database nulls arrive as DBNull and become null before assignment.
                    if (val.GetType() == typeof(DBNull))
                        val = null;
                    // Enum properties accept a member name or its numeric text, because Enum.Parse
                    // takes both; a stored 2 becomes the member whose value is 2.
                    if (item.PropertyType.IsEnum && val != null)
                    {
                        object enumVal = Enum.Parse(item.PropertyType, val.ToString());
                        item.SetValue(obj, enumVal, null);
                    }
                    else
                    {
                        // Other values are assigned without conversion, so the column value's
                        // runtime type must fit the property type or SetValue throws.
                        item.SetValue(obj, val, null);
                    }
                }
            }
            return obj;
        }


        #region 转化
        // 获取类型 t 的派生类型
        public static Type GetTrueType(Type t)
        {
            // Works from the type code. An enum maps to its underlying integer type, so an
            // int-based enum gives Int32. Guid, any Nullable<T> and other structs or classes
            // report TypeCode.Object and map to object. A null type has TypeCode.Empty and maps to
            // DBNull.
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Object:
                    return typeof(object);
                case TypeCode.DBNull:
                case TypeCode.Empty:
                    return typeof(DBNull);
                case TypeCode.Boolean:
                    return typeof(bool);
                case TypeCode.Char:
                    return typeof(char);
                case TypeCode.SByte:
                    return typeof(sbyte);
                case TypeCode.Byte:
                    return typeof(byte);
                case TypeCode.Int16:
                    return typeof(Int16);
                case TypeCode.UInt16:
                    return typeof(UInt16);
                case TypeCode.Int32:
                    return typeof(Int32);
                case TypeCode.UInt32:
                    return typeof(UInt32);
                case TypeCode.Int64:
                    return typeof(Int64);
                case TypeCode.UInt64:
                    return typeof(UInt64);
                case TypeCode.Single:
                    return typeof(Single);
                case TypeCode.Double:
                    return typeof(Double);
                case TypeCode.Decimal:
                    return typeof(Decimal);
                case TypeCode.DateTime:
                    return typeof(DateTime);
                case TypeCode.String:
                    return typeof(string);
                default:
                    return typeof(System.Nullable);
            }
        }

        /// <summary>
        /// Tries these steps in order: a default for null or DBNull; ChangeType when the value
        /// already fits a non-nullable target; enum parsing; IConvertible conversion; a
        /// TypeConverter; and finally a property-by-property copy into a new instance. flg is
        /// passed on only to the ChangeType step.
        /// </summary>
        public static object ConvertObject(object obj, Type type,bool flg=false)
        {
            if (type == null)
                return null;
            if (obj == null || (obj == DBNull.Value))
            {
                // Value types get their default instance, and for a Nullable<T> target that
                // instance is null; so int? yields null while int yields 0.
                if (type.IsValueType)
                    return Activator.CreateInstance(type);
                else
                    return null;
            }
            // nullableType is the T of a Nullable<T> target and null for every other type. The
            // later steps convert to it, and the boxed result then fits the nullable target.
            Type nullableType = Nullable.GetUnderlyingType(type);
            if (nullableType == null)
            {
                // Reached for a non-nullable target that the value already fits, such as a double
                // into double; the value still goes through ChangeType's string round trip.
                if (type.IsAssignableFrom(obj.GetType()))
                {
                    return ChangeType(obj, type,flg);
                }
            }
            #region 
            if ((nullableType == null ? type : nullableType).IsEnum)
            {
                // An empty string into a nullable enum becomes null; into a non-nullable enum it
                // reaches Enum.Parse, which throws.
                if (nullableType != null && string.IsNullOrEmpty(obj.ToString()))
                    return null;
                return Enum.Parse(nullableType == null ? type : nullableType, obj.ToString());
            }
            if (typeof(IConvertible).IsAssignableFrom(nullableType == null ? type : nullableType))
            {
                try
                {
                    // Uses the current culture, since the provider is null; "12" to int? gives the
                    // int 12.
                    return System.Convert.ChangeType(obj, nullableType == null ? type : nullableType, null);
                }
                catch
                {
                    // A failed conversion falls back to the default for a plain value type, so
                    // "abc" to int gives 0; a nullable target gets null.
                    return nullableType == null ? Activator.CreateInstance(type) : null;
                }
            }
            else
            {
                // Reached for targets that are not IConvertible, such as Guid or user classes.
                TypeConverter converter = TypeDescriptor.GetConverter(type);
                if (converter.CanConvertFrom(obj.GetType()))
                {
                    return converter.ConvertFrom(obj);
                }
                // Without a usable converter, a type with a public parameterless constructor is
                // built fresh. Each writable property is then filled, with recursive conversion,
                // from a readable property of the same name on the source. Properties the source
                // lacks keep their constructor values.
                ConstructorInfo con = type.GetConstructor(Type.EmptyTypes);
                if (con != null)
                {
                    object val = con.Invoke(null);
                    PropertyInfo[] properties = type.GetProperties();
                    Type propertyType = obj.GetType();
                    foreach (PropertyInfo i in properties)
                    {
                        PropertyInfo p = propertyType.GetProperty(i.Name);
                        if (i.CanWrite && p != null && p.CanRead)
                        {
                            i.SetValue(val, ConvertObject(p.GetValue(obj, null), i.PropertyType), null);
                        }
                    }
                    return val;
                }
                else
                {
                    // A type with neither a converter nor a parameterless constructor gets the
                    // original object back unconverted.
                    return obj;
                }
            }
            #endregion
        }

        public static object ChangeType(object data, Type t, bool flg=false)
        {
            // data must not be null, since its text is taken first; a null data throws
            // NullReferenceException.
            string str = data.ToString();
            // Guid is recognized by the type's simple name and parsed straight from the text.
            if (t.Name.Equals("Guid"))
            {
                return new Guid(str);
            }
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Boolean:
                    bool val;
                    if (bool.TryParse(str,out val)) break;
                    break;
                case TypeCode.Int32:
                    int val2;
                    // For Int32, Double and Decimal targets, empty text replaces data with "0", so
                    // the final conversion yields zero instead of throwing.
                    if (string.IsNullOrEmpty(str))
                        data = "0";
                    if (int.TryParse(str,out val2)) break;
                    break;
                case TypeCode.Double:
                    if (string.IsNullOrEmpty(str))
                        data = "0";
                    double val3;
                    // A double that parses returns early. With flg set, the parsed value is
                    // returned as is. Otherwise it is written in round-trip form and reparsed as
                    // decimal before converting back to double. This turns 1E-30 into 0 and throws
                    // OverflowException for magnitudes beyond decimal's range.
                    if (double.TryParse(str,out val3)){
                        if (flg)
                            return val3;
                        else
                            return System.Convert.ToDouble(decimal.Parse(val3.ToString("R"), System.Globalization.NumberStyles.Float));
                    }
                    break;
                case TypeCode.Decimal:
                    if (string.IsNullOrEmpty(str))
                        data = "0";
                    decimal val4;
                    if (decimal.TryParse(str,out val4)) break;
                    break;
                case TypeCode.DateTime:
                    DateTime val5;
                    DateTime.TryParse(str, out val5);
                    break;
            }
            // The target is unwrapped from Nullable<T> first, so "5" to int? converts to the int
            // 5. Values that are not IConvertible come back unchanged.
            if (data is IConvertible)
            {
                return System.Convert.ChangeType(data, Nullable.GetUnderlyingType(t) ?? t);
            }
            return data;
        }
        #endregion

        /// <summary>
        /// Each SafeValue overload maps null to a fixed fallback: 0, false, DateTime.MinValue or
        /// 0m.
        /// </summary>
        public static int SafeValue(this int? obj)
        {
            return (obj == null ? 0 : obj.Value);
        }
        public static Boolean SafeValue(this bool? obj)
        {
            return (obj != null) && (obj.Value == true);
        }
        public static DateTime SafeValue(this DateTime? obj)
        {
            return (obj == null ? DateTime.MinValue : obj.Value);
        }
        public static decimal SafeValue(this decimal? obj)
        {
            return (obj == null ? 0.0M : obj.Value);
        }
    }
}
