// Written for the build: the search hash of a QUASALIX supervising office that the client core's editor (046
// QuasalixSupervisingOfficeEditorPresenter) computes before a save, to ask the reference data service for offices with the same hash
// (GetQuasalixSupervisingOfficesBySearchHash). It is the hash the business object sets (020 QuasalixSupervisingOffice.SetSearchHash):
// the name without punctuation and business extensions (Ltd, Inc, The, ...), upper-cased, plus the post code, SHA-1 over UTF-16, in hex.
using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;

namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.ReferenceData
{
    public static class QuasalixSupervisingOfficeSearchHash
    {
        public static string GenerateSearchHash(this ISequoiaEntity entity)
        {
            var office = (IQuasalixSupervisingOffice)entity;
            var unpunctuatedName = office.Name == null ? string.Empty : Regex.Replace(office.Name.Trim(), @"[^A-Za-z0-9 ]+", "");
            var toBeHashed = new UnicodeEncoding().GetBytes(RemoveBusinessExtensions(unpunctuatedName.Trim()) + (string.IsNullOrEmpty(office.PostCode) ? string.Empty : office.PostCode));
            using (var hasher = new SHA1CryptoServiceProvider())
            {
                return BitConverter.ToString(hasher.ComputeHash(toBeHashed)).Replace("-", string.Empty);
            }
        }

        private static string RemoveBusinessExtensions(string unpunctuatedName)
        {
            var workingString = new StringBuilder(unpunctuatedName.ToUpper());
            if (unpunctuatedName.ToUpper().EndsWith("INC"))
                workingString.Remove(workingString.Length - 3, 3);
            if (unpunctuatedName.StartsWith("THE "))
                workingString.Remove(0, 4);
            workingString.Replace(" THE ", "");
            workingString.Replace(" AND ", " ");
            workingString.Replace("PROPRIETARY LIMITED", "");
            workingString.Replace("INCORPORATED", "");
            workingString.Replace("LIMITED", "");
            workingString.Replace("PTY LTD", "");
            workingString.Replace("LTD", "");
            workingString.Replace(" PLC", "");
            if (workingString.ToString().EndsWith("CORP"))
                workingString.Remove(workingString.Length - 4, 4);
            while (workingString.ToString().Contains("  "))
                workingString.Replace("  ", " ");
            return workingString.ToString().Trim();
        }
    }
}
