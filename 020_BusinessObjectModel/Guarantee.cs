/*
 * Guarantee holds the guarantee references of an NCTS declaration header and guards how they are
 * added and removed. Both add overloads go through CreateGuaranteeReference, which runs the lazy
 * CanAddGuaranteeReference check and throws InvalidOperationException on any failure before the
 * reference is created. The new reference is then bound to the header's property-change handling.
 * Removal first checks that the reference belongs to this guarantee, then runs the
 * declaration-status check. It unbinds the reference from the header and only then deletes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable]
	public sealed class Guarantee : GuaranteeDataRow
	{
		private Guarantee() : this(null) { }
		public Guarantee(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        /// <summary>
        /// The guarantee is created in the header's own PersistenceManager and linked to that
        /// header, so later adds can reach it through NctsDeclarationHeader.
        /// </summary>
        internal static Guarantee Create(NctsDeclarationHeader nctsDeclarationHeader)
        {
            var guarantee = CYRETIXBusinessObject.Create<Guarantee>(nctsDeclarationHeader.PersistenceManager);
            guarantee.NctsDeclarationHeader = nctsDeclarationHeader;
            return guarantee;
        }

        public IEnumerable<IFailedValidationResult> CanAddGuaranteeReference()
        {
            // The check fails only when the count equals 99. With 98 references, one more can
            // still be added.
            if (this.GuaranteeReferences.Count == 99)
            {
                // This is an iterator, so the check runs only when the result is enumerated.
                yield return new FailedValidationResult()
                                 {
                                     ErrorMessage = Resources.NctsGuaranteeMaximumNumberOfReferencesReached,
                                     ErrorType = FailedValidationType.Error,
                                     RuleName = "MaximumNumberOfGuaranteeReferencesCreated"
                                 };
            }
        }
        
        private GuaranteeReference CreateGuaranteeReference()
        {
            // ToArray forces the lazy validation to run now, so a failure is raised before
            // GuaranteeReference.Create is reached.
            var failedResults = CanAddGuaranteeReference().ToArray();
            if (failedResults.Length != 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(failedResults));
            }
            return GuaranteeReference.Create(this);
        }

       
        public GuaranteeReference AddGuaranteeReference()
        {
            var guaranteeReference = CreateGuaranteeReference();
            this.NctsDeclarationHeader.BindToPropertyChangedEntity(guaranteeReference);
            return guaranteeReference;
        }

        public GuaranteeReference AddGuaranteeReference(string referenceNumber, string otherReference, string accessCode,
                                                  bool notValidForEc)
        {
            // The four values are assigned before the reference is bound to the header.
            var guaranteeReference = CreateGuaranteeReference();
            guaranteeReference.AccessCode = accessCode;
            guaranteeReference.ReferenceNumber = referenceNumber;
            guaranteeReference.OtherReference = otherReference;
            guaranteeReference.IsNotValidForEc = notValidForEc;
            this.NctsDeclarationHeader.BindToPropertyChangedEntity(guaranteeReference);
            return guaranteeReference;
        }

        public IEnumerable<IFailedValidationResult> CanRemoveGuaranteeReference(GuaranteeReference referenceToRemove)
        {
            // The status is read through the reference's own guarantee and header. Removal is
            // allowed only while the declaration is Created, Rejected or TransmissionFailed.
            var nctsDeclaration = referenceToRemove.Guarantee.NctsDeclarationHeader.NctsDeclaration;
            if (
                !(nctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(this.PersistenceManager) ||
                nctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(this.PersistenceManager) ||
                nctsDeclaration.NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(this.PersistenceManager)))
            {
                yield return new FailedValidationResult()
                                 {
                                     ErrorMessage = Resources.NctsDeclarationStatusPreventGuaranteeReferenceDeletionErrorMessage,
                                     ErrorType = FailedValidationType.Error,
                                     RuleName = "DeclarationStatusPreventsGuaranteeReferenceRemoval"
                                 };
            }
        }

        public void RemoveGuaranteeReference(GuaranteeReference referenceToRemove)
        {
            // A reference from another guarantee raises ArgumentException before any status
            // validation runs.
            if (!GuaranteeReferences.Contains(referenceToRemove))
            {
                throw new ArgumentException(Resources.NctsReferenceNotAssociatedWithThisGuaranteeErrorMessage);
            }
            var failedResults = CanRemoveGuaranteeReference(referenceToRemove).ToArray();
            if(failedResults.Length != 0)
            {
                throw new InvalidOperationException(BuildValidationMessage(failedResults));
            }
            // The reference is unbound from the header before it is deleted.
            this.NctsDeclarationHeader.UnbindEvents(referenceToRemove);
            referenceToRemove.Delete();
        }
	}
}
