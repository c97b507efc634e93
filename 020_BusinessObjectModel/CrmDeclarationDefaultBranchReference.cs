/*
 * Builds branch-reference rows that hang under a declaration default: the parent-based Create
 * takes the parent's persistence manager, makes the row through the generic factory, then links it
 * to that parent.
 */
using System;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class CrmDeclarationDefaultBranchReference : CrmDeclarationDefaultBranchReferenceDataRow		
    {

		#region Constructors

		private CrmDeclarationDefaultBranchReference() : this((DataRowBuilder) null) { }

		public CrmDeclarationDefaultBranchReference (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion

	    internal static CrmDeclarationDefaultBranchReference Create(CrmDeclarationDefault parentDeclarationDefault) {
		    // Taking the manager from the parent puts the new row in the same manager as the
		    // parent it is linked to below.
		    CrmDeclarationDefaultBranchReference entity = Create(
			    parentDeclarationDefault.PersistenceManager);
		    entity.CrmDeclarationDefault = parentDeclarationDefault;
		    return entity;
	    }

	    internal static CrmDeclarationDefaultBranchReference Create(PersistenceManager manager) {
		    return Create<CrmDeclarationDefaultBranchReference>(manager);
	    }
    }
}
