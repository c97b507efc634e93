/*
 * Base for a set of query editor filter fields. Derived classes fill FilterFieldDefinitions using
 * the edit control repository, persistence controller and lookup dialog service given at
 * construction, and callers then ask for the filter columns. ValidationType is only stored here
 * for callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.QueryEditor
{
	public abstract class QueryEditorFilterFields : IQueryEditorFilterFields
	{
		#region IQueryEditorFilterFields Members

		#region Properties

		public IList<IFilterFieldDefinition> FilterFieldDefinitions { get; private set; }

		public Type ValidationType { get; private set; }

		protected IQueryEditorEditControlRepository EditControlRepository { get; private set; }

		#region IQueryEditorFilterFields

		protected IPersistenceController PersistenceController { get; set; }

		protected ILookupDialogService LookupDialogService { get; set; }

		#endregion

		#endregion

		#region Public Constructors

		protected QueryEditorFilterFields( IQueryEditorEditControlRepository editControlRepository, IPersistenceControllerService persistenceControllerService, ILookupDialogService lookupDialogService, Type validationType )
		{
			FilterFieldDefinitions = new List<IFilterFieldDefinition>();
			EditControlRepository = editControlRepository;
			// Takes the shared controller from the service once per instance.
			PersistenceController = persistenceControllerService.GetSharedPersistenceController();
			LookupDialogService = lookupDialogService;
			ValidationType = validationType;
		}

		#region Public Methods

		/// <summary>
		/// Builds a new collection on each call and adds the definitions' filter columns ordered by
		/// display text, so Shed then Agent come out as Agent then Shed; the FilterColumn objects
		/// themselves are the same instances the definitions hold.
		/// </summary>
		public FilterColumnCollection GetFilterFieldCollection()
		{
			var filterColumnCollection = new FilterColumnCollection();
			FilterFieldDefinitions.OrderBy( fieldDefinition => fieldDefinition.DisplayText )
				.Select( fieldDefinition => fieldDefinition.FilterColumn )
				.ToList().ForEach( c => filterColumnCollection.Add( c ) );
			return filterColumnCollection;
		}

		#endregion

		#endregion

		#endregion
	}
}
