/*
 * Static helpers grouped by task: splitting text into bounded lines, password-based Rijndael
 * encryption to and from Base64, trimming trailing delimiters from a StringBuilder, parsing
 * strings into Guids and IConvertible types, reading member names from lambda expressions, binary,
 * Base64 and XML object serialization, stream copying, and CSV export. The methods share no state;
 * each call builds its own streams, serializers and cipher objects. Paired operations only
 * round-trip when used together: decryption needs the same password, and each deserializer reads
 * what its matching serializer writes. CSV export writes an optional header, maps column names to
 * properties of T, then formats each cell by its runtime type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using CYRETIX.Common.Properties;
using Common.Logging;

namespace CYRETIX.Common
{
    public static class Utilities
    {
        #region String Functionality

        /// <summary>
        /// Breaks text into lines no longer than maximumLineLength, first on existing line breaks
        /// and then into fixed-size chunks; null yields an empty array, and a blank line becomes an
        /// Environment.NewLine entry rather than an empty string.
        /// </summary>
        public static string[] SplitMessageText(string textToSplit, int maximumLineLength)
        {
            if (textToSplit == null)
            {
                return new string[0];
            }

            // Environment.NewLine is listed before "\r" so a full newline sequence matches as one
            // separator before a lone carriage return is tried.
            var seperators = new string[] { Environment.NewLine, "\r" };

            // Step 1: split on beginning string existing newline characters
            var textAsArray = textToSplit.Split(seperators, StringSplitOptions.None);

            // Step 2:  split into sections that are of permissible length
            var allTextItems = new List<string>();
            foreach (var text in textAsArray)
            {
                if (text.Length <= maximumLineLength)
                {
                    // Only an empty piece can reach here, so each blank line, including one
                    // between consecutive line breaks, is kept as a newline marker.
                    if (string.IsNullOrEmpty(text))
                    {
                        allTextItems.Add(Environment.NewLine);
                    }
                    else
                    {
                        allTextItems.Add(text);
                    }
                    continue;
                }

                var remainingText = text;
                // DivRem gives the count of full chunks and the leftover length; for a 7-character
                // line and a limit of 3, lineCount is 2 and extra is 1, yielding "abc", "def" and
                // "g". A limit of zero throws DivideByZeroException for any non-empty line.
                int lineCount = Math.DivRem(remainingText.Length, maximumLineLength, out int extra);
                for (int i = 1; i <= lineCount; i++)
                {
                    allTextItems.Add(remainingText.Substring(0, maximumLineLength));
                    remainingText = remainingText.Remove(0, maximumLineLength);
                }

                // The remainder is added only when the line length is not an exact multiple of the
                // limit, so no empty trailing chunk appears.
                if (extra > 0)
                {
                    allTextItems.Add(remainingText);
                }
            }

            return allTextItems.ToArray();
        }

        #endregion

        #region Encryption/Decryption

        #region Configured with the salt used to encrypt data

        /// <summary>
        /// Derives both key and IV from the password with PasswordDeriveBytes and a fixed ASCII
        /// salt, encrypts the UTF-16 (Encoding.Unicode) bytes of the text, and returns Base64;
        /// Decrypt(string, string) reverses it only with the same password.
        /// </summary>
        public static string Encrypt(string clearText, string encryptionPassword)
        {
            byte[] clearBytes = Encoding.Unicode.GetBytes(clearText);
            var pdb = new PasswordDeriveBytes(
                    encryptionPassword,
                    Encoding.ASCII.GetBytes("ENCRYPTION_SALT_PLACEHOLDER"));
            // The 32-byte key must be requested before the 16-byte IV: successive GetBytes calls
            // continue one derived stream, and Decrypt relies on the same order to get matching
            // values.
            byte[] encryptedData = Encrypt(clearBytes, pdb.GetBytes(32), pdb.GetBytes(16));
            return Convert.ToBase64String(encryptedData);
        }

        /// <summary>
        /// Uses Rijndael with its default mode, padding and 128-bit block (CBC, PKCS7), so key must
        /// be 16, 24 or 32 bytes and iv 16 bytes, or the property setters throw.
        /// </summary>
        public static byte[] Encrypt(byte[] clearData, byte[] key, byte[] iv)
        {
            var ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = key;
            alg.IV = iv;
            var cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(clearData, 0, clearData.Length);
            // Closing the CryptoStream writes the final padded block; reading ms before this would
            // miss it. MemoryStream.ToArray still works after the stream is closed.
            cs.Close();
            byte[] encryptedData = ms.ToArray();
            return encryptedData;
        }

        /// <summary>
        /// Turns Base64 text back into bytes, derives key and IV as Encrypt does, then decodes the
        /// result as UTF-16; malformed Base64 throws FormatException.
        /// </summary>
        public static string Decrypt(string cipherText, string decryptionPassword)
        {
            byte[] cipherBytes = Convert.FromBase64String(cipherText);
            var pdb = new PasswordDeriveBytes(
                decryptionPassword,
                Encoding.ASCII.GetBytes("ENCRYPTION_SALT_PLACEHOLDER"));
            // Key first, then IV, in the same order as Encrypt, so the derived bytes match.
            byte[] decryptedData = Decrypt(cipherBytes,
                             pdb.GetBytes(32), pdb.GetBytes(16));
            return Encoding.Unicode.GetString(decryptedData);
        }

        public static byte[] Decrypt(byte[] cipherData, byte[] key, byte[] iv)
        {
            var ms = new MemoryStream();
            Rijndael alg = Rijndael.Create();
            alg.Key = key;
            alg.IV = iv;
            var cs = new CryptoStream(ms, alg.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(cipherData, 0, cipherData.Length);
            // The final block is decrypted and its padding removed only on Close; a wrong key or
            // corrupted data usually fails here with a CryptographicException.
            cs.Close();
            byte[] decryptedData = ms.ToArray();
            return decryptedData;
        }

        #endregion

        #endregion

        #region StringBuilder helpers

        /// <summary>
        /// Removes trailing repetitions of the specified delimiter from a StringBuilder.
        /// </summary>
        /// <param name="detail"><see cref="StringBuilder"/> to remove trailings from.</param>
        /// <param name="delimiter">Delimiter that can be repetitive at the end of the detail.</param>
        public static void RemoveTrailingDelimitersFromString(StringBuilder detail, char delimiter)
        {
            if (detail == null)
            {
                throw new ArgumentNullException(Resources.InvalidArgumentPassed);
            }

            if (detail.Length == 0)
            {
                return;
            }

            // Walks back from the last character, deleting while it equals delimiter and stopping
            // at the first other character, so "a,b,,," with ',' becomes "a,b"; a builder made
            // only of delimiters ends up empty.
            for (int i = detail.Length - 1; i >= 0; i--)
            {
                if (detail[i] != delimiter)
                {
                    break;
                }

                detail.Remove(i, 1);
            }
        }

        /// <summary>
        /// Removes trailing repetitions of the specified delimiters from a StringBuilder.
        /// </summary>
        /// <param name="detail"><see cref="StringBuilder"/> to remove trailings from.</param>
        /// <param name="delimiters">Array of Delimiters that can be repetitive at the end of the detail.</param>
        public static void RemoveTrailingDelimitersFromString(StringBuilder detail, char[] delimiters)
        {
            if (detail == null)
            {
                throw new ArgumentNullException(Resources.InvalidArgumentPassed);
            }

            if (detail.Length == 0)
            {
                return;
            }

            // Same backward walk, but a character is removed if it matches any delimiter: "x; ;"
            // with ';' and ' ' loses its last three characters and leaves "x".
            for (int i = detail.Length - 1; i >= 0; i--)
            {
                var isDelimiter = false;
                // delimiters must not be null once detail is non-empty, as it is enumerated for
                // every trailing character checked.
                foreach (var delimiter in delimiters)
                {
                    if (detail[i] == delimiter)
                    {
                        isDelimiter = true;
                    }
                }

                if (!isDelimiter)
                {
                    break;
                }

                detail.Remove(i, 1);
            }
        }

        #endregion

        #region Conversion Helpers

        /// <summary>
        /// Returns Guid.Empty when the text is not in a recognised Guid format; only
        /// FormatException is caught, so a null argument throws ArgumentNullException from the Guid
        /// constructor.
        /// </summary>
        public static Guid ConvertStringToGuid(string valueToConvert)
        {
            try
            {
                return new Guid(valueToConvert);
            }
            catch (FormatException)
            {
                return Guid.Empty;
            }
        }

        #endregion

        #region T parsing helpers

        /// <summary>
        /// Converts through Convert.ChangeType with the current culture, e.g.
        /// Parse&lt;int&gt;("42") gives 42; unparsable text throws FormatException and out-of-range
        /// values such as Parse&lt;byte&gt;("300") throw OverflowException.
        /// </summary>
        [CLSCompliant(false)]
        public static T Parse<T>(string sourceValue) where T : IConvertible
        {
            return (T)Convert.ChangeType(sourceValue, typeof(T));
        }

        /// <summary>
        /// Same conversion with an explicit format provider, for text written in a culture other
        /// than the current one.
        /// </summary>
        [CLSCompliant(false)]
        public static T Parse<T>(string sourceValue, IFormatProvider provider) where T : IConvertible
        {
            return (T)Convert.ChangeType(sourceValue, typeof(T), provider);
        }

        #endregion

        #region MemberName helper

        /// <summary>
        /// Gets the name of the member for the expression members.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public static string GetMemberName<T>(Expression<Func<T, object>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentException("The expression cannot be null.");
            }

            return GetMemberName(expression.Body);
        }

        /// <summary>
        /// Gets the name of the member for the expression members.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public static string GetMemberName<T>(Expression<Action<T>> expression)
        {
            if (expression == null)
            {
                throw new ArgumentException("The expression cannot be null.", "expression");
            }

            return GetMemberName(expression.Body);
        }

        /// <summary>
        /// Resolves the name from an expression body: a property or field access returns the member
        /// name, a method call returns the method name, and a conversion is unwrapped first. With
        /// Func&lt;T, object&gt;, x =&gt; x.Id on an int property is wrapped in a boxing Convert,
        /// so the UnaryExpression branch still yields "Id"; x =&gt; x.Save() yields "Save".
        /// </summary>
        private static string GetMemberName(Expression expression)
        {
            if (expression == null)
            {
                throw new ArgumentException("The expression cannot be null.", "expression");
            }

            if (expression is MemberExpression)
            {
                return ((MemberExpression)expression).Member.Name;
            }

            if (expression is MethodCallExpression)
            {
                return ((MethodCallExpression)expression).Method.Name;
            }

            if (expression is UnaryExpression)
            {
                return GetMemberName((UnaryExpression)expression);
            }

            throw new ArgumentException("Invalid expression", "expression");
        }

        /// <summary>
        /// Looks through one conversion; the operand is expected to be a method call or a member
        /// access, and anything else throws InvalidCastException at the cast.
        /// </summary>
        private static string GetMemberName(UnaryExpression unaryExpression)
        {
            if (unaryExpression.Operand is MethodCallExpression)
            {
                return ((MethodCallExpression)unaryExpression.Operand).Method.Name;
            }

            return ((MemberExpression)unaryExpression.Operand).Member.Name;
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Converts an untyped IList into a List of TObjectType.
        /// </summary>
        /// <typeparam name="TObjectType">Target type of the list.</typeparam>
        /// <param name="source">Untyped list</param>
        /// <returns>Collection of TObjectType</returns>
        public static IList<TObjectType> ConvertToListOf<TObjectType>(IList source)
        {
            // Copies the elements into a new array that is returned as the IList, so the result is
            // fixed-size and Add or Remove throw NotSupportedException; an element not assignable
            // to TObjectType makes CopyTo throw.
            var innerList = new TObjectType[source.Count];
            source.CopyTo(innerList, 0);
            return innerList;
        }

        /// <summary>
        /// Reverses BinarySerializeObject: null and empty arrays are rejected before
        /// BinaryFormatter reads the graph, and the final cast throws InvalidCastException if the
        /// stored object is not a T.
        /// </summary>
        public static T BinaryDeserializeObject<T>(this byte[] serializedType)
        {
            if (serializedType == null)
            {
                throw new ArgumentNullException("serializedType");
            }
            if (serializedType.Length.Equals(0))
            {
                throw new ArgumentException(string.Format(Resources.ArgumentCannotBeEmpty, "serializedType", "byte array"));
            }

            Object reconstitutedObject;
            using (var ms = new MemoryStream(serializedType))
            {
                var bf = new BinaryFormatter();
                reconstitutedObject = bf.Deserialize(ms);
            }

            return (T)reconstitutedObject;
        }

        /// <summary>
        /// Writes the whole object graph with BinaryFormatter; every object reached must be
        /// serializable or a SerializationException is thrown.
        /// </summary>
        public static byte[] BinarySerializeObject(this Object objectToSerialize)
        {
            if (objectToSerialize == null)
            {
                throw new ArgumentNullException("objectToSerialize");
            }

            byte[] serializedType;
            using (var inStream = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(inStream, objectToSerialize);
                serializedType = inStream.ToArray();
            }

            return serializedType;
        }

        #endregion

        #region Read String

        public static int CountInstancesOfStringOccuringWithinString(string stringToTest, string stringToFind)
        {
            // Counts overlapping matches by testing whether the suffix at each index starts with
            // stringToFind: "aaaa" and "aa" give 3. StartsWith uses the current culture, and an
            // empty stringToFind matches at every index, returning the length of stringToTest.
            var count = Enumerable.Select(stringToTest, (c, i) => stringToTest.Substring(i)).Count(sub => sub.StartsWith(stringToFind));
            return count;
        }

        #endregion

        #region Xml Helper Methods

        /// <summary>
        /// Serializes with the object's runtime type, so a derived instance keeps its own members;
        /// the stream is rewound to the start before being read back as text.
        /// </summary>
        [Obsolete("Use Cyretix.Common.XmlSerialization instead")]
        public static string SerializeObjectToXml(this object objectToSerialize)
        {
            using (var ms = new MemoryStream())
            {
                var serializer = new XmlSerializer(objectToSerialize.GetType());
                serializer.Serialize(ms, objectToSerialize);
                ms.Position = 0;
                return new StreamReader(ms).ReadToEnd();
            }
        }

        /// <summary>
        /// Reads one TObject from XML text through an XmlReader; XML that does not match the type
        /// makes XmlSerializer throw InvalidOperationException.
        /// </summary>
        [Obsolete("Use Cyretix.Common.XmlSerialization instead")]
        public static TObject DeserializeFromXml<TObject>(this string xml)
        {
            using (var sr = new StringReader(xml))
            {
                var serializer = new XmlSerializer(typeof(TObject));
                var xmlReader = System.Xml.XmlReader.Create(sr);
                return (TObject)serializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        /// Non-generic form for when the target type is only known at run time; the caller casts
        /// the result.
        /// </summary>
        [Obsolete("Use Cyretix.Common.XmlSerialization instead")]
        public static object DeserializeFromXml(string xml, Type type)
        {
            using (var sr = new StringReader(xml))
            {
                var serializer = new XmlSerializer(type);
                var xmlReader = System.Xml.XmlReader.Create(sr);
                return serializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        /// Applies attributeOverrides so the XML element and attribute names can differ from those
        /// declared on TObject.
        /// </summary>
        [Obsolete("Use Cyretix.Common.XmlSerialization instead")]
        public static TObject DeserializeFromXml<TObject>(string xml, XmlAttributeOverrides attributeOverrides)
        {
            using (var sr = new StringReader(xml))
            {
                var serializer = new XmlSerializer(typeof(TObject), attributeOverrides);
                var xmlReader = System.Xml.XmlReader.Create(sr);
                return (TObject)serializer.Deserialize(xmlReader);
            }
        }
        #endregion

        #region Serialize/Deserialize Object

        /// <summary>
        /// Binary-serializes obj and returns the bytes as Base64, or null when its runtime type is
        /// not marked serializable; that check covers only the top-level type, so a
        /// non-serializable member still throws during Serialize.
        /// </summary>
        public static string SerializeObjectTo64BitString(object obj)
        {
            if (!obj.GetType().IsSerializable)
            {
                return null;
            }

            using (var memoryStream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(memoryStream, obj);
                var bytes = memoryStream.ToArray();
                var encoded = Convert.ToBase64String(bytes);
                return encoded;
            }
        }

        /// <summary>
        /// Inverse of SerializeObjectTo64BitString; text that is not valid Base64 throws
        /// FormatException before any deserialization.
        /// </summary>
        public static object DeserializeObjectFrom64BitString(this string str)
        {
            using (var stream = new MemoryStream(Convert.FromBase64String(str)))
            {
                var bf = new BinaryFormatter();
                return bf.Deserialize(stream);
            }
        }

        #endregion

        #region Stream Copy

        /// <summary>
        /// Copies from input's current position to its end in 16 KB reads, writing only the bytes
        /// each Read returned; output is neither flushed nor rewound.
        /// </summary>
        public static void CopyStream(Stream input, Stream output)
        {
            var buffer = new byte[0x4000];
            int count;
            while ((count = input.Read(buffer, 0, buffer.Length)) > 0)
            {
                output.Write(buffer, 0, count);
            }
        }

        #endregion

        #region CSV Serialization

        /// <summary>
        /// Builds CSV text: a header row when any column has a header name, then one line per item
        /// with columns in the order of serializationInfos. With no items or no columns, only the
        /// header, if any, is returned.
        /// </summary>
        public static string SerializeToCsv<T>(IList<T> thingsToSerialize, IList<ICsvSerializeInfo> serializationInfos)
        {
            var builder = new StringBuilder();
            // If at least one header name is set, every column gets a quoted header cell, empty
            // names included.
            if (serializationInfos.Any(x => !string.IsNullOrEmpty(x.ColumnHeaderName)))
            {
                WriteCsvHeader(builder, serializationInfos);
            }

            var csvSerializationInfos = GetCsvSerializationInfo<T>(serializationInfos);
            if (thingsToSerialize.Any() && csvSerializationInfos.Any())
            {
                // Used to leave out the line break after the last row; the check compares
                // references, so a row gets a line break unless its item is the same object as the
                // list's last item.
                object lastThingToSerialize = thingsToSerialize.Last();
                foreach (var thingToSerialize in thingsToSerialize)
                {
                    foreach (var info in csvSerializationInfos)
                    {
                        var valueAsString = string.Empty;
                        // A column whose PropertyName matched no public property of T stays an
                        // empty cell, keeping the column count fixed.
                        if (info.PropertyInfo != null)
                        {
                            valueAsString = GetCsvValue(info.PropertyInfo.GetValue(thingToSerialize, null), info);
                        }

                        // Cells are comma-separated, with no trailing comma after the last column.
                        if (info != csvSerializationInfos.Last())
                        {
                            builder.AppendFormat("{0},", valueAsString);
                        }
                        else
                        {
                            builder.Append(valueAsString);
                            if ((object)thingToSerialize != lastThingToSerialize)
                            {
                                builder.AppendLine();
                            }
                        }
                    }
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Maps each requested column to a public property of T by exact, case-sensitive name;
        /// unmatched names keep a null PropertyInfo rather than being dropped, so column positions
        /// stay aligned with the header.
        /// </summary>
        private static IList<CsvSerializeInfo> GetCsvSerializationInfo<T>(IList<ICsvSerializeInfo> serializationInfos)
        {
            var infosToReturn = new List<CsvSerializeInfo>();
            foreach (var serializationInfo in serializationInfos)
            {
                var info = new CsvSerializeInfo
                {
                    PropertyName = serializationInfo.PropertyName,
                    FormatString = serializationInfo.FormatString
                };

                if (typeof(T).GetProperties().Any(x => x.Name.Equals(serializationInfo.PropertyName, StringComparison.InvariantCulture)))
                {
                    info.PropertyInfo = typeof(T).GetProperty(serializationInfo.PropertyName);
                }

                infosToReturn.Add(info);
            }

            return infosToReturn;
        }

        /// <summary>
        /// Formats one cell: null becomes empty, strings are quoted with embedded quotes doubled,
        /// numbers and dates use info.FormatString with the current culture, booleans go through
        /// ToYorNString and are quoted, and any other type throws InvalidOperationException.
        /// </summary>
        private static string GetCsvValue(object valueToConvertToString, ICsvSerializeInfo info)
        {
            if (valueToConvertToString == null)
            {
                return String.Empty;
            }

            var valueType = valueToConvertToString.GetType();
            if (valueType == typeof(string))
            {
                // He said "hi" becomes "He said ""hi""", so commas and quotes inside the text do
                // not split the column.
                return string.Format("\"{0}\"", ((string)valueToConvertToString).Replace("\"", "\"\""));
            }

            if (valueType == typeof(DateTime))
            {
                return ((DateTime)valueToConvertToString).ToString(info.FormatString);
            }

            if (valueType == typeof(DateTime?))
            {
                var nullableDateTime = (DateTime?)valueToConvertToString;
                return nullableDateTime.HasValue ? nullableDateTime.Value.ToString(info.FormatString) : string.Empty;
            }

            if (valueType == typeof(decimal))
            {
                return ((decimal)valueToConvertToString).ToString(info.FormatString);
            }

            if (valueType == typeof(decimal?))
            {
                var nullableDecimal = ((decimal?)valueToConvertToString);
                return nullableDecimal.HasValue ? nullableDecimal.Value.ToString(info.FormatString) : string.Empty;
            }

            if (valueType == typeof(int))
            {
                return ((int)valueToConvertToString).ToString(info.FormatString);
            }

            if (valueType == typeof(int?))
            {
                var nullableInt = (int?)valueToConvertToString;
                return nullableInt.HasValue ? nullableInt.Value.ToString(info.FormatString) : string.Empty;
            }

            if (valueType == typeof(float))
            {
                return ((float)valueToConvertToString).ToString(info.FormatString);
            }

            if (valueType == typeof(float?))
            {
                var nullableFloat = (float?)valueToConvertToString;
                return nullableFloat.HasValue ? nullableFloat.Value.ToString(info.FormatString) : string.Empty;
            }

            if (valueType == typeof(double))
            {
                return ((double)valueToConvertToString).ToString(info.FormatString);
            }

            if (valueType == typeof(double?))
            {
                var nullableDouble = (double?)valueToConvertToString;
                return nullableDouble.HasValue ? nullableDouble.Value.ToString(info.FormatString) : string.Empty;
            }

            if (valueType == typeof(bool))
            {
                return string.Format("\"{0}\"", ((bool)valueToConvertToString).ToYorNString());
            }

            if (valueType == typeof(bool?))
            {
                var nullableBool = (bool?)valueToConvertToString;
                return nullableBool.HasValue ? string.Format("\"{0}\"", nullableBool.Value.ToYorNString()) : string.Empty;
            }

            throw new InvalidOperationException(string.Format("Unable to convert type of {0} to a CSV string for property {1}", valueType, info.PropertyName));
        }

        /// <summary>
        /// Writes every header name in quotes separated by commas and ends the row with a line
        /// break, so data rows start on the next line.
        /// </summary>
        private static void WriteCsvHeader(StringBuilder builder, IList<ICsvSerializeInfo> serializationInfos)
        {
            for (var i = 0; i < serializationInfos.Count; i++)
            {
                if (i != serializationInfos.Count - 1)
                {
                    builder.AppendFormat("\"{0}\",", serializationInfos[i].ColumnHeaderName);
                }
                else
                {
                    builder.AppendFormat("\"{0}\"", serializationInfos[i].ColumnHeaderName);
                    builder.AppendLine();
                }
            }
        }

        #endregion
    }
}
