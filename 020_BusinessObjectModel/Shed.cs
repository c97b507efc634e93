/*
 * Models a shed record that appears in entity list grids, starts out active, and can be bound to a
 * location found by its IATA port code. ValidateThis runs five separate checks in a fixed order
 * into one list, and the typed overload filters that list. Delete marks the shed inactive and
 * keeps the row.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region Namespace Usings

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.Common.Validation;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    #endregion

    /// <summary>
    /// Custom Domain Object <see cref="Shed"/>
    /// </summary>
    [Serializable()]
    public sealed class Shed : ShedDataRow, IEditableEntity, ICreationDetails, IRoleDiscovery, ICyretixBusinessObject
    {
        /// <summary>
        /// Do not make use of this parameterless constructor.
        /// </summary>
        private Shed() : this((System.Data.DataRowBuilder)null) { }

        /// <summary>
        /// Constructor that supports <c>EntityAspect</c>.
        /// </summary>
        /// <param name="pRowBuilder">
        /// Used by EntityAspect to initialize this EntityImpl with a DataRow.
        /// </param>
        public Shed(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #region GridProperties

        /// <summary>
        /// These overrides only carry the grid column attribute; get and set pass straight to the
        /// base row.
        /// </summary>
        [EntityListGridColumn(true, 10, 50)]
        public override string Code
        {
            get { return base.Code; }
            set { base.Code = value; }
        }

        [EntityListGridColumn(true, 20, 200)]
        public override string Name
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

        [EntityListGridColumn(false, 40, 60)]
        public override string ShedLocation
        {
            get { return base.ShedLocation; }
            set { base.ShedLocation = value; }
        }

        /// <summary>
        /// Hides the nullable base value: a missing creator reads as Guid.Empty, so this property
        /// never returns null.
        /// </summary>
        public Guid CreatedBy {
            get { return base.CreatedBy ?? Guid.Empty; }
            set { base.CreatedBy = value; }
        }

        #endregion

        /// <summary>
        /// Every shed made by either factory starts active; Delete later clears this flag.
        /// </summary>
        public static Shed Create(PersistenceManager manager)
        {
            var result = Create<Shed>(manager);
            result.IsActive = true;

            return result;
        }

        public static Shed Create(PersistenceManager manager, string shedCode, string iataPortCode)
        {
            var result = Create(manager);

            // Looks up the location whose IATA port code equals the given code; Country is then
            // copied from that location.
            var unLocation = manager.GetEntity<UnLocation>(
                new RdbQuery(
                    typeof (UnLocation),
                    UnLocation.IataPortCodeEntityColumn,
                    EntityQueryOp.EQ,
                    iataPortCode));

            result.UnLocation = unLocation;
            result.Country = result.UnLocation.Country;
            // The shed code is also used as the first name, so the name rule passes whenever a
            // code is given.
            result.Code = shedCode;
            result.Name = shedCode;

            return result;
        }

        public override string ToString()
        {
            // Returns an empty string rather than null when no code is set.
            return Code ?? string.Empty;
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis( FailedValidationType validationType )
        {
            // Runs the full validation and keeps only results of the requested type; every rule
            // here emits Error, so any other type gives an empty sequence.
            return ValidateThis().Where( x => x.ErrorType == validationType );
        }

        public override IEnumerable<IFailedValidationResult> ValidateThis()
        {
            var results = new List<IFailedValidationResult>();

            // Each check adds at most one result, so the list holds zero to five entries, in this
            // order.
            ValidateShedCodeAlreadyExists( results );
            ValidateAirportCodePopulated( results );
            ValidateShedCodePopulated( results );
            ValidateShedNamePopulated( results );
            ValidateShedLocationPopulated( results );

            return results;
        }

        private void ValidateShedLocationPopulated( List<IFailedValidationResult> results )
        {
            if ( string.IsNullOrEmpty( this.ShedLocation ) )
            {
                var result = new FailedValidationResult();
                result.ErrorMessage = Properties.Resources.ShedLocationIsMandatoryErrorMessage;
                result.ErrorType = FailedValidationType.Error;
                result.RuleName = "ShedLocationIsMandatory";
                results.Add( result );
            }
        }

        private void ValidateShedCodeAlreadyExists( List<IFailedValidationResult> results )
        {
            // An empty code is already reported by ValidateShedCodePopulated, so the duplicate
            // query is skipped and the same cause does not produce a second error.
            if ( string.IsNullOrEmpty( Code ) )
            {
                return;
            }

            // Any shed this query returns raises the in-use error; the query itself decides which
            // sheds count as similar.
            var existingSimilarSheds = this.PersistenceManager.GetEntities<Shed>( ShedQueries.GetShedsWithSameNameAndLocation( this ) );

            if ( existingSimilarSheds.Count > 0 )
            {
                var result = new FailedValidationResult();
                result.ErrorMessage = BusinessObjectStringResources.ShedValidationShedInUseErrorMessage;
                result.ErrorType = FailedValidationType.Error;
                result.RuleName = "ShedCodeIsInUse";
                results.Add( result );
            }
        }

        private void ValidateAirportCodePopulated( List<IFailedValidationResult> results )
        {
            // A missing location fails the airport rule.
            if ( BusinessObjectFunctions.IsBusinessObjectNull( this.UnLocation ) )
            {
                var result = new FailedValidationResult();
                result.ErrorMessage = BusinessObjectStringResources.ShedValidationAirportMandatoryErrorMessage;
                result.ErrorType = FailedValidationType.Error;
                result.RuleName = "ShedAirportCodeIsMandatory";
                results.Add( result );
            }
        }

        private void ValidateShedCodePopulated( List<IFailedValidationResult> results )
        {
            if ( string.IsNullOrEmpty( Code ) )
            {
                var result = new FailedValidationResult();
                result.ErrorMessage = BusinessObjectStringResources.ShedValidationShedCodeMandatoryErrorMessage;
                result.ErrorType = FailedValidationType.Error;
                result.RuleName = "ShedCodeIsMandatory";
                results.Add( result );
            }
        }

        private void ValidateShedNamePopulated( List<IFailedValidationResult> results )
        {
            if ( string.IsNullOrEmpty( Name ) )
            {
                var result = new FailedValidationResult();
                result.ErrorMessage = BusinessObjectStringResources.ShedValidationShedNameMandatoryErrorMessage;
                result.ErrorType = FailedValidationType.Error;
                result.RuleName = "ShedNameIsMandatory";
                results.Add( result );
            }
        }

        public override void Delete()
        {
            // The row is kept and only flagged inactive.
            IsActive = false;
        }

      public System.Collections.Generic.List<IRole> GetListOfRoles()
      {
        throw new System.NotImplementedException();
      }
    }
}
