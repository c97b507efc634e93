/*
 * Settings bundle for one lookup dialog field. It holds the member names used for display and
 * value, the dialog title and description, the query and filter columns passed to the dialog, and
 * the persistence controller and dialog service that carry out the lookup. The constructor sets
 * every value except GridBuilderName, which stays writable so a caller can set it afterwards.
 */
using System.Collections.Generic;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor.Controls
{
    public class RepositoryItemLookupDialogConfiguration : IRepositoryItemLookupDialogConfiguration
    {
        #region IRepositoryItemLookupDialogConfiguration Members

        public string DisplayMember { get; private set; }

        public string ValueMember { get; private set; }

        public string Title { get; private set; }

        public string Description { get; private set; }

        public RdbQuery RdbQuery { get; private set; }

        /// <summary>
        /// The presenter converts these to an array on each lookup.
        /// </summary>
        public IEnumerable<string> FilterColumns { get; private set; }

        /// <summary>
        /// When this is null or empty, the presenter omits the GridBuilderName parameter.
        /// </summary>
        public string GridBuilderName { get; set; }

        public IPersistenceController PersistenceController { get; private set; }

        public ILookupDialogService LookupDialogService { get; private set; }

        #endregion

        #region Public Constructors

        public RepositoryItemLookupDialogConfiguration( string displayMember, string valueMember, string title, string description, RdbQuery rdbQuery, IEnumerable<string> filterColumns, IPersistenceController persistenceController, ILookupDialogService lookupDialogService )
		{
			DisplayMember = displayMember;
			ValueMember = valueMember;
			Title = title;
            Description = description;
            RdbQuery = rdbQuery;
            FilterColumns = filterColumns;
			PersistenceController = persistenceController;
			LookupDialogService = lookupDialogService;
		}

        #endregion
    }
}
