using System;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Extensions
{
    public static class DeclarationExtensions
    {
        //Pretty standard option that removes carriage return line feed (/r/n), carriage return (/r) and line feed (/n)
        //then replace it with a space
        public static string RemoveCarriageReturnLineFeed(this string propertyToHandle)
        {
            return string.IsNullOrEmpty(propertyToHandle) ? null : Regex.Replace(propertyToHandle, @"\r\n?|\n", " ");
        }

        public static string ApplyCharacterMaskFilter(this string input, string mask)
        {
            if (string.IsNullOrEmpty(input))
            {
                return input;
            }

            var pattern = string.Format(@"[^{0}]", mask);

            return Regex.Replace(input, pattern, string.Empty);
        }
    }
}
