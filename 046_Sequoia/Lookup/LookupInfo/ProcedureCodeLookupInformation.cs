/*
 * Defines the procedure code lookup as an ILookupInformation. It returns constant display text, a
 * fixed size, a literal grid builder URI and Code and Description as filter columns. A substring
 * query over those same two columns is assigned in the constructor, and because the setter is
 * private it is never replaced from outside the class.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class ProcedureCodeLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Procedure Code";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a Procedure Code by Code or Description";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // A new array is built on every read, so a caller's changes to it are not kept for
                // later reads.
                string[] columns = { "Code", "Description" };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return "grid://procedureCodeLookupGridBuilder";
            }
        }

        public int LookupWidth
        {
            get
            {
                return 292;
            }
        }

        public int LookupHeight
        {
            get
            {
                return 470;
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
                return string.Empty;
            }
        }

        public ProcedureCodeLookupInformation()
        {
            // Both LIKE patterns use {0} with % on each side, so a value of 40 matches codes such
            // as 4000 or 1040 and any description containing 40.
            SequoiaQuery = new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')");
        }
    }
}
