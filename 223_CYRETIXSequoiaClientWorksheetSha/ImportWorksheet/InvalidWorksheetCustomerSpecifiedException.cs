/*
 * Thrown to signal an invalid worksheet customer; the presenter shows a customer message.
 */
using System;

namespace CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet
{
    public class InvalidWorksheetCustomerSpecifiedException : Exception
    {
        public InvalidWorksheetCustomerSpecifiedException()
        {
        }
    }
}
