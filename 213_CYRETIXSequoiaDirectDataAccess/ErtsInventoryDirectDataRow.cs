namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// Represents an actual implementation of the 
    ///  <see cref="ErtsInventory"/> Direct Data Row.
    /// </summary>
    internal class ErtsInventoryDirectDataRow 
        : DirectDataRow, IErtsInventoryDirectDataRow
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ErtsInventoryDirectDataRow"/> class.
        /// </summary>
        /// <param name="primaryKey">The primary key value.</param>
        /// <param name="dataContext">The data context.</param>
        public ErtsInventoryDirectDataRow(Guid primaryKey, DataContextBase dataContext)
            : base(primaryKey, dataContext)
        {
            PrimaryKeyName = "ErtsInventoryID";
            TableName = "[Ccsuk].[ErtsInventory]";
        }

        /// <summary>
        /// ErtsInventoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ErtsInventoryID(Guid value)
        {
            Add("ErtsInventoryID", value);
            return this;
        }

        /// <summary>
        /// ParentErtsInventoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ParentErtsInventoryID(Guid? value)
        {
            Add("ParentErtsInventoryID", value);
            return this;
        }

        /// <summary>
        /// ParentErtsInventoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ParentErtsInventoryID(IErtsInventoryDirectDataRow value)
        {
            return ParentErtsInventoryID(value.PrimaryKey);
        }

        /// <summary>
        /// OriginLocationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow OriginLocationID(Guid? value)
        {
            Add("OriginLocationID", value);
            return this;
        }

        /// <summary>
        /// DestinationLocationID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow DestinationLocationID(Guid? value)
        {
            Add("DestinationLocationID", value);
            return this;
        }

        /// <summary>
        /// BadgeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow BadgeID(Guid? value)
        {
            Add("BadgeID", value);
            return this;
        }

        /// <summary>
        /// SdcCodeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow SdcCodeID(Guid? value)
        {
            Add("SdcCodeID", value);
            return this;
        }

        /// <summary>
        /// CarrierID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow CarrierID(Guid? value)
        {
            Add("CarrierID", value);
            return this;
        }

        /// <summary>
        /// NominatedAgentID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow NominatedAgentID(Guid? value)
        {
            Add("NominatedAgentID", value);
            return this;
        }

        /// <summary>
        /// CustomsStatusID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow CustomsStatusID(Guid? value)
        {
            Add("CustomsStatusID", value);
            return this;
        }

        /// <summary>
        /// CustomsStatusID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow CustomsStatusID(CustomsStatusEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return CustomsStatusID(key);
        }

        /// <summary>
        /// ErtsInventoryStatusID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ErtsInventoryStatusID(Guid? value)
        {
            Add("ErtsInventoryStatusID", value);
            return this;
        }

        /// <summary>
        /// ErtsInventoryStatusID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ErtsInventoryStatusID(ErtsInventoryStatusEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return ErtsInventoryStatusID(key);
        }

        /// <summary>
        /// BorderTransportModeID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow BorderTransportModeID(Guid? value)
        {
            Add("BorderTransportModeID", value);
            return this;
        }

        /// <summary>
        /// ConsignmentCategoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ConsignmentCategoryID(Guid value)
        {
            Add("ConsignmentCategoryID", value);
            return this;
        }

        /// <summary>
        /// ConsignmentCategoryID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ConsignmentCategoryID(ConsignmentCategoryEnum value)
        {
            var key = PrimaryKeyAttribute.GetPrimaryKey(value);

            return ConsignmentCategoryID(key);
        }

        /// <summary>
        /// ConsignmentStateID
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ConsignmentStateID(Guid? value)
        {
            Add("ConsignmentStateID", value);
            return this;
        }

        /// <summary>
        /// PreviousShedId
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow PreviousShedId(Guid? value)
        {
            Add("PreviousShedId", value);
            return this;
        }

        /// <summary>
        /// AirWaybillPrefix
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow AirWaybillPrefix(string value)
        {
            Add("AirWaybillPrefix", value);
            return this;
        }

        /// <summary>
        /// AirWaybillMaster
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow AirWaybillMaster(string value)
        {
            Add("AirWaybillMaster", value);
            return this;
        }

        /// <summary>
        /// AirWaybillHouse
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow AirWaybillHouse(string value)
        {
            Add("AirWaybillHouse", value);
            return this;
        }

        /// <summary>
        /// AirWaybillSplitReference
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow AirWaybillSplitReference(string value)
        {
            Add("AirWaybillSplitReference", value);
            return this;
        }

        /// <summary>
        /// PiecesExpected
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow PiecesExpected(int? value)
        {
            Add("PiecesExpected", value);
            return this;
        }

        /// <summary>
        /// PiecesReceived
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow PiecesReceived(int value)
        {
            Add("PiecesReceived", value);
            return this;
        }

        /// <summary>
        /// GrossWeight
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow GrossWeight(decimal? value)
        {
            Add("GrossWeight", value);
            return this;
        }

        /// <summary>
        /// FlightNumber
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow FlightNumber(string value)
        {
            Add("FlightNumber", value);
            return this;
        }

        /// <summary>
        /// FlightDate
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow FlightDate(System.DateTime? value)
        {
            Add("FlightDate", value);
            return this;
        }

        /// <summary>
        /// GoodsDescription
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow GoodsDescription(string value)
        {
            Add("GoodsDescription", value);
            return this;
        }

        /// <summary>
        /// ConsolReference
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ConsolReference(string value)
        {
            Add("ConsolReference", value);
            return this;
        }

        /// <summary>
        /// ReleaseNoteComments
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ReleaseNoteComments(string value)
        {
            Add("ReleaseNoteComments", value);
            return this;
        }

        /// <summary>
        /// PackagesAndMarks
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow PackagesAndMarks(string value)
        {
            Add("PackagesAndMarks", value);
            return this;
        }

        /// <summary>
        /// Status1Set
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow Status1Set(System.DateTime? value)
        {
            Add("Status1Set", value);
            return this;
        }

        /// <summary>
        /// OldStatus1Set
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow OldStatus1Set(System.DateTime? value)
        {
            Add("OldStatus1Set", value);
            return this;
        }

        /// <summary>
        /// Status2Set
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow Status2Set(bool? value)
        {
            Add("Status2Set", value);
            return this;
        }

        /// <summary>
        /// IsPreArrival
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow IsPreArrival(bool value)
        {
            Add("IsPreArrival", value);
            return this;
        }

        /// <summary>
        /// CustomsSummaryText
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow CustomsSummaryText(string value)
        {
            Add("CustomsSummaryText", value);
            return this;
        }

        /// <summary>
        /// CustomsSummaryTime
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow CustomsSummaryTime(System.DateTime? value)
        {
            Add("CustomsSummaryTime", value);
            return this;
        }

        /// <summary>
        /// AgentReference
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow AgentReference(string value)
        {
            Add("AgentReference", value);
            return this;
        }

        /// <summary>
        /// NominatedAgentSet
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow NominatedAgentSet(System.DateTime? value)
        {
            Add("NominatedAgentSet", value);
            return this;
        }

        /// <summary>
        /// LastSplitReference
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow LastSplitReference(int? value)
        {
            Add("LastSplitReference", value);
            return this;
        }

        /// <summary>
        /// FrcTransmissionRequired
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow FrcTransmissionRequired(bool value)
        {
            Add("FrcTransmissionRequired", value);
            return this;
        }

        /// <summary>
        /// DataModified
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow DataModified(bool value)
        {
            Add("DataModified", value);
            return this;
        }

        /// <summary>
        /// PiecesDelivered
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow PiecesDelivered(int value)
        {
            Add("PiecesDelivered", value);
            return this;
        }

        /// <summary>
        /// Finalised
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow Finalised(System.DateTime? value)
        {
            Add("Finalised", value);
            return this;
        }

        /// <summary>
        /// FinalisationNotes
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow FinalisationNotes(string value)
        {
            Add("FinalisationNotes", value);
            return this;
        }

        /// <summary>
        /// P5ArrivalDate
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow P5ArrivalDate(System.DateTime? value)
        {
            Add("P5ArrivalDate", value);
            return this;
        }

        /// <summary>
        /// IsRecordDeleted
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow IsRecordDeleted(bool value)
        {
            Add("IsRecordDeleted", value);
            return this;
        }

        /// <summary>
        /// CreatedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow CreatedOn(System.DateTime value)
        {
            Add("CreatedOn", value);
            return this;
        }

        /// <summary>
        /// CreatedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow CreatedBy(Guid value)
        {
            Add("CreatedBy", value);
            return this;
        }

        /// <summary>
        /// ModifiedOn
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ModifiedOn(System.DateTime? value)
        {
            Add("ModifiedOn", value);
            return this;
        }

        /// <summary>
        /// ModifiedBy
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ModifiedBy(Guid? value)
        {
            Add("ModifiedBy", value);
            return this;
        }

        /// <summary>
        /// TemporaryStorageEndDate
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow TemporaryStorageEndDate(System.DateTime? value)
        {
            Add("TemporaryStorageEndDate", value);
            return this;
        }

        /// <summary>
        /// ExternalReference
        /// </summary>
        /// <param name="value">Value to insert.</param>
        /// <returns>Fluent IErtsInventoryDirectDataRow.</returns>
        public IErtsInventoryDirectDataRow ExternalReference(string value)
        {
            Add("ExternalReference", value);
            return this;
        }

    }
}
