/*
 * Static value helpers: numeric type tests, Base64 and hex decoding, random letter strings,
 * string-to-type conversion, and loose emptiness and equality checks. IsValueEmpty backs EVL,
 * which substitutes a fallback for empty values. GetRandomAlphabetString draws from the single
 * shared Random, and FileService.GetTmpFilename builds its names from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace zaldeTra.Services
{
    public static class ValueService
    {
        private static readonly Random _random = new Random();

        public static bool IsNumeric(object value)
        {
            if (value == null)
            {
                return false;
            }

            var objType = value.GetType();
            objType = Nullable.GetUnderlyingType(objType) ?? objType;
            // Counts every primitive except bool, char and the pointer-sized integers as numeric,
            // plus decimal; e.g. 3.5f is numeric, while the string "3" is not.
            if (objType.IsPrimitive)
            {
                return objType != typeof(bool) &&
                       objType != typeof(char) &&
                       objType != typeof(IntPtr) &&
                       objType != typeof(UIntPtr);
            }
            return objType == typeof(decimal);
        }

        public static string ConvertBase64StringToUtf8(this string value)
        {
            // Extension method; input that is not valid Base64 makes Convert.FromBase64String
            // throw FormatException.
            return Encoding.UTF8.GetString(Convert.FromBase64String(value));
        }

        public static string GetRandomAlphabetString(int length, bool withNumeric = false)
        {
            var chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            if (withNumeric)
            {
                chars += "0123456789";
            }
            // Each of the length characters is drawn on its own from 26 letters, or 36 with
            // digits; length 0 gives an empty string.
            return new string(Enumerable.Repeat(chars, length)
                .Select(x => x[_random.Next(x.Length)]).ToArray());
        }

        /// <summary>
        /// Convers an hex string to UTF8
        /// </summary>
        /// <param name="hexString">400041DB needs to be 40_00_41_DB</param>
        /// <returns></returns>
        public static string ConvertHexStringToString(string hexString)
        {
            // Two hex digits form one byte, e.g. "4142" gives bytes 0x41 0x42 and the string AB;
            // an odd length throws here, and a non-hex pair throws in Convert.ToByte.
            if (hexString.Length % 2 != 0)
            {
                throw new ArgumentException("HexString must have an even length", "hexString");
            }
            var nameBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < nameBytes.Length; i++)
            {
                string byteValue = hexString.Substring(i * 2, 2);
                nameBytes[i] = Convert.ToByte(byteValue, 16);
            }
            var name = Encoding.UTF8.GetString(nameBytes);
            return name;
        }

        /// <summary>
        /// Converts generic value type to a desired type
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="type">type of desired value</param>
        /// <returns></returns>
        public static object ConvertStringToDesiredValue(string value, Type type)
        {
            // Maps the Type to its TypeCode, so an enum type yields its underlying integer code,
            // while a nullable type yields Object, which the overload below throws on.
            TypeCode tc = Type.GetTypeCode(type);
            return ConvertStringToDesiredValue(value, tc);
        }

        /// <summary>
        /// Converts generic value type to a desired type
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <param name="typeCode">type code of desired value</param>
        /// <returns></returns>
        public static object ConvertStringToDesiredValue(string value, TypeCode typeCode)
        {
            // Convert uses the current culture, so "1,5" as Decimal is 1.5 under German culture. A
            // null string gives 0, false or DateTime.MinValue. For Char, null returns null and an
            // empty string returns '\0'. Codes not listed, such as Single or Object, throw.
            switch (typeCode)
            {
                case TypeCode.Int32:
                    return Convert.ToInt32(value);
                case TypeCode.Int64:
                    return Convert.ToInt64(value);
                case TypeCode.Byte:
                    return Convert.ToByte(value);
                case TypeCode.Decimal:
                    return Convert.ToDecimal(value);
                case TypeCode.Double:
                    return Convert.ToDouble(value);
                case TypeCode.Boolean:
                    return Convert.ToBoolean(value);
                case TypeCode.DateTime:
                    return Convert.ToDateTime(value);
                case TypeCode.String:
                    return value;
                case TypeCode.Char:
                    return value?.FirstOrDefault();
                case TypeCode.DBNull:
                    return DBNull.Value;
                default:
                    throw new NotImplementedException($"{typeCode} wurde nicht implementiert");
            }
        }
        /// <summary>
        /// SQL EVL Ersatz
        /// </summary>
        /// <param name="evlValue">Pruefwert</param>
        /// <param name="newValue">Ersetzungswert</param>
        /// <returns></returns>
        public static T EVL<T>(T evlValue, T newValue)
        {
            // Returns newValue when evlValue is empty by IsValueEmpty's rules, e.g. EVL(0, 5) is 5
            // but EVL(0.0, 5.0) is 0.0, because doubles are never empty.
            return IsValueEmpty(evlValue) ? newValue : evlValue;
        }

        /// <summary>
        /// Prüft ob der Wert leer, null, "0", 0, False, DateTime Empty (vor 01.01.1900) ist.
        /// </summary>
        /// <param name="value">Wert</param>
        /// <returns></returns>
        public static bool IsValueEmpty(object value)
        {
            // Decimal is checked before the integer branch. int, byte, short and long go through
            // Convert.ToInt64, so every long is compared in full. double and float are never
            // empty, even at 0.0.
            var valueIsEmpty = false;
            if (value is string dValue)
            {
                valueIsEmpty = string.IsNullOrWhiteSpace(dValue);
            }
            else if (value is decimal)
            {
                valueIsEmpty = Convert.ToDecimal(value) == 0;
            }
            else if (value is int || value is byte || value is decimal || value is short || value is long)
            {
                valueIsEmpty = Convert.ToInt64(value) == 0;
            }
            else if (value is bool)
            {
                valueIsEmpty = !(bool)value;
            }
            else if (value is DateTime dateTimeValue)
            {
                // Dates before 1 January 1900, including default(DateTime), count as empty.
                valueIsEmpty = value == null || value is DBNull || dateTimeValue == new DateTime() || new DateTime(1900, 1, 1) > dateTimeValue;
            }
            else if (value is byte[] byteArray)
            {
                valueIsEmpty = byteArray == null || byteArray.Length == 0;
            }
            else if (value == null || value is DBNull)
            {
                valueIsEmpty = true;
            }

            // Types not matched above, such as double or Guid, leave the result false.
            return valueIsEmpty;
        }

        /// <summary>
        /// Prüft ob die übergebenen Value's genau gleich sind.
        /// </summary>
        /// <param name="obj1">Wert 1</param>
        /// <param name="obj2">Wert 2</param>
        /// <param name="desiredType"></param>
        /// <param name="returnIfNull"></param>
        /// <returns></returns>
        public static bool IsValueEqual(object obj1, object obj2, Type desiredType, bool returnIfNull = false)
        {
            var result = false;
            string strValue1 = obj1?.ToString();
            string strValue2 = obj2?.ToString();

            // With returnIfNull false, null compares like an empty string; with it true, exactly
            // one null returns false at once, while two nulls go on to the checks below.
            if (!returnIfNull)
            {
                strValue1 = strValue1 ?? string.Empty;
                strValue2 = strValue2 ?? string.Empty;
            }
            else if (((strValue1 == null) && (strValue2 != null)) || ((strValue2 == null) && (strValue1 != null)))
            {
                return false;
            }

            // When the target type is int, a bool obj2 and a bool or null obj1 are mapped to "1"
            // or "0", so true equals 1 and a null obj1 equals false.
            if (result == false && (obj1 is bool || obj1 == null) && obj2 is bool && desiredType == typeof(int))
            {
                // Bool Vergleich tritt beim PersonalVergleich auf
                // strValuew bekommen false Sie WERTE 0/1
                strValue2 = (obj2 is bool && (bool)obj2) ? "1" : "0";
                strValue1 = (obj1 is bool && (bool)obj1) ? "1" : "0";
            }

            if (!result)
            {
                if (desiredType == typeof(string))
                {
                    result = strValue1 == strValue2;
                }
                else if (desiredType == typeof(int) || desiredType == typeof(decimal) || desiredType == typeof(double) || desiredType == typeof(byte) || desiredType == typeof(long))
                {
                    // Numeric types are compared as invariant-culture decimals, so "1.0" equals
                    // "1"; text that does not parse becomes 0, so two such values compare equal.
                    decimal.TryParse(strValue1, NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var decValue1);
                    decimal.TryParse(strValue2, NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out var decValue2);
                    result = decValue1 == decValue2;
                }
                else if (desiredType == typeof(bool))
                {
                    bool.TryParse(strValue1, out var boolValue1);
                    bool.TryParse(strValue2, out var boolValue2);
                    result = boolValue1 == boolValue2;
                }
                else if (desiredType == typeof(DateTime))
                {
                    // Dates parse with the current culture; values that do not parse become
                    // DateTime.MinValue and so equal each other.
                    DateTime.TryParse(strValue1, out var boolValue1);
                    DateTime.TryParse(strValue2, out var boolValue2);
                    result = boolValue1 == boolValue2;
                }
                else
                {
                    // Other types use obj1.Equals, so a null obj1 is never equal, even to null.
                    result = (obj1 != null && obj1.Equals(obj2));
                }
            }

            return result;
        }

        public static bool IsKeyValueEmpty<TKey, TValue>(KeyValuePair<TKey, TValue> kv)
        {
            // True when both key and value equal their defaults, as for a FirstOrDefault miss on a
            // dictionary; a real entry whose key and value are both defaults also counts as empty.
            return kv.Equals(default(KeyValuePair<TKey, TValue>));
        }
    }
}
