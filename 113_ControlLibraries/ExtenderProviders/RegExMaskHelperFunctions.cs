/*
 * Reads mask expressions from the public fields of CYRETIX.Sequoia.Common.RegexLibrary, loaded by
 * reflection at call time, and lists those field names for the designer. Failing to find the
 * assembly, type or field gives empty results instead of an exception.
 */
using System;
using System.Reflection;

namespace CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders
{
    internal static class RegExMaskHelperFunctions
    {
        internal static string GetRegularExpression(string expressionName)
        {
            Type type = GetRegexLibraryType();
            if (type == null) return string.Empty;

            FieldInfo field = type.GetField(expressionName);
            if (field == null) return string.Empty;

            // A null or non-string field value becomes an empty string.
            return (field.GetValue(string.Empty) as string) ?? string.Empty;
        }

        internal static string[] GetAllRegularExpressionNames()
        {
            Type type = GetRegexLibraryType();
            if (type ==null) return new string[0];

            FieldInfo[] fields = type.GetFields();
            if (fields.Length == 0) return new string[0];

            var result = new string[fields.Length];

            for (int i = 0; i < fields.Length; ++i)
            {
                result[i] = fields[i].Name;
            }

            // Names are sorted so the designer drop-down shows them in order.
            Array.Sort(result);
            return result;
        }

        private static Type GetRegexLibraryType()
        {
            Type type = null;
            // Load and lookup errors are swallowed; the resulting null type makes both public
            // methods return empty.
            try 
            {
                type = Assembly.Load("CYRETIX.Sequoia.Common").GetType("CYRETIX.Sequoia.Common.RegexLibrary");
            }
            catch (System.IO.FileNotFoundException)
            {}
            catch (Exception)
            {}
            return type;
        }
    }
}
