/*
 * Configures the tax type lookup through ILookupInformation. Unlike the other lookups, its query
 * also applies a validity window: rows must have started before the moment of construction and
 * must either have no end or end after it. That moment is captured once, so an instance kept for a
 * long time keeps filtering against its creation time. The other members return constants.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.Lookup.LookupInfo
{
    public class TaxTypeLookupInformation : ILookupInformation
    {
        public string Title
        {
            get
            {
                return "Tax Type";
            }
        }

        public string Description
        {
            get
            {
                return "Search for a Tax Type by Code or Description";
            }
        }

        public ISequoiaQuery SequoiaQuery { get; private set; }

        public string[] FilterColumns
        {
            get
            {
                // ValidFrom and ValidTo are listed alongside Code and Description because the
                // constructor's query filters on them; a new array is created on each read.
                string[] columns =
                {
					"Code", "Description", "ValidFrom", "ValidTo"
                };
                return columns;
            }
        }

        public string GridBuilderName
        {
            get
            {
                return "grid://cdsTaxTypeLookupGridBuilder";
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

        public TaxTypeLookupInformation()
        {
			// Read once so both placeholders below receive the identical timestamp. This is local
			// time, not UTC.
			DateTime now = DateTime.Now;
			// string.Format turns each {{0}} into a literal {0} that remains in the result for the
			// search value, while {0} and {1} both take now, formatted with the current culture.
			// ValidFrom uses a strict less-than, so a row whose ValidFrom equals now exactly is
			// excluded. A row with a null ValidTo passes the end check at any time.
			SequoiaQuery = new SequoiaQuery(string.Format("([Code] Like '%{{0}}%' OR [Description] Like '%{{0}}%') AND [ValidFrom] < '{0}' AND ([ValidTo] IS NULL OR [ValidTo] > '{1}')", now, now));
        }
    }
}
