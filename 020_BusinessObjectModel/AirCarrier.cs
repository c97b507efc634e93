/*
 * Wraps the AirCarrierDataRow columns as an editable air carrier entity. The Name, Code, IcaoCode
 * and AirWaybillPrefix overrides pass values through to the row, and Code is trimmed on read. New
 * carriers come from CreateNewCarrier, which marks them active, and a copy is made by cloning an
 * existing carrier's values into a new one. Delete only clears IsActive. ValidateThis runs three
 * checks into one list, and the filtered overload returns only the failures of the requested type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// <see cref="AirCarrier"/> is an BusinessObject.
    /// </summary>
    [Serializable]
    [ControllerType("AirCarrierController")]
    public sealed class AirCarrier : AirCarrierDataRow, IEditableEntity, ICreationDetails, IRoleDiscovery, ICyretixBusinessObject
    {
        /// <summary>
        /// Constructor - do not call explicitly.
        /// </summary>
        private AirCarrier() : this(null) { }

        /// <summary>
        /// Constructor - do not call explicitly.
        /// </summary>
        /// <param name="pRowBuilder">Called by the entity manager to provide a builder for the entity.</param>
        public AirCarrier(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// These overrides exist only to attach EntityListGridColumn attributes; reads and writes
        /// go straight to the base row properties.
        /// </summary>
        [EntityListGridColumn(true, 0, 200)]
        public override string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        [EntityListGridColumn(true, 1, 50)]
        public override string Code
        {
            get
            {
                // Code is read back trimmed, and null becomes an empty string, so a stored " BA "
                // reads as "BA". Callers never get null here.
                if (!string.IsNullOrEmpty(base.Code))
                {
                    return base.Code.Trim();
                }
                return string.Empty;
            }
            set { base.Code = value; }
        }

        [EntityListGridColumn(false)]
        public override string IcaoCode
        {
            get { return base.IcaoCode; }
            set { base.IcaoCode = value; }
        }

        [EntityListGridColumn(true, 2, 50)]
        public override string AirWaybillPrefix
        {
            get { return base.AirWaybillPrefix; }
            set { base.AirWaybillPrefix = value; }
        }

        /// <summary>
        /// Both Create overloads end in CreateNewCarrier, so every carrier made through them starts
        /// active.
        /// </summary>
        public static AirCarrier Create(PersistenceManager persMgr)
        {
            return CreateNewCarrier(persMgr);
        }

        /// <summary>
        /// Creates a new AirCarrier which is a copy of an existing AirCarrier  
        /// </summary>
        public static AirCarrier Create(AirCarrier CarrierToCopy)
        {
            return CloneCarrier(CarrierToCopy);
        }

        private static AirCarrier CloneCarrier(AirCarrier carrierToCopy)
        {
            // The copy is created in the source carrier's PersistenceManager, so it belongs to the
            // same manager.
            var ret = CreateNewCarrier(carrierToCopy.PersistenceManager);

            CYRETIXBusinessObject.CloneEntityValues(carrierToCopy, ret);
            // This must come after CloneEntityValues, which copies Name from the source; renaming
            // earlier would be overwritten. The copied name is formatted with the CopyOf resource.
            ret.Name = string.Format(Sequoia.BusinessObjectModel.Properties.Resources.CopyOf, ret.Name);
            return ret;
        }

        /// <summary>
        /// Entity-specific processing for new object creation.
        /// </summary>
        private static AirCarrier CreateNewCarrier(PersistenceManager persMgr)
        {
            var ret = Create<AirCarrier>(persMgr);
            // New carriers start active. Delete clears this flag again.
            ret.IsActive = true;

            return ret;
        }

        ///<summary>
        ///Returns a <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
        ///</summary>
        ///
        ///<returns>
        ///A <see cref="T:System.String"></see> that represents the current <see cref="T:System.Object"></see>.
        ///</returns>
        public override string ToString()
        {
            // When Name is null, the base ToString text is returned instead.
            if (Name == null)
            {
                return base.ToString();
            }

            return Name;
        }

		public override void Delete()
		{
			// This does not call base.Delete; the carrier stays in place and is only marked
			// inactive.
			this.IsActive = false;
		}

        public List<IRole> GetListOfRoles()
        {
            throw new System.NotImplementedException();
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            // Runs the full validation and keeps only the failures whose ErrorType matches, so
            // every rule is still evaluated.
            return ValidateThis().Where(x => x.ErrorType == validationType);
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            // All three checks add to one shared list rather than stopping at the first failure,
            // so one carrier can report several failures.
            var returnResult = new List<IFailedValidationResult>();

            ValidateCarrierName(returnResult);
            ValidateCarrierCode(returnResult);
            ValidateCarrierCodeUniqueness(returnResult);

            return returnResult;
        }

        private void ValidateCarrierName(List<IFailedValidationResult> validationResults)
        {
            // Whitespace-only names fail, because the name is trimmed before being compared with
            // an empty string.
            if (Name == null || Name.Trim() == String.Empty)
            {
                validationResults.Add(
                    new FailedValidationResult
                    {
                        ErrorMessage = ClientResources.AirCarrierNameIsMandatory,
                        ErrorType = FailedValidationType.Error,
                        RuleName = "AirCarrierNameMandatory"
                    });
            }
        }

        private void ValidateCarrierCode(List<IFailedValidationResult> validationResults)
        {
            if (Code == null || Code.Trim() == String.Empty)
            {
                validationResults.Add(
                    new FailedValidationResult
                    {
                        ErrorMessage = ClientResources.AirCarrierCodeIsMandatory,
                        ErrorType = FailedValidationType.Error,
                        RuleName = "AirCarrierCodeMandatory"
                    });
            }
        }

        private void ValidateCarrierCodeUniqueness(List<IFailedValidationResult> validationResults)
        {
            // Code is already trimmed, so an empty or whitespace-only code skips this check;
            // ValidateCarrierCode reports that case.
            if (String.IsNullOrEmpty(Code))
            {
                return;
            }

            // Looks up carriers by the trimmed code.
            var carriers = PersistenceManager.GetEntities<AirCarrier>(RdbQueryLibrary.GetAirCarrierFromCode(Code));

            // The code passes only when the lookup returns exactly this carrier. If another
            // carrier already holds "BA", one match that is not this one adds the error. Two
            // matches, or none, also add it.
            if (carriers.Count == 1 && carriers.Contains(this))
            {
                return;
            }

            validationResults.Add(new FailedValidationResult
            {
                ErrorMessage = ClientResources.AirCarrierCodeAlreadyInUse,
                ErrorType = FailedValidationType.Error,
                RuleName = "AirCarrierCodeUnique"
            });
        }
    }
}
