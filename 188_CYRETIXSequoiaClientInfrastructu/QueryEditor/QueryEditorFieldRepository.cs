/*
 * Holds the query editor's named filter field sets and an edit control repository built from the
 * same persistence and lookup dialog services. FilterQueries starts empty, and callers add entries
 * keyed by string.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
    public class QueryEditorFieldRepository : IQueryEditorFieldRepository
    {
        #region IQueryEditorFieldRepository Members

        public IDictionary<string, IQueryEditorFilterFields> FilterQueries { get; private set; }

        public IQueryEditorEditControlRepository EditControlRepository { get; private set; }

        #endregion

        #region Public Constructors

        public QueryEditorFieldRepository( IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService )
        {
            FilterQueries = new Dictionary<string, IQueryEditorFilterFields>();
            // Created here, so each field repository has its own edit control repository.
            EditControlRepository = new QueryEditorEditControlRepository( persistenceControllerService, lookupDialogService );
        }

        #endregion
    }
}
