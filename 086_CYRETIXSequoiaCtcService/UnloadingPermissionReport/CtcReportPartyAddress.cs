/*
 * Turns a CTC party into multi-line address text, with one field per line and empty fields
 * skipped. BuildWithoutTin and BuildWithTin differ only in that the second puts the trader
 * identity number first. Both use the shared helper, which inserts a line break only once
 * something has already been written. The country goes on the post code line after a space, or on
 * its own line if there is no post code. A null party gives an empty string.
 */
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.CtcService.UnloadingPermissionReport
{
    internal class CtcReportPartyAddress
    {
        internal string BuildWithoutTin(ICtcParty declarationParty)
        {
            if (declarationParty == null)
            {
                return string.Empty;
            }

            StringBuilder stringBuilder = new StringBuilder();

            // Example: Name "A", empty Street, City "B", PostCode "C1", Country "X" gives "A",
            // "B", "C1 X" on three lines; with PostCode empty it gives "A", "B", "X".
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Name, stringBuilder);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Street, stringBuilder);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.City, stringBuilder);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.PostCode, stringBuilder);

            if (!string.IsNullOrEmpty(declarationParty.Country))
            {
                if (!string.IsNullOrEmpty(declarationParty.PostCode))
                {
                    stringBuilder.Append(" ");
                }
                else
                {
                    // If every earlier field was empty, this makes the result start with a line
                    // break before the country.
                    stringBuilder.AppendLine();
                }

                stringBuilder.Append(declarationParty.Country);
            }

            return stringBuilder.ToString();
        }

        internal string BuildWithTin(ICtcParty declarationParty)
        {
            if (declarationParty == null)
            {
                return string.Empty;
            }

            StringBuilder stringBuilder = new StringBuilder();

            // Same layout as BuildWithoutTin, with the trader identity number as the first line
            // when it is present.
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.TradersIdentityNumber, stringBuilder);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Name, stringBuilder);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.Street, stringBuilder);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.City, stringBuilder);
            AddtoStringBuilderWithLineSpacingIfNotEmpty(declarationParty.PostCode, stringBuilder);

            if (!string.IsNullOrEmpty(declarationParty.Country))
            {
                if (!string.IsNullOrEmpty(declarationParty.PostCode))
                {
                    stringBuilder.Append(" ");
                }
                else
                {
                    stringBuilder.AppendLine();
                }

                stringBuilder.Append(declarationParty.Country);
            }

            return stringBuilder.ToString();
        }

        private void AddtoStringBuilderWithLineSpacingIfNotEmpty(string stringToAppend, StringBuilder stringBuildertoAppendTo)
        {
            if (string.IsNullOrEmpty(stringToAppend))
            {
                return;
            }

            // Breaking only when text already exists keeps the first written field at the very
            // start, with no leading blank line.
            if (stringBuildertoAppendTo.Length > 0)
            {
                stringBuildertoAppendTo.AppendLine();
            }

            stringBuildertoAppendTo.Append(stringToAppend);
        }
    }
}
