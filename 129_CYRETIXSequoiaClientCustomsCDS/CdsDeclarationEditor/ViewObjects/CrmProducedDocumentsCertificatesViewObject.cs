/*
 * Pairs a CRM document, certificate or authorisation reference with the party it belongs to and a
 * Use flag, and exposes the record's fields as read-only pass-through properties.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the wrapper for the <see cref="ICrmCdsDocumentCertificateAuthorisationAdditionalReference"/>
	/// </summary>
	public class CrmProducedDocumentsCertificatesViewObject
	{
		/// <summary>
		/// Set only in the constructor; each property below reads from it on every access, so the
		/// values follow the entity's current state.
		/// </summary>
		public ICrmCdsDocumentCertificateAuthorisationAdditionalReference WrappedEntity { get; }

		public bool Use { get; set; }

		public string PartyType { get; }

		/// <summary>
		/// DocumentName shows the entity's Description field.
		/// </summary>
		public string DocumentName => this.WrappedEntity.Description;
		public string Type => this.WrappedEntity.Type;
		public string Status => this.WrappedEntity.Status;
		public string Reference => this.WrappedEntity.Reference;
		public string Unit => this.WrappedEntity.Unit;
		public decimal? Quantity => this.WrappedEntity.Quantity;
		public DateTime? ValidityDate => this.WrappedEntity.ValidityDate;
		public string IssuingAuthority => this.WrappedEntity.IssuingAuthority;
		public string Reason => this.WrappedEntity.Reason;

		public CrmProducedDocumentsCertificatesViewObject(ICrmCdsDocumentCertificateAuthorisationAdditionalReference document, string party)
		{
			WrappedEntity = document;
			PartyType = party;
		}
	}
}
