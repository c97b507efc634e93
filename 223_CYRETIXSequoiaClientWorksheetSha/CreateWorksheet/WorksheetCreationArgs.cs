/*
 * Carries the reference, type label and customer name and short code for creating a worksheet.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.CreateWorksheet
{
    public class WorksheetCreationArgs
    {
        public string WorksheetReference;
        public string WorksheetType;
        public string CustomerName;
        public string CustomerShortCode;

        /// <summary>
        /// Mutable public fields that the constructor fills in as given.
        /// </summary>
        public WorksheetCreationArgs(string worksheetReference, string worksheetType, string customerName, string customerShortCode)
        {
            WorksheetReference = worksheetReference;
            WorksheetType = worksheetType;
            CustomerName = customerName;
            CustomerShortCode = customerShortCode;
        }
    }
}
