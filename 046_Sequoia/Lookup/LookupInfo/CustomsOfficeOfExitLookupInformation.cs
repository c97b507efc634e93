/*
 * Supplies the lookup settings for choosing a customs office of exit through ILookupInformation.
 * Unlike most lookups here, it filters and searches across three columns: Code, Name and City. It
 * uses a literal grid builder URI, a larger dialog size and the identifier OfficeOfExit. The query
 * is fixed when the instance is constructed.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class CustomsOfficeOfExitLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Customs Office Of Exit";
            }
        }

        public string Description
        {
            get
            {
                return "Search for an office by code, name or city";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // These three columns are the same ones the constructor's query searches, so the
                // filter list and the text search cover the same fields.
                string[] columns = { "Code", "Name", "City" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return "grid://customsOfficeOfExitGridBuilder";
            }
        }

        public int LookupWidth
        {
            get
            {
                return 400;
            }
        }

        public int LookupHeight
        {
            get
            {
                return 600;
            }
        }

        public string CustomLookupPresenterName
        {
            get
            {
                return string.Empty;
            }
        }

        public string LookupInformationIdentifier
        {
            get
            {
                return "OfficeOfExit";
            }
        }

        public CustomsOfficeOfExitLookupInformation()
        {
            // One {0} placeholder fills all three LIKE patterns, so a value of LON matches a row
            // whose Code, Name or City contains LON. One matching column is enough, and the
            // parentheses keep all three OR terms together.
            SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Name] Like '%{0}%' or [City] Like '%{0}%')");
        }
    }
}
