/*
 * Carries a dialog's resulting account relationship and a flag telling whether it was changed.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor
{
	public class CdsClientRelationshipsDialogOutputArgs
	{

		public ICdsAccountRelationship CdsAccountRelationship { get; set; }

		public bool IsDirty { get; set; }

	}
}
