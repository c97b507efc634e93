/*
 * Thrown when the data source cannot be opened; the presenter reports it.
 */
using System;

namespace CYRETIX.Sequoia.Client.WorksheetShared.ImportWorksheet
{
    public class UnableToOpenDataSourceException : Exception 
    {
        public UnableToOpenDataSourceException()
        {
        }
    }
}
