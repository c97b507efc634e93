/*
 * Wraps a typed data row holding unloading remarks for a transit movement, and adds derived
 * values, child-record factories and validation on top of the generated row base. Create links a
 * new header to its movement and to the movement's first non-deleted declaration, then lets a
 * builder fill it in and advances the movement's status. The Add methods create seals,
 * discrepancies, parties and error responses attached to this header. ValidateThis reports an
 * unloading date that lies in the future, and SetupForValidation relays the row's property changes
 * through BusinessObjectModified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using FensaFen.Common.EntityModel;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class NctsUnloadingRemarksHeader : NctsUnloadingRemarksHeaderDataRow, IBadgeCodeProvider
    {
        private NctsUnloadingRemarksHeader() : this(null) { }

        public NctsUnloadingRemarksHeader(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        public int NumberOfSeals
        {
            get { return NctsUnloadingRemarksSeals.Count; }
        }

        public string SenderBadgeCode
        {
            get
            {
                // Only the first arrival not flagged as deleted counts; if there is no arrival, or
                // every arrival is deleted, the badge code is an empty string.
                var arrival = NctsMovement.NctsArrivals.Where(i => !i.IsDeleted).FirstOrDefault();
                if (arrival != null)
                    return arrival.DeclarantTradersIdentity;
                return string.Empty;
            }
        }

        public string RecipientBadgeCode { get { return @"NCTS"; } }

        #region Factory Methods

        /// <summary>
        /// Order matters here: the movement and the declaration header are assigned before the
        /// builder runs, and UnloadingDate is written after it, so the returned header always
        /// carries the creation time as its unloading date. ModifiedOn and ModifiedBy copy the
        /// Created values, so a new header starts out unmodified.
        /// </summary>
        internal static NctsUnloadingRemarksHeader Create(NctsMovement movement)
        {
            var unloadingRemarksHeader = Create<NctsUnloadingRemarksHeader>(movement.PersistenceManager);
            unloadingRemarksHeader.CreatedOn = DateTime.Now;
            unloadingRemarksHeader.CreatedBy = movement.PersistenceManager.GetLoggedInUserId();
            unloadingRemarksHeader.ModifiedOn = unloadingRemarksHeader.CreatedOn;
            unloadingRemarksHeader.ModifiedBy = unloadingRemarksHeader.CreatedBy;
            unloadingRemarksHeader.NctsMovement = movement;
            var declaration = movement.NctsDeclarations.FirstOrDefault(x => !x.IsDeleted);
            unloadingRemarksHeader.NctsDeclarationHeader = declaration.NctsDeclarationHeader;
            var builder = new NctsUnloadingRemarksBuilder();
            builder.BuildUnloadingRemarks(unloadingRemarksHeader);
            movement.NctsStatus = NctsStatusDataRow.UnloadingRemarksCreated(movement.PersistenceManager);
            unloadingRemarksHeader.UnloadingDate = DateTime.Now;

            return unloadingRemarksHeader;
        }

        internal NctsParty AddDestinationTrader()
        {
            return NctsParty.Create(this);
        }

        internal NctsUnloadingRemarksDiscrepancy AddUnloadingRemarksItem()
        {
            return NctsUnloadingRemarksDiscrepancy.Create(this);
        }

        internal NctsUnloadingRemarksSeal AddUnloadingRemarksSeal()
        {
            return NctsUnloadingRemarksSeal.Create(this);
        }

        public NctsErrorResponse AddErrorResponse()
        {
            return NctsErrorResponse.Create(this);
        }

        public void DeleteErrors()
        {
            // ToArray takes a snapshot, so rows are deleted while looping over a fixed copy rather
            // than over the live error collection they are removed from.
            foreach (var error in NctsErrorResponses.ToArray())
                error.Delete();
        }

        #endregion

        public void SetupForValidation()
        {
            // Removing the handler before adding it keeps exactly one subscription, so calling
            // this more than once does not raise BusinessObjectModified twice for a single change.
            PropertyChanged -= OnBusinessObjectModified;
            PropertyChanged += OnBusinessObjectModified;
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var unloadingDateResult = ValidateUnloadingDate();
            if (unloadingDateResult != null)
                yield return unloadingDateResult;
        }

        private IFailedValidationResult ValidateUnloadingDate()
        {
            // Only calendar dates are compared, so any time today passes: an unloading date of
            // today at 23:59 is accepted, and tomorrow at 00:00 is rejected.
            if (UnloadingDate.Date <= DateTime.Now.Date)
                return null;

            return new FailedValidationResult
                       {
                           ErrorMessage = Resources.NctsUnloadingDateErrorMessage,
                           ErrorType = FailedValidationType.Error,
                           RuleName = @"UnloadingDateInFutureRuleName"
                       };
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            // Filters the unfiltered results, and the only rule here produces Error, so asking for
            // any other type yields an empty sequence.
            return ValidateThis().Where(x => x.ErrorType == validationType);
        }

        private void OnBusinessObjectModified(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The null check stops a property change from throwing when nothing has subscribed to
            // BusinessObjectModified.
            if (BusinessObjectModified != null)
                BusinessObjectModified(this, e);
        }

        public event Action<object, System.ComponentModel.PropertyChangedEventArgs> BusinessObjectModified;
    }
}
