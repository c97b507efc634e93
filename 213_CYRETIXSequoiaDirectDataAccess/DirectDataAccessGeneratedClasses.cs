namespace CYRETIX.Sequoia.DirectDataAccess
{
    using System;

    /// <summary>
    /// This class is the implementation of the Class 'Account'
    /// and should be used for defining an instance of the Class 'Account'
    /// and interaction with it.
    /// </summary>
    internal class AccountDirectDataRow : DirectDataRow, IAccountDirectDataRow
    {
        public AccountDirectDataRow(System.Guid primaryKey, DataContextBase dataContext) : 
            base(primaryKey, dataContext) 
        {
            this.PrimaryKeyName = "AccountID";
            this.TableName = "[Crm].[Account]";
        }

        public IAccountDirectDataRow AccountID(System.Guid value)
        {
            this.Add("AccountID", value);
            return this;
        }

        public IAccountDirectDataRow SiteID(System.Guid value)
        {
            this.Add("SiteID", value);
            return this;
        }

        public IAccountDirectDataRow CountryID(System.Nullable<System.Guid> value)
        {
            this.Add("CountryID", value);
            return this;
        }

        public IAccountDirectDataRow ShortCode(System.String value)
        {
            this.Add("ShortCode", value);
            return this;
        }

        public IAccountDirectDataRow Name(System.String value)
        {
            this.Add("Name", value);
            return this;
        }

        public IAccountDirectDataRow AccountNumber(System.String value)
        {
            this.Add("AccountNumber", value);
            return this;
        }

        public IAccountDirectDataRow Eori(System.String value)
        {
            this.Add("Eori", value);
            return this;
        }

        public IAccountDirectDataRow MainPhone(System.String value)
        {
            this.Add("MainPhone", value);
            return this;
        }

        public IAccountDirectDataRow Fax(System.String value)
        {
            this.Add("Fax", value);
            return this;
        }

        public IAccountDirectDataRow Website(System.String value)
        {
            this.Add("Website", value);
            return this;
        }

        public IAccountDirectDataRow IsCustomer(System.Nullable<System.Boolean> value)
        {
            this.Add("IsCustomer", value);
            return this;
        }

        public IAccountDirectDataRow IsProspect(System.Nullable<System.Boolean> value)
        {
            this.Add("IsProspect", value);
            return this;
        }

        public IAccountDirectDataRow IsSupplier(System.Nullable<System.Boolean> value)
        {
            this.Add("IsSupplier", value);
            return this;
        }

        public IAccountDirectDataRow IsActive(System.Boolean value)
        {
            this.Add("IsActive", value);
            return this;
        }

        public IAccountDirectDataRow IsSingleUse(System.Boolean value)
        {
            this.Add("IsSingleUse", value);
            return this;
        }

        public IAccountDirectDataRow Notes(System.String value)
        {
            this.Add("Notes", value);
            return this;
        }

        public IAccountDirectDataRow CreatedBy(System.Guid value)
        {
            this.Add("CreatedBy", value);
            return this;
        }

        public IAccountDirectDataRow CreatedOn(System.DateTime value)
        {
            this.Add("CreatedOn", value);
            return this;
        }

        public IAccountDirectDataRow ModifiedBy(System.Nullable<System.Guid> value)
        {
            this.Add("ModifiedBy", value);
            return this;
        }

        public IAccountDirectDataRow ModifiedOn(System.Nullable<System.DateTime> value)
        {
            this.Add("ModifiedOn", value);
            return this;
        }

        public IAccountDirectDataRow UnpunctuatedName(System.String value)
        {
            this.Add("UnpunctuatedName", value);
            return this;
        }

    }

    /// <summary>
    /// This class is the implementation of the Class 'AgentInventory'
    /// and should be used for defining an instance of the Class 'AgentInventory'
    /// and interaction with it.
    /// </summary>
    internal class AgentInventoryDirectDataRow : DirectDataRow, IAgentInventoryDirectDataRow
    {
        public AgentInventoryDirectDataRow(System.Guid primaryKey, DataContextBase dataContext) : 
            base(primaryKey, dataContext) 
        {
            this.PrimaryKeyName = "AgentInventoryID";
            this.TableName = "[Ccsuk].[AgentInventory]";
        }

        public IAgentInventoryDirectDataRow AgentInventoryID(System.Guid value)
        {
            this.Add("AgentInventoryID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ErtsInventoryID(System.Nullable<System.Guid> value)
        {
            this.Add("ErtsInventoryID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ErtsInventoryID(IErtsInventoryDirectDataRow value)
        {
            return ErtsInventoryID(new System.Nullable<System.Guid>(value.PrimaryKey));
        }

        public IAgentInventoryDirectDataRow NominatedAgentID(System.Guid value)
        {
            this.Add("NominatedAgentID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ParentAirWaybillId(System.Nullable<System.Guid> value)
        {
            this.Add("ParentAirWaybillId", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ParentAirWaybillId(IAgentInventoryDirectDataRow value)
        {
            return ParentAirWaybillId(new System.Nullable<System.Guid>(value.PrimaryKey));
        }

        public IAgentInventoryDirectDataRow OriginLocationID(System.Nullable<System.Guid> value)
        {
            this.Add("OriginLocationID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow DestinationLocationID(System.Nullable<System.Guid> value)
        {
            this.Add("DestinationLocationID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ReceiptLocationID(System.Nullable<System.Guid> value)
        {
            this.Add("ReceiptLocationID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ShedID(System.Nullable<System.Guid> value)
        {
            this.Add("ShedID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow CarrierID(System.Nullable<System.Guid> value)
        {
            this.Add("CarrierID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow SdcCodeID(System.Nullable<System.Guid> value)
        {
            this.Add("SdcCodeID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow InventoryStatusID(System.Nullable<System.Guid> value)
        {
            this.Add("InventoryStatusID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow InventoryStatusID(InventoryStatusEnum value)
        {
            Guid primaryKey = PrimaryKeyAttribute.GetPrimaryKey(value);
            return InventoryStatusID(new System.Nullable<System.Guid>(primaryKey));
        }

        public IAgentInventoryDirectDataRow CustomsStatusID(System.Nullable<System.Guid> value)
        {
            this.Add("CustomsStatusID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow CustomsStatusID(CustomsStatusEnum value)
        {
            Guid primaryKey = PrimaryKeyAttribute.GetPrimaryKey(value);
            return CustomsStatusID(new System.Nullable<System.Guid>(primaryKey));
        }

        public IAgentInventoryDirectDataRow RenominateToAgentID(System.Nullable<System.Guid> value)
        {
            this.Add("RenominateToAgentID", value);
            return this;
        }

        public IAgentInventoryDirectDataRow AirWaybillPrefix(System.String value)
        {
            this.Add("AirWaybillPrefix", value);
            return this;
        }

        public IAgentInventoryDirectDataRow AirWaybillMaster(System.String value)
        {
            this.Add("AirWaybillMaster", value);
            return this;
        }

        public IAgentInventoryDirectDataRow AirWaybillHouse(System.String value)
        {
            this.Add("AirWaybillHouse", value);
            return this;
        }

        public IAgentInventoryDirectDataRow AirWaybillSplitReference(System.String value)
        {
            this.Add("AirWaybillSplitReference", value);
            return this;
        }

        public IAgentInventoryDirectDataRow FlightNumber(System.String value)
        {
            this.Add("FlightNumber", value);
            return this;
        }

        public IAgentInventoryDirectDataRow FlightDate(System.Nullable<System.DateTime> value)
        {
            this.Add("FlightDate", value);
            return this;
        }

        public IAgentInventoryDirectDataRow IsMaster(System.Nullable<System.Boolean> value)
        {
            this.Add("IsMaster", value);
            return this;
        }

        public IAgentInventoryDirectDataRow PiecesExpected(System.Nullable<System.Int32> value)
        {
            this.Add("PiecesExpected", value);
            return this;
        }

        public IAgentInventoryDirectDataRow PiecesRecieved(System.Int32 value)
        {
            this.Add("PiecesRecieved", value);
            return this;
        }

        public IAgentInventoryDirectDataRow GrossWeight(System.Nullable<System.Decimal> value)
        {
            this.Add("GrossWeight", value);
            return this;
        }

        public IAgentInventoryDirectDataRow GoodsDescription(System.String value)
        {
            this.Add("GoodsDescription", value);
            return this;
        }

        public IAgentInventoryDirectDataRow Status1Set(System.Nullable<System.DateTime> value)
        {
            this.Add("Status1Set", value);
            return this;
        }

        public IAgentInventoryDirectDataRow Status2Set(System.Nullable<System.Boolean> value)
        {
            this.Add("Status2Set", value);
            return this;
        }

        public IAgentInventoryDirectDataRow CcsCreationTime(System.Nullable<System.DateTime> value)
        {
            this.Add("CcsCreationTime", value);
            return this;
        }

        public IAgentInventoryDirectDataRow CustomsSummaryText(System.String value)
        {
            this.Add("CustomsSummaryText", value);
            return this;
        }

        public IAgentInventoryDirectDataRow CustomsSummaryTime(System.Nullable<System.DateTime> value)
        {
            this.Add("CustomsSummaryTime", value);
            return this;
        }

        public IAgentInventoryDirectDataRow AgentReference(System.String value)
        {
            this.Add("AgentReference", value);
            return this;
        }

        public IAgentInventoryDirectDataRow StatusTime(System.Nullable<System.DateTime> value)
        {
            this.Add("StatusTime", value);
            return this;
        }

        public IAgentInventoryDirectDataRow IsPreArrival(System.Nullable<System.Boolean> value)
        {
            this.Add("IsPreArrival", value);
            return this;
        }

        public IAgentInventoryDirectDataRow IsAgentPrearrival(System.Boolean value)
        {
            this.Add("IsAgentPrearrival", value);
            return this;
        }

        public IAgentInventoryDirectDataRow IsDeleted(System.Boolean value)
        {
            this.Add("IsDeleted", value);
            return this;
        }

        public IAgentInventoryDirectDataRow Finalised(System.Nullable<System.DateTime> value)
        {
            this.Add("Finalised", value);
            return this;
        }

        public IAgentInventoryDirectDataRow CreatedOn(System.DateTime value)
        {
            this.Add("CreatedOn", value);
            return this;
        }

        public IAgentInventoryDirectDataRow CreatedBy(System.Guid value)
        {
            this.Add("CreatedBy", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ModifiedOn(System.Nullable<System.DateTime> value)
        {
            this.Add("ModifiedOn", value);
            return this;
        }

        public IAgentInventoryDirectDataRow ModifiedBy(System.Nullable<System.Guid> value)
        {
            this.Add("ModifiedBy", value);
            return this;
        }
    }

    /// <summary>
    /// This class represents a candidate key to a row in the table 'AgentInventory'.
    /// </summary>
    internal class AgentInventoryDirectDataCandidateRow : DirectDataCandidateRow, IAgentInventoryDirectDataCandidateRow
    {
        public AgentInventoryDirectDataCandidateRow(System.String airWaybillPrefix, System.String airWaybillHouse, System.String airWaybillMaster, System.String airWaybillSplitReference, System.Guid nominatedAgentID, System.Nullable<System.Guid> shedID, System.Nullable<System.Guid> receiptLocationID, DataContextBase dataContext) :
            base(dataContext) 
        {
            this.TableName = "[Ccsuk].[AgentInventory]";
            this.PrimaryKeyName = "AgentInventoryID";
            this.Add("airWaybillPrefix", airWaybillPrefix);
            this.Add("airWaybillHouse", airWaybillHouse);
            this.Add("airWaybillMaster", airWaybillMaster);
            this.Add("airWaybillSplitReference", airWaybillSplitReference);
            this.Add("nominatedAgentID", nominatedAgentID);
            this.Add("shedID", shedID);
            this.Add("receiptLocationID", receiptLocationID);
        }
    }

    /// <summary>
    /// This class is the implementation of the Class 'Arrival'
    /// and should be used for defining an instance of the Class 'Arrival'
    /// and interaction with it.
    /// </summary>
    internal class ArrivalDirectDataRow : DirectDataRow, IArrivalDirectDataRow
    {
        public ArrivalDirectDataRow(System.Guid primaryKey, DataContextBase dataContext) : 
            base(primaryKey, dataContext) 
        {
            this.PrimaryKeyName = "ArrivalID";
            this.TableName = "[Ncts].[Arrival]";
        }

        public IArrivalDirectDataRow ArrivalID(System.Guid value)
        {
            this.Add("ArrivalID", value);
            return this;
        }

        public IArrivalDirectDataRow NctsMovementID(System.Guid value)
        {
            this.Add("NctsMovementID", value);
            return this;
        }

        public IArrivalDirectDataRow NctsMovementID(INctsMovementDirectDataRow value)
        {
            return this.NctsMovementID(value.PrimaryKey);
        }

        public IArrivalDirectDataRow ArrivalStatusID(System.Guid value)
        {
            this.Add("ArrivalStatusID", value);
            return this;
        }

        public IArrivalDirectDataRow ArrivalStatusID(ArrivalStatusEnum value)
        {
            Guid primaryKey = PrimaryKeyAttribute.GetPrimaryKey(value);
            return ArrivalStatusID(primaryKey);
        }

        public IArrivalDirectDataRow PresentationCustomsOfficeID(System.Nullable<System.Guid> value)
        {
            this.Add("PresentationCustomsOfficeID", value);
            return this;
        }

        public IArrivalDirectDataRow DeclarantTradersIdentity(System.String value)
        {
            this.Add("DeclarantTradersIdentity", value);
            return this;
        }

        public IArrivalDirectDataRow CustomsSubPlace(System.String value)
        {
            this.Add("CustomsSubPlace", value);
            return this;
        }

        public IArrivalDirectDataRow ArrivalNotificationPlace(System.String value)
        {
            this.Add("ArrivalNotificationPlace", value);
            return this;
        }

        public IArrivalDirectDataRow AgreedLocationCode(System.String value)
        {
            this.Add("AgreedLocationCode", value);
            return this;
        }

        public IArrivalDirectDataRow AgreedLocationOfGoods(System.String value)
        {
            this.Add("AgreedLocationOfGoods", value);
            return this;
        }

        public IArrivalDirectDataRow AuthorisedLocationOfGoods(System.String value)
        {
            this.Add("AuthorisedLocationOfGoods", value);
            return this;
        }

        public IArrivalDirectDataRow NotificationDate(System.Nullable<System.DateTime> value)
        {
            this.Add("NotificationDate", value);
            return this;
        }

        public IArrivalDirectDataRow IsSimplifiedProcedure(System.Nullable<System.Boolean> value)
        {
            this.Add("IsSimplifiedProcedure", value);
            return this;
        }

        public IArrivalDirectDataRow IsDeleted(System.Boolean value)
        {
            this.Add("IsDeleted", value);
            return this;
        }

        public IArrivalDirectDataRow CreatedOn(System.DateTime value)
        {
            this.Add("CreatedOn", value);
            return this;
        }

        public IArrivalDirectDataRow CreatedBy(System.Guid value)
        {
            this.Add("CreatedBy", value);
            return this;
        }

        public IArrivalDirectDataRow ModifiedOn(System.Nullable<System.DateTime> value)
        {
            this.Add("ModifiedOn", value);
            return this;
        }

        public IArrivalDirectDataRow ModifiedBy(System.Nullable<System.Guid> value)
        {
            this.Add("ModifiedBy", value);
            return this;
        }

    }

    /// <summary>
    /// This class is the implementation of the Class 'Consolidation'
    /// and should be used for defining an instance of the Class 'Consolidation'
    /// and interaction with it.
    /// </summary>
    internal class ConsolidationDirectDataRow : DirectDataRow, IConsolidationDirectDataRow
    {
        public ConsolidationDirectDataRow(System.Guid primaryKey, DataContextBase dataContext) : 
            base(primaryKey, dataContext) 
        {
            this.PrimaryKeyName = "ConsolidationID";
            this.TableName = "[Consolidation].[Consolidation]";
        }

        public IConsolidationDirectDataRow ConsolidationID(System.Guid value)
        {
            this.Add("ConsolidationID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsolidationTypeID(System.Guid value)
        {
            this.Add("ConsolidationTypeID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsolidationCategoryID(System.Nullable<System.Guid> value)
        {
            this.Add("ConsolidationCategoryID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsolidationStateID(System.Guid value)
        {
            this.Add("ConsolidationStateID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsolidationStateID(ConsolidationStateEnum value)
        {
            Guid primaryKey = PrimaryKeyAttribute.GetPrimaryKey(value);
            return ConsolidationStateID(primaryKey);
        }

        public IConsolidationDirectDataRow AirCarrierID(System.Nullable<System.Guid> value)
        {
            this.Add("AirCarrierID", value);
            return this;
        }

        public IConsolidationDirectDataRow OceanCarrierID(System.Nullable<System.Guid> value)
        {
            this.Add("OceanCarrierID", value);
            return this;
        }

        public IConsolidationDirectDataRow OriginUnLocationID(System.Nullable<System.Guid> value)
        {
            this.Add("OriginUnLocationID", value);
            return this;
        }

        public IConsolidationDirectDataRow DestinationUnLocationID(System.Nullable<System.Guid> value)
        {
            this.Add("DestinationUnLocationID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsignorAccountID(System.Nullable<System.Guid> value)
        {
            this.Add("ConsignorAccountID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsignorAccountID(IAccountDirectDataRow value)
        {
            return ConsignorAccountID(new System.Nullable<System.Guid>(value.PrimaryKey));
        }

        public IConsolidationDirectDataRow ConsigneeAccountID(System.Nullable<System.Guid> value)
        {
            this.Add("ConsigneeAccountID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsigneeAccountID(IAccountDirectDataRow value)
        {
            return ConsigneeAccountID(new System.Nullable<System.Guid>(value.PrimaryKey));
        }

        public IConsolidationDirectDataRow DeliveryDestinationUnLocationID(System.Nullable<System.Guid> value)
        {
            this.Add("DeliveryDestinationUnLocationID", value);
            return this;
        }

        public IConsolidationDirectDataRow DeliveryTransportCountryID(System.Nullable<System.Guid> value)
        {
            this.Add("DeliveryTransportCountryID", value);
            return this;
        }

        public IConsolidationDirectDataRow DeliveryTransportModeID(System.Nullable<System.Guid> value)
        {
            this.Add("DeliveryTransportModeID", value);
            return this;
        }

        public IConsolidationDirectDataRow DeliveryDestinationShedID(System.Nullable<System.Guid> value)
        {
            this.Add("DeliveryDestinationShedID", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsolidationReference(System.String value)
        {
            this.Add("ConsolidationReference", value);
            return this;
        }

        public IConsolidationDirectDataRow InternalReference(System.String value)
        {
            this.Add("InternalReference", value);
            return this;
        }

        public IConsolidationDirectDataRow MasterDocument(System.String value)
        {
            this.Add("MasterDocument", value);
            return this;
        }

        public IConsolidationDirectDataRow HouseDocument(System.String value)
        {
            this.Add("HouseDocument", value);
            return this;
        }

        public IConsolidationDirectDataRow TransportIdentity(System.String value)
        {
            this.Add("TransportIdentity", value);
            return this;
        }

        public IConsolidationDirectDataRow DepartureDate(System.Nullable<System.DateTime> value)
        {
            this.Add("DepartureDate", value);
            return this;
        }

        public IConsolidationDirectDataRow MaximumGrossWeight(System.Nullable<System.Double> value)
        {
            this.Add("MaximumGrossWeight", value);
            return this;
        }

        public IConsolidationDirectDataRow Vessel(System.String value)
        {
            this.Add("Vessel", value);
            return this;
        }

        public IConsolidationDirectDataRow CloseOutDateTime(System.Nullable<System.DateTime> value)
        {
            this.Add("CloseOutDateTime", value);
            return this;
        }

        public IConsolidationDirectDataRow MasterUcr(System.String value)
        {
            this.Add("MasterUcr", value);
            return this;
        }

        public IConsolidationDirectDataRow ConsolidationStateDateTime(System.DateTime value)
        {
            this.Add("ConsolidationStateDateTime", value);
            return this;
        }

        public IConsolidationDirectDataRow Notes(System.String value)
        {
            this.Add("Notes", value);
            return this;
        }

        public IConsolidationDirectDataRow MasterUcrCloseDateTime(System.Nullable<System.DateTime> value)
        {
            this.Add("MasterUcrCloseDateTime", value);
            return this;
        }

        public IConsolidationDirectDataRow DeliveryDestinationDate(System.Nullable<System.DateTime> value)
        {
            this.Add("DeliveryDestinationDate", value);
            return this;
        }

        public IConsolidationDirectDataRow DeliveryTransportIdentity(System.String value)
        {
            this.Add("DeliveryTransportIdentity", value);
            return this;
        }

        public IConsolidationDirectDataRow HasCloseMucrBeenSent(System.Boolean value)
        {
            this.Add("HasCloseMucrBeenSent", value);
            return this;
        }

        public IConsolidationDirectDataRow CanCloseMucrBeSent(System.Boolean value)
        {
            this.Add("CanCloseMucrBeSent", value);
            return this;
        }

        public IConsolidationDirectDataRow IsDeleted(System.Boolean value)
        {
            this.Add("IsDeleted", value);
            return this;
        }

        public IConsolidationDirectDataRow ModifiedOn(System.Nullable<System.DateTime> value)
        {
            this.Add("ModifiedOn", value);
            return this;
        }

        public IConsolidationDirectDataRow ModifiedBy(System.Nullable<System.Guid> value)
        {
            this.Add("ModifiedBy", value);
            return this;
        }

        public IConsolidationDirectDataRow CreatedOn(System.DateTime value)
        {
            this.Add("CreatedOn", value);
            return this;
        }

        public IConsolidationDirectDataRow CreatedBy(System.Guid value)
        {
            this.Add("CreatedBy", value);
            return this;
        }

    }

    /// <summary>
    /// Implements the database context.
    /// </summary>
    public class DataContext : DataContextBase
    {
        public DataContext(System.String connectionString) : 
            base(connectionString) 
        {
        
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IAgentInventoryDirectDataRow AgentInventory(System.Guid primaryKey) 
        {
            return new AgentInventoryDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row available with the passed candidate key and
        /// supports making changes to this row which can be updated
        /// to the database using the method Commit
        /// </summary>
        public IAgentInventoryDirectDataCandidateRow AgentInventory(System.String airWaybillPrefix, System.String airWaybillHouse, System.String airWaybillMaster, System.String airWaybillSplitReference, System.Guid nominatedAgentID, System.Nullable<System.Guid> shedID, System.Nullable<System.Guid> receiptLocationID) 
        {
            return new AgentInventoryDirectDataCandidateRow(airWaybillPrefix, airWaybillHouse, airWaybillMaster, airWaybillSplitReference, nominatedAgentID, shedID, receiptLocationID, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IErtsInventoryDirectDataRow ErtsInventory(System.Guid primaryKey) 
        {
            return new ErtsInventoryDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row available with the passed candidate key and
        /// supports making changes to this row which can be updated
        /// to the database using the method Commit
        /// </summary>
        public IErtsInventoryDirectDataCandidateRow ErtsInventory(System.Nullable<System.Guid> badgeID, System.String airWaybillPrefix, System.String airWaybillMaster, System.String airWaybillHouse, System.String airWaybillSplitReference) 
        {
            return new ErtsInventoryDirectDataCandidateRow(badgeID, airWaybillPrefix, airWaybillMaster, airWaybillHouse, airWaybillSplitReference, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IErtsReleaseNoteDirectDataRow ErtsReleaseNote(System.Guid primaryKey) 
        {
            return new ErtsReleaseNoteDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public ITextMessageDirectDataRow TextMessage(System.Guid primaryKey) 
        {
            return new TextMessageDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IConsolidationDirectDataRow Consolidation(System.Guid primaryKey) 
        {
            return new ConsolidationDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IAccountDirectDataRow Account(System.Guid primaryKey) 
        {
            return new AccountDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IDeclarationDirectDataRow Declaration(System.Guid primaryKey) 
        {
            return new DeclarationDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IRemovalDirectDataRow Removal(System.Guid primaryKey) 
        {
            return new RemovalDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IRemovalReportDirectDataRow RemovalReport(System.Guid primaryKey) 
        {
            return new RemovalReportDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IDepHeaderDirectDataRow DepHeader(System.Guid primaryKey) 
        {
            return new DepHeaderDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IDepResponseDirectDataRow DepResponse(System.Guid primaryKey) 
        {
            return new DepResponseDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IJobHeaderDirectDataRow JobHeader(System.Guid primaryKey) 
        {
            return new JobHeaderDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row available with the passed candidate key and
        /// supports making changes to this row which can be updated
        /// to the database using the method Commit
        /// </summary>
        public IJobHeaderDirectDataCandidateRow JobHeader(System.String jobReference) 
        {
            return new JobHeaderDirectDataCandidateRow(jobReference, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IJobTaskStatusDirectDataRow JobTaskStatus(System.Guid primaryKey) 
        {
            return new JobTaskStatusDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IArrivalDirectDataRow Arrival(System.Guid primaryKey) 
        {
            return new ArrivalDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public INctsDeclarationDirectDataRow NctsDeclaration(System.Guid primaryKey) 
        {
            return new NctsDeclarationDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public INctsMovementDirectDataRow NctsMovement(System.Guid primaryKey) 
        {
            return new NctsMovementDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row available with the passed candidate key and
        /// supports making changes to this row which can be updated
        /// to the database using the method Commit
        /// </summary>
        public INctsMovementDirectDataCandidateRow NctsMovement(System.String localReference) 
        {
            return new NctsMovementDirectDataCandidateRow(localReference, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IShipmentDirectDataRow Shipment(System.Guid primaryKey) 
        {
            return new ShipmentDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IMessageLogDirectDataRow MessageLog(System.Guid primaryKey) 
        {
            return new MessageLogDirectDataRow(primaryKey, this);
        }

        /// <summary>
        /// Get the row with the passed primary key and supports
        /// making changes to this row which can be updated to the
        /// database using the method Commit.
        /// </summary>
        public IQuanebexCommunityHandlingCodeViewDirectDataRow CommunityHandlingCodeView(System.Guid primaryKey) 
        {
            return new QuanebexCommunityHandlingCodeDirectViewDataRow(primaryKey, this);
        }

    }

    /// <summary>
    /// This class is the implementation of the Class 'Declaration'
    /// and should be used for defining an instance of the Class 'Declaration'
    /// and interaction with it.
    /// </summary>
    internal class DeclarationDirectDataRow : DirectDataRow, IDeclarationDirectDataRow
    {
        public DeclarationDirectDataRow(System.Guid primaryKey, DataContextBase dataContext) : 
            base(primaryKey, dataContext) 
        {
            this.PrimaryKeyName = "DeclarationID";
            this.TableName = "[Declaration].[Declaration]";
        }

        public IDeclarationDirectDataRow DeclarationID(System.Guid value)
        {
            this.Add("DeclarationID", value);
            return this;
        }

        public IDeclarationDirectDataRow DeclarationTypeID(System.Nullable<System.Guid> value)
        {
            this.Add("DeclarationTypeID", value);
            return this;
        }

        public IDeclarationDirectDataRow DeclarationTypeID(DeclarationTypeEnum value)
        {
            Guid primaryKey = PrimaryKeyAttribute.GetPrimaryKey(value);
            return DeclarationTypeID(new System.Nullable<System.Guid>(primaryKey));
        }

        public IDeclarationDirectDataRow GatewayID(System.Nullable<System.Guid> value)
        {
            this.Add("GatewayID", value);
            return this;
        }

        public IDeclarationDirectDataRow DeclarationStatusID(System.Nullable<System.Guid> value)
        {
            this.Add("DeclarationStatusID", value);
            return this;
        }

        public IDeclarationDirectDataRow DeclarationStatusID(DeclarationStatusEnum value)
        {
            Guid primaryKey = PrimaryKeyAttribute.GetPrimaryKey(value);
            return DeclarationStatusID(new System.Nullable<System.Guid>(primaryKey));
        }

        public IDeclarationDirectDataRow PreClearanceDeclarationStatusID(System.Nullable<System.Guid> value)
        {
            this.Add("PreClearanceDeclarationStatusID", value);
            return this;
        }

        public IDeclarationDirectDataRow PreClearanceDeclarationStatusID(DeclarationStatusEnum value)
        {
            Guid primaryKey = PrimaryKeyAttribute.GetPrimaryKey(value);
            return PreClearanceDeclarationStatusID(new System.Nullable<System.Guid>(primaryKey));
        }

        public IDeclarationDirectDataRow DeclarationTime(System.Nullable<System.DateTime> value)
        {
            this.Add("DeclarationTime", value);
            return this;
        }

        public IDeclarationDirectDataRow StatusSummary(System.String value)
        {
            this.Add("StatusSummary", value);
            return this;
        }

        public IDeclarationDirectDataRow StatusModifiedTime(System.Nullable<System.DateTime> value)
        {
            this.Add("StatusModifiedTime", value);
            return this;
        }

        public IDeclarationDirectDataRow AcceptanceTime(System.Nullable<System.DateTime> value)
        {
            this.Add("AcceptanceTime", value);
            return this;
        }

        public IDeclarationDirectDataRow DeclarationStatusModifiedTime(System.Nullable<System.DateTime> value)
        {
            this.Add("DeclarationStatusModifiedTime", value);
            return this;
        }

        public IDeclarationDirectDataRow Locked(System.Boolean value)
        {
            this.Add("Locked", value);
            return this;
        }

        public IDeclarationDirectDataRow Finalised(System.Nullable<System.DateTime> value)
        {
            this.Add("Finalised", value);
            return this;
        }

        public IDeclarationDirectDataRow IsDeleted(System.Boolean value)
        {
            this.Add("IsDeleted", value);
            return this;
        }

        public IDeclarationDirectDataRow CreatedOn(System.DateTime value)
        {
            this.Add("CreatedOn", value);
            return this;
        }

        public IDeclarationDirectDataRow CreatedBy(System.Guid value)
        {
            this.Add("CreatedBy", value);
            return this;
        }

        public IDeclarationDirectDataRow ModifiedOn(System.Nullable<System.DateTime> value)
        {
            this.Add("ModifiedOn", value);
            return this;
        }

        public IDeclarationDirectDataRow ModifiedBy(System.Nullable<System.Guid> value)
        {
            this.Add("ModifiedBy", value);
            return this;
        }
    }
}
