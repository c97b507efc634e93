/*
 * Pairs a CRM additional information record with the party it belongs to and a selectable Use
 * flag.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the wrapper for the <see cref="ICrmCdsAdditionalInformation"/>
	/// </summary>
	public class CrmCdsDeclarationAdditionalInformationViewObject
	{
		/// <summary>
		/// The pass-through properties read whatever entity is current, so replacing it changes
		/// them, but no change event is raised.
		/// </summary>
		public ICrmCdsAdditionalInformation WrappedEntity { get; set; }

		public bool Use { get; set; }

		public string PartyType { get; }

		public string DocumentName => this.WrappedEntity.RecordDescription;
		public string Code => this.WrappedEntity.Code;
		public string Description => this.WrappedEntity.Description;

		public CrmCdsDeclarationAdditionalInformationViewObject(ICrmCdsAdditionalInformation document, string party)
		{
			WrappedEntity = document;
			PartyType = party;
		}
	}
}
