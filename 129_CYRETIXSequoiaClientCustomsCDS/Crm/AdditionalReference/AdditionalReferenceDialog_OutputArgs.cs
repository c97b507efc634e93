/*
 * Carries the result of the additional-reference dialog back to its caller: the
 * additional-reference entity the dialog worked on, and a flag that records whether it was
 * changed.
 */
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalReference
{
	public class AdditionalReferenceDialogOutputArgs
	{
		public ICrmCdsDocumentCertificateAuthorisationAdditionalReference AdditionalReference { get; set; }

		public bool IsDirty { get; set; }
	}
}
