/*
 * Supplies a string grid column for a house consignment item row. The value is the reference
 * number of the first supporting document of type "NZZZ" whose reference matches a fixed pattern.
 * Rows of any other type, or rows with no matching document, give an empty string.
 */
namespace CYRETIX.Sequoia.Client.Ctc.DataConverters
{
    using System.Linq;
    using System.Text.RegularExpressions;

    using DevExpress.Data;

    using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

    public class CtcHouseItemSupportingDocumentDucrConverter : IGridDataConverter
    {
        public UnboundColumnType ConvertsTo => UnboundColumnType.String;

        public object Convert(object rowData)
        {
            var data = rowData as CtcHouseConsignmentItemViewObject;
            if (data == null)
            {
                return string.Empty;
            }

            // The pattern accepts a digit, then two uppercase letters, then 1 to 32 uppercase
            // letters, digits, hyphens or parentheses, so a match is 4 to 35 characters long. A
            // null document list makes this null, which gives an empty string.
            var originCountryDocument = data.SupportingDocuments?.FirstOrDefault(x => x.Type == "NZZZ"
                && !string.IsNullOrEmpty(x.ReferenceNumber)
                && Regex.IsMatch(x.ReferenceNumber, @"^[0-9][A-Z][A-Z][\-A-Z0-9\(\)]{1,32}$")); 

            if (originCountryDocument == null)
            {
                return string.Empty;
            }

            return originCountryDocument.ReferenceNumber;
        }
    }
}
