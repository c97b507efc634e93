using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Represents a warehouse premises table.
    /// </summary>
    [Serializable]
    public sealed class WarehousePremises : WarehousePremisesDataRow, IRoleDiscovery, ICyretixBusinessObject, IEditableEntity, ICreationDetails
    {
        #region Private Fields

        private QuasalixSupervisingOffice _quasalixSupervisingOffice;

        #endregion

        #region Constructors

        private WarehousePremises() : this(null) { }

        /// <summary>
        /// Initializes a new instance of the <see cref="WarehousePremises"/> class.
        /// </summary>
        /// <param name="pRowBuilder">The row builder.</param>
        public WarehousePremises(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the warehouse code.
        /// </summary>
        /// <value>
        /// The warehouse code.
        /// </value>
        [EntityListGridColumn(true, 10, 90)]
        public override string Code
        {
            get
            {
                return base.Code;
            }
            set
            {
                base.Code = value;
            }
        }

        /// <summary>
        /// Gets or sets the warehouse name.
        /// </summary>
        /// <value>
        /// The warehouse name.
        /// </value>
        [EntityListGridColumn(true, 20, 255)]
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the QUASALIX supervising Office.
        /// </summary>
        /// <value>
        /// The QUASALIX supervising Office.
        /// </value>
        public QuasalixSupervisingOffice QuasalixSupervisingOffice
        {
            get
            {
                if (QuasalixSupervisingOfficeID == null)
                {
                    return PersistenceManager.GetNullEntity<QuasalixSupervisingOffice>();
                }

                if (_quasalixSupervisingOffice != null && _quasalixSupervisingOffice.QuasalixSupervisingOfficeID == QuasalixSupervisingOfficeID)
                {
                    return _quasalixSupervisingOffice;
                }

                _quasalixSupervisingOffice = PersistenceManager.GetEntity<QuasalixSupervisingOffice>(new PrimaryKey(typeof(QuasalixSupervisingOffice), QuasalixSupervisingOfficeID));
                return _quasalixSupervisingOffice;
            }

            set
            {
                if (value.IsBusinessObjectNull())
                {
                    QuasalixSupervisingOfficeID = null;
                }
                else
                {
                    QuasalixSupervisingOfficeID = value.QuasalixSupervisingOfficeID;
                }

                OnPropertyChanged(Utilities.GetMemberName<WarehousePremises>(x => x.QuasalixSupervisingOffice));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A factory method to create a new <see cref="WarehousePremises" /> instance.
        /// </summary>
        /// <param name="manager">An <see cref="PersistenceManager" /> with which to associate the entity.</param>
        /// <returns>
        /// A new <see cref="WarehousePremises" /> instance.
        /// </returns>
        public static WarehousePremises Create(PersistenceManager manager)
        {
            var warehousePremises = Create<WarehousePremises>(manager);
            warehousePremises.IsActive = true;
            return warehousePremises;
        }

        /// <summary>
        /// Delete this instance.
        /// </summary>
        /// <remarks>This instance is never truly deleted from the database but instead the <see cref="IEditableEntity.IsActive"/> property is set to false.</remarks>
        public override void Delete()
        {
            IsActive = false;
        }

        #endregion

        #region IRoleDiscovery Methods

        /// <summary>
        /// Get a list of all the roles.
        /// </summary>
        /// <returns>
        /// A list of roles.
        /// </returns>
        public List<IRole> GetListOfRoles()
        {
            throw new NotSupportedException();
        }

        #endregion

        #region Validation Methods

        /// <summary>
        /// Return all failures and warnings defined for this object.
        /// </summary>
        /// <param name="validationType">The validation type to filter by.</param>
        /// <returns>IEnumerable of all current errors in object</returns>
        public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
        {
            return ValidateThis().Where(x => x.ErrorType == validationType);
        }

        /// <summary>
        /// Return all failures and warnings defined for this object.
        /// </summary>
        /// <returns>IEnumerable of all current errors in object</returns>
        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var results = new List<IFailedValidationResult>();
            ValidateWarehousePremisesIdPopulated(results);
            ValidateWarehousePremisesName(results);
            ValidateAddress(results);
            ValidateSupervisingOfficeMandatoryWhenForeignWarehouse(results);

            return results;
        }

        /// <summary>
        /// Validates if warehouse premises name is specified.
        /// </summary>
        /// <param name="results">The collection containing the validators results.</param>
        private void ValidateWarehousePremisesName(List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(Name))
            {
                results.Add(new FailedValidationResult { ErrorMessage = Resources.WarehousePremisesNameMandatoryErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "WarehousePremisesNameMandatory" });
            }
        }

        /// <summary>
        /// Validates if warehouse premises address is specified.
        /// </summary>
        /// <param name="results">The collection containing the validators results.</param>
        private void ValidateAddress(List<IFailedValidationResult> results)
        {
            CheckAddressDetail(Street1, Resources.WarehousePremisesStreet1MandatoryErrorMessage, "WarehousePremisesStreet1Mandatory", results);
            CheckAddressDetail(City, Resources.WarehousePremisesCityMandatoryErrorMessage, "WarehousePremisesCityMandatory", results);
            CheckAddressDetail(State, Resources.WarehousePremisesStateMandatoryErrorMessage, "WarehousePremisesStateMandatory", results);
            CheckAddressDetail(PostCode, Resources.WarehousePremisesPostCodeMandatoryErrorMessage, "WarehousePremisesPostCodeMandatory", results);

            if (Country.IsNullEntity)
            {
                results.Add(new FailedValidationResult { ErrorMessage = Resources.WarehousePremisesCountryMandatoryErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "WarehousePremisesCountryMandatory" });
            }
        }

        /// <summary>
        /// Checks if the specified address detail is supplied.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="errorMessage">The error message.</param>
        /// <param name="ruleName">The name of the validation rule.</param>
        /// <param name="results">The collection containing the validators results.</param>
        private void CheckAddressDetail(string propertyName, string errorMessage, string ruleName, List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                results.Add(new FailedValidationResult { ErrorMessage = errorMessage, ErrorType = FailedValidationType.Error, RuleName = ruleName });
            }
        }

        /// <summary>
        /// Validates the warehouse premises id has populated.
        /// </summary>
        /// <param name="results">The collection containing the validators results.</param>
        private void ValidateWarehousePremisesIdPopulated(List<IFailedValidationResult> results)
        {
            if (string.IsNullOrEmpty(Code))
            {
                results.Add(new FailedValidationResult { ErrorMessage = Resources.WarehousePremisesIdIsMandatoryErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "PremisesIdMandatory" });
            }
        }

        /// <summary>
        /// Validates if at least one supervising Office has been specified when this is a foreign warehouse.
        /// </summary>
        /// <param name="results">The collection containing the validators results.</param>
        private void ValidateSupervisingOfficeMandatoryWhenForeignWarehouse(List<IFailedValidationResult> results)
        {
            if (Country.IsNullEntity || Country.IsoCode == "GB")
            {
                return;
            }

            if (QuasalixSupervisingOfficeID == null || QuasalixSupervisingOfficeID.Equals(Guid.Empty) || string.IsNullOrEmpty(Street1) || string.IsNullOrEmpty(City) || String.IsNullOrEmpty(State) || String.IsNullOrEmpty(PostCode))
            {
                results.Add(new FailedValidationResult { ErrorMessage = Resources.WarehousePremisesAddressMandatoryErrorMessage, ErrorType = FailedValidationType.Error, RuleName = "AddressesMandatory" });
            }
        }

        #endregion
    }
}
