/*
 * Reads and writes air waybills kept across several Transportation tables through PetaPoco. Each
 * database row is mapped to or from a private data class by copying same-named properties with
 * ValueInjecter. A waybill is one AirWaybill row plus child rows for other charges and rating
 * lines, at most one FWB information row, and up to three FWB address rows that the information
 * row points to by id. Reads rebuild that whole tree from the parent id, while creates and updates
 * write the parent row and then insert every child from the passed object. An update first deletes
 * all existing children, and every method works on the caller's IDatabase and opens no transaction
 * of its own.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;

using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    /// <summary>
    /// Holds no state but the static logger, so one instance can serve any number of calls; each
    /// public method acts only through the IDatabase it is handed.
    /// </summary>
    internal class AirWaybillImplementation
    {
        /// <summary>
        /// Concrete IAirWaybillData that GetAirWaybillData fills; callers only ever see it through
        /// the contract interface.
        /// </summary>
        private class AirWaybillData : IAirWaybillData
        {
            #region Implementation of IAirWaybillData

            public Guid AirWaybillId { get; set; }
            public int AirWaybillType { get; set; }
            public Guid AirWaybillStatusId { get; set; }

            /// <summary>
            /// The three child properties are filled by separate queries in GetAirWaybillData
            /// rather than by the property copy from the parent row.
            /// </summary>
            public IList<IAirWaybillOtherChargeData> OtherCharges { get; set; }
            public IList<IAirWaybillRatingLineData> RatingLines { get; set; }
            public IAirWaybillFwbInformationData FwbInformation { get; set; }

            public string AirWaybillPrefix { get; set; }
            public string AirWaybillMaster { get; set; }
            public string AirWaybillHouse { get; set; }
            public string Airport { get; set; }
            public string IssuingCarrier { get; set; }
            public string IssuingCarrierAgentDetail { get; set; }
            public string IssuingCarrierAgentFwbName { get; set; }
            public string IssuingCarrierAgentPlaceFwbName { get; set; }
            public string AccountNumber { get; set; }
            public string SupplementaryCustomsInformation { get; set; }
            public string ShipperAddress { get; set; }
            public string ConsigneeAddress { get; set; }
            public string AccountingInformation { get; set; }
            public string HandlingInformation { get; set; }
            public string AirportOfDepartureAndRouting { get; set; }
            public string ReferenceNumber { get; set; }
            public string OptionalShippingInformation1 { get; set; }
            public string OptionalShippingInformation2 { get; set; }
            public string FirstDestinationPort { get; set; }
            public string FirstCarrier { get; set; }
            public string FirstCarrierDescription { get; set; }
            public string AgentIataCode { get; set; }
            public string NatureAndQuantityOfGoods { get; set; }
            public string FirstOnwardDestinationPort { get; set; }
            public string FirstOnwardDestinationCarrier { get; set; }
            public string SecondOnwardDestinationPort { get; set; }
            public string SecondOnwardDestinationCarrier { get; set; }
            public string Currency { get; set; }
            public bool WeightValuationPrepaidCollectIndicator { get; set; }
            public bool OtherChargesPrepaidCollectIndicator { get; set; }
            public decimal? ValueForCarriage { get; set; }
            public bool NoValueForCarriageDeclared { get; set; }
            public decimal? ValueForCustoms { get; set; }
            public bool NoValueForCustomsDeclared { get; set; }
            public string DestinationPort { get; set; }
            public string DestinationPortName { get; set; }
            public string RequestedFlight1 { get; set; }
            public string RequestedFlight2 { get; set; }
            public decimal? AmountOfInsurance { get; set; }
            public bool NoAmountOfInsuranceDeclared { get; set; }

            public int? RatingLinesTotalPieces { get; set; }
            public decimal? RatingLinesTotalGrossWeight { get; set; }
            public decimal? RatingLinesTotalValue { get; set; }
            public string RatingLinesFreeText { get; set; }

            public decimal? PrepaidWeightCharge { get; set; }
            public decimal? CollectWeightCharge { get; set; }

            public decimal? PrepaidValuationCharge { get; set; }
            public decimal? CollectValuationCharge { get; set; }

            public decimal? PrepaidTax { get; set; }
            public decimal? CollectTax { get; set; }

            public decimal? PrepaidTotalOtherChargesDueAgent { get; set; }
            public decimal? CollectTotalOtherChargesDueAgent { get; set; }

            public decimal? PrepaidTotalOtherChargesDueCarrier { get; set; }
            public decimal? CollectTotalOtherChargesDueCarrier { get; set; }

            public decimal? TotalPrepaid { get; set; }
            public decimal? TotalCollect { get; set; }

            public bool PrintAsAgreed { get; set; }
            public bool TotalUnlocked { get; set; }
            public bool TotalOtherChargesDueCarrierUnlocked { get; set; }
            public bool TotalOtherChargesDueAgentUnlocked { get; set; }
            public bool TaxUnlocked { get; set; }
            public bool ValuationChargeUnlocked { get; set; }
            public bool WeightChargeUnlocked { get; set; }

            public string CompanyName { get; set; }
            public string ExecutedOnDate { get; set; }
            public string Place { get; set; }
            public string SpecialHandlingCode1 { get; set; }
            public string SpecialHandlingCode2 { get; set; }
            public string SpecialHandlingCode3 { get; set; }
            public string SpecialHandlingCode4 { get; set; }
            public string SpecialHandlingCode5 { get; set; }
            public string SpecialHandlingCode6 { get; set; }
            public string SpecialHandlingCode7 { get; set; }
            public string SpecialHandlingCode8 { get; set; }
            public string SpecialHandlingCode9 { get; set; }
            public string SignedBy { get; set; }
            public string ShippersCertification { get; set; }
            public bool SendFwbMessage { get; set; }

            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }

            /// <summary>
            /// Starts with empty child lists so a new instance can be added to without null checks;
            /// FwbInformation stays null until set, and GetAirWaybillData replaces both lists with
            /// the loaded ones.
            /// </summary>
            public AirWaybillData()
            {
                OtherCharges = new List<IAirWaybillOtherChargeData>();
                RatingLines = new List<IAirWaybillRatingLineData>();
            } 

            #endregion
        }

        /// <summary>
        /// One other-charge row; its AirWaybillId is overwritten with the parent's id whenever it
        /// is inserted through AddAirWaybillOtherCharges.
        /// </summary>
        private class AirWaybillOtherChargeData : IAirWaybillOtherChargeData
        {
            #region Implementation of IAirWaybillOtherChargeData

            public Guid AirWaybillOtherChargeId { get; set; }
            public Guid AirWaybillId { get; set; }

            public int DisplayOrder { get; set; }

            public string Description { get; set; }
            public string Iata { get; set; }
            public decimal? PerKilogram { get; set; }
            public decimal? Amount { get; set; }
            public string Due { get; set; }

            #endregion
        }

        /// <summary>
        /// One rating-line row; as with other charges, AirWaybillId is forced to the parent's id on
        /// insert.
        /// </summary>
        private class AirWaybillRatingLineData : IAirWaybillRatingLineData
        {
            #region Implementation of IAirWaybillRatingLineData

            public Guid AirWaybillRatingLineId { get; set; }
            public Guid AirWaybillId { get; set; }

            public int DisplayOrder { get; set; }

            public string Pieces { get; set; }
            public decimal? ChargableWeight { get; set; }
            public decimal? Charge { get; set; }
            public string Commodity { get; set; }
            public decimal? GrossWeight { get; set; }
            public decimal? RatePerKilo { get; set; }
            public decimal? Total { get; set; }
            public string UnitOfMeasure { get; set; }
            public string WeightClassCode { get; set; }

            #endregion
        }

        /// <summary>
        /// Holds the three address objects themselves, whereas the stored row holds only their ids
        /// in ShipperId, ConsigneeId and AlsoNotifyId; the add and read methods translate between
        /// the two shapes.
        /// </summary>
        private class AirWaybillFwbInformationData : IAirWaybillFwbInformationData
        {
            #region Implementation of IAirWaybillFwbInformationData

            public Guid AirWaybillFwbInformationId { get; set; }
            public Guid AirWaybillId { get; set; }
            public Guid FwbStatusId { get; set; }
            public IAirWaybillFwbAddressData ShipperFwbAddress { get; set; }
            public IAirWaybillFwbAddressData ConsigneeFwbAddress { get; set; }
            public IAirWaybillFwbAddressData AlsoNotifyFwbAddress { get; set; }
            public string AccountingInformationCode1 { get; set; }
            public string AccountingInformation1 { get; set; }
            public string AccountingInformationCode2 { get; set; }
            public string AccountingInformation2 { get; set; }
            public string AccountingInformationCode3 { get; set; }
            public string AccountingInformation3 { get; set; }
            public string SpecialServiceRequest1 { get; set; }
            public string SpecialServiceRequest2 { get; set; }
            public string SpecialServiceRequest3 { get; set; }
            public string OtherServiceInformation1 { get; set; }
            public string OtherServiceInformation2 { get; set; }
            public string OtherServiceInformation3 { get; set; }

            #endregion
        }

        /// <summary>
        /// Address row that carries no waybill id; it is reached only through an FWB information
        /// row that stores its id.
        /// </summary>
        private class AirWaybillFwbAddressData : IAirWaybillFwbAddressData
        {
            #region Implementation of IAirWaybillFwbAddressData

            public Guid AirWaybillFwbAddressId { get; set; }
            public string Name { get; set; }
            public string Street { get; set; }
            public string Place { get; set; }
            public string State { get; set; }
            public string PostCode { get; set; }
            public string Country { get; set; }
            public string ContactIdentifer { get; set; }
            public string ContactNumber { get; set; }
            public string TraderIdentifier { get; set; }

            #endregion
        }

        /// <summary>
        /// Named after the declaring type of the static initializer, which is
        /// AirWaybillImplementation itself.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns null when no parent row exists; otherwise loads the parent and then each child
        /// set, so one call issues three queries plus up to three address lookups.
        /// </summary>
        public IAirWaybillData GetAirWaybillData(IDatabase database, Guid airWaybillId)
        {
            // A statement that starts with WHERE gets PetaPoco's generated SELECT for the poco's
            // table, and @0 is bound to airWaybillId.
            var poco = database.SingleOrDefault<AirWaybillPoco>("WHERE [AirWaybillID] = @0", airWaybillId);

            if (poco == null)
            {
                Logger.Debug(x => x.Message("Did not find AirWaybill in [Transportation].[AirWaybill] with AirWaybillID: [{0}]", airWaybillId));
                return null;
            }

            IAirWaybillData data = new AirWaybillData();
            // Only properties whose names and types match on both sides are copied; the child
            // properties are set by the lines that follow.
            data.InjectFrom(poco);

            // Each child set is loaded by the same parent id, so children with no rows come back
            // as empty lists and a missing FWB row as null.
            data.OtherCharges = GetAirWaybillOtherChargeDataList(database, airWaybillId);
            data.RatingLines = GetAirWaybillRatingLineDataList(database, airWaybillId);
            data.FwbInformation = GetAirWaybillFwbInformationData(database, airWaybillId);

            Logger.Debug(x => x.Message("Attempting to return AirWaybill with AirWaybillID: [{0}]", airWaybillId));

            return data;
        }

        /// <summary>
        /// Writes a new waybill with all its children and returns the same instance it was given,
        /// now carrying any ids generated on the way.
        /// </summary>
        public IAirWaybillData CreateAirWaybill(IDatabase database, IAirWaybillData airWaybill)
        {
            // An empty id is replaced before the copy so the parent row, and every child linked to
            // it, use the new id; a non-empty id is kept, letting the caller choose the key.
            if(airWaybill.AirWaybillId == Guid.Empty)
            {
                airWaybill.AirWaybillId = GuidComb.NewComb();
            }

            var poco = new AirWaybillPoco();

            poco.InjectFrom(airWaybill);

            Logger.Debug(x => x.Message("Calling database to insert AirWaybillPoco with ID: [{0}]", poco.AirWaybillId));
            database.Insert(poco);

            // Children are written after the parent insert, using the parent's final AirWaybillId.
            AddAirWaybillTransactionData(database, airWaybill);

            return airWaybill;
        }

        /// <summary>
        /// Replaces a stored waybill with the passed object: the parent row is updated in place and
        /// every child row is deleted and written again.
        /// </summary>
        public void UpdateAirWaybill(IDatabase database, IAirWaybillData airWaybill)
        {
            var poco = database.SingleOrDefault<AirWaybillPoco>("WHERE [AirWaybillID] = @0", airWaybill.AirWaybillId);

            if (poco == null)
            {
                // An unknown id fails here before anything is written, so no child rows are
                // touched.
                throw new InvalidOperationException(string.Format("No AirWaybill was found to update with AirWaybillID: [{0}])", airWaybill.AirWaybillId));
            }

            // The copy goes onto the loaded row, so any column with no same-named property on the
            // data object keeps its stored value.
            poco.InjectFrom(airWaybill);

            Logger.Debug(x => x.Message("AirWaybill was found with AirWaybillID: [{0}], Updating database row.", airWaybill.AirWaybillId));

            database.Update(poco);

            // Children are not compared one by one; for example two stored rating lines and an
            // update carrying one leave exactly one row. Ids already set on the passed children
            // are reused when they are inserted again.
            DeleteAirWaybillSubordinateData(database, airWaybill.AirWaybillId);

            AddAirWaybillTransactionData(database, airWaybill);
        }

        /// <summary>
        /// Removes the waybill and everything hanging off it; an id with no rows runs the same
        /// statements and they simply affect nothing.
        /// </summary>
        public void DeleteAirWaybill(IDatabase database, Guid airWaybillId)
        {
            // Child rows go first, so nothing keyed to this waybill id is left after the parent
            // row is gone.
            DeleteAirWaybillSubordinateData(database, airWaybillId);

            database.Execute("DELETE FROM Transportation.AirWaybill WHERE AirWaybillID = @0", airWaybillId);
        }

        #region Private IUD methods

        /// <summary>
        /// Inserts the children in a fixed order: other charges, rating lines, then FWB information
        /// with its addresses.
        /// </summary>
        private void AddAirWaybillTransactionData(IDatabase database, IAirWaybillData airWaybillData)
        {
            AddAirWaybillOtherCharges(database, airWaybillData);
            AddAirWaybillRatingLines(database, airWaybillData);
            AddAirWaybillFwbInformation(database, airWaybillData);
        }

        /// <summary>
        /// A null list skips this step, and an empty list inserts nothing.
        /// </summary>
        private void AddAirWaybillOtherCharges(IDatabase database, IAirWaybillData airWaybill)
        {
            if(airWaybill.OtherCharges == null)
            {
                return;
            }

            foreach(var otherCharge in airWaybill.OtherCharges)
            {
                // The new id is written back onto the caller's object, so after a create or update
                // it reflects the key actually stored.
                if(otherCharge.AirWaybillOtherChargeId == Guid.Empty)
                {
                    otherCharge.AirWaybillOtherChargeId = GuidComb.NewComb();
                }

                var poco = new AirWaybillOtherChargePoco();

                poco.InjectFrom(otherCharge);

                // Set after the copy so every charge row points at the waybill being written,
                // whatever AirWaybillId the child object carried.
                poco.AirWaybillId = airWaybill.AirWaybillId;

                Logger.Debug(x => x.Message("Calling database to insert AirWaybillOtherCharge with ID: [{0}] for AirWaybillID: [{1}]", poco.AirWaybillOtherChargeId, poco.AirWaybillId));
                
                database.Insert(poco);
            }
        }

        private void AddAirWaybillRatingLines(IDatabase database, IAirWaybillData airWaybill)
        {
            if (airWaybill.RatingLines == null)
            {
                return;
            }

            foreach (var ratingLine in airWaybill.RatingLines)
            {
                if (ratingLine.AirWaybillRatingLineId == Guid.Empty)
                {
                    ratingLine.AirWaybillRatingLineId = GuidComb.NewComb();
                }

                var poco = new AirWaybillRatingLinePoco();

                poco.InjectFrom(ratingLine);

                poco.AirWaybillId = airWaybill.AirWaybillId;

                Logger.Debug(x => x.Message("Calling database to insert AirWaybillRatingLine with ID: [{0}] for AirWaybillID: [{1}]", poco.AirWaybillRatingLineId, poco.AirWaybillId));

                database.Insert(poco);
            }
        }

        /// <summary>
        /// Writes the single FWB information row and the addresses it refers to; a null
        /// FwbInformation writes nothing.
        /// </summary>
        private void AddAirWaybillFwbInformation(IDatabase database, IAirWaybillData airWaybill)
        {
            if (airWaybill.FwbInformation == null)
            {
                return;
            }

            if(airWaybill.FwbInformation.AirWaybillFwbInformationId == Guid.Empty)
            {
                airWaybill.FwbInformation.AirWaybillFwbInformationId = GuidComb.NewComb();
            }

            // Addresses are inserted before the information row so their ids, generated here when
            // empty, already exist when the row's ShipperId, ConsigneeId and AlsoNotifyId are
            // filled in below.
            AddAirWaybillFwbAddress(database, airWaybill.FwbInformation.ShipperFwbAddress);
            AddAirWaybillFwbAddress(database, airWaybill.FwbInformation.ConsigneeFwbAddress);
            AddAirWaybillFwbAddress(database, airWaybill.FwbInformation.AlsoNotifyFwbAddress);

            var poco = new AirWaybillFwbInformationPoco();

            poco.InjectFrom(airWaybill.FwbInformation);

            poco.AirWaybillId = airWaybill.AirWaybillId; 
            // A missing address is stored as Guid.Empty. Addresses added through this class never
            // get that id, so reading it back finds no row and yields null.
            poco.ShipperId = airWaybill.FwbInformation.ShipperFwbAddress != null ? airWaybill.FwbInformation.ShipperFwbAddress.AirWaybillFwbAddressId : Guid.Empty;
            poco.ConsigneeId = airWaybill.FwbInformation.ConsigneeFwbAddress != null ? airWaybill.FwbInformation.ConsigneeFwbAddress.AirWaybillFwbAddressId : Guid.Empty;
            poco.AlsoNotifyId = airWaybill.FwbInformation.AlsoNotifyFwbAddress != null ? airWaybill.FwbInformation.AlsoNotifyFwbAddress.AirWaybillFwbAddressId : Guid.Empty;

            Logger.Debug(x => x.Message("Calling database to insert AirWaybillFwbInformation with ID: [{0}] for AirWaybillID: [{1}]", poco.AirWaybillFwbInformationId, poco.AirWaybillId));

            database.Insert(poco);
        }

        /// <summary>
        /// A null address is skipped; otherwise it gets an id if empty and is inserted on its own,
        /// without any waybill link.
        /// </summary>
        private void AddAirWaybillFwbAddress(IDatabase database, IAirWaybillFwbAddressData fwbAddress)
        {
            if (fwbAddress == null)
            {
                return;
            }

            if (fwbAddress.AirWaybillFwbAddressId == Guid.Empty)
            {
                fwbAddress.AirWaybillFwbAddressId = GuidComb.NewComb();
            }

            var poco = new AirWaybillFwbAddressPoco();

            poco.InjectFrom(fwbAddress);

            Logger.Debug(x => x.Message("Calling database to insert AirWaybillFwbAddress with ID: [{0}]", poco.AirWaybillFwbAddressId));

            database.Insert(poco);
        }

        #endregion
        
        #region Private Select methods

        /// <summary>
        /// Loads every other-charge row of the waybill; the query sets no order, so DisplayOrder is
        /// the field that holds the sequence.
        /// </summary>
        private IList<IAirWaybillOtherChargeData> GetAirWaybillOtherChargeDataList(IDatabase database, Guid airWaybillId)
        {
            var list = new List<IAirWaybillOtherChargeData>();

            foreach(var poco in database.Fetch<AirWaybillOtherChargePoco>("WHERE [AirWaybillID] = @0", airWaybillId))
            {
                IAirWaybillOtherChargeData data = new AirWaybillOtherChargeData();

                data.InjectFrom(poco);

                list.Add(data);
            }

            return list;
        }

        /// <summary>
        /// Same pattern as the other charges, for rating lines.
        /// </summary>
        private IList<IAirWaybillRatingLineData> GetAirWaybillRatingLineDataList(IDatabase database, Guid airWaybillId)
        {
            var list = new List<IAirWaybillRatingLineData>();

            foreach (var poco in database.Fetch<AirWaybillRatingLinePoco>("WHERE [AirWaybillID] = @0", airWaybillId))
            {
                IAirWaybillRatingLineData data = new AirWaybillRatingLineData();

                data.InjectFrom(poco);

                list.Add(data);
            }

            return list;
        }

        /// <summary>
        /// Expects at most one information row per waybill; when there is none the waybill's
        /// FwbInformation reads back as null.
        /// </summary>
        private IAirWaybillFwbInformationData GetAirWaybillFwbInformationData(IDatabase database, Guid airWaybillId)
        {
            var poco = database.SingleOrDefault<AirWaybillFwbInformationPoco>("WHERE [AirWaybillID] = @0", airWaybillId);

            if(poco == null)
            {
                return null;
            }

            IAirWaybillFwbInformationData data = new AirWaybillFwbInformationData();

            data.InjectFrom(poco);

            // Each stored address id is resolved with its own query and turned back into a full
            // address object.
            data.ShipperFwbAddress = GetAirWaybillFwbAddressData(database, poco.ShipperId);
            data.ConsigneeFwbAddress = GetAirWaybillFwbAddressData(database, poco.ConsigneeId);
            data.AlsoNotifyFwbAddress = GetAirWaybillFwbAddressData(database, poco.AlsoNotifyId);

            return data;
        }

        /// <summary>
        /// Yields null both for a null id and for an id with no matching row, such as the
        /// Guid.Empty written for a missing address.
        /// </summary>
        private IAirWaybillFwbAddressData GetAirWaybillFwbAddressData(IDatabase database, Guid? airWaybillFwbAddressDataId)
        {
            if(!airWaybillFwbAddressDataId.HasValue)
            {
                return null;
            }

            var poco = database.SingleOrDefault<AirWaybillFwbAddressPoco>("WHERE [AirWaybillFwbAddressID] = @0", airWaybillFwbAddressDataId.Value);

            if (poco == null)
            {
                return null;
            }

            IAirWaybillFwbAddressData data = new AirWaybillFwbAddressData();

            data.InjectFrom(poco);

            return data;
        }

        #endregion

        /// <summary>
        /// Deletes all children of a waybill but not the waybill row itself; used by both update
        /// and delete.
        /// </summary>
        private void DeleteAirWaybillSubordinateData(IDatabase database, Guid airWaybillId)
        {
            // The information row is read before it is deleted because it is the only place the
            // three address ids are kept; once it is gone the address rows could no longer be
            // found.
            var fwbInformation = database.SingleOrDefault<AirWaybillFwbInformationPoco>("WHERE [AirWaybillID] = @0", airWaybillId);
            database.Execute("DELETE FROM Transportation.AirWaybillOtherCharge WHERE AirWaybillID = @0", airWaybillId);
            database.Execute("DELETE FROM Transportation.AirWaybillRatingLine WHERE AirWaybillID = @0", airWaybillId);
            // The information row is removed before the address rows it refers to.
            database.Execute("DELETE FROM Transportation.AirWaybillFwbInformation WHERE AirWaybillID = @0", airWaybillId);
            if (fwbInformation != null)
            {
                DeleteAirWaybillFwbAddress(database, fwbInformation.ShipperId);
                DeleteAirWaybillFwbAddress(database, fwbInformation.ConsigneeId);
                DeleteAirWaybillFwbAddress(database, fwbInformation.AlsoNotifyId);
            }
        }

        /// <summary>
        /// Deletes one address row by its primary key; a null id does nothing, and an id with no
        /// row, such as Guid.Empty, matches nothing.
        /// </summary>
        private void DeleteAirWaybillFwbAddress(IDatabase database, Guid? airWaybillFwbAddressId)
        {
            if (airWaybillFwbAddressId.HasValue)
            {
                database.Delete<AirWaybillFwbAddressPoco>(airWaybillFwbAddressId.Value);
            }
        }
    }
}
