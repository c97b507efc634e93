/*
 * Wraps one persistence Entity that holds a customs declaration row and exposes its columns as
 * read-only typed properties, each keyed by a fixed column name. Text columns are read by indexing
 * the entity and calling ToString. Date, decimal, integer and boolean columns go through four
 * private helpers that test the boxed value's exact type and return null, or false for booleans,
 * when it does not match. No value is stored in the facade, so every property read indexes the
 * entity again. Callers obtain instances through Create, which returns null for a null or
 * null-entity input, so its result has to be checked before use.
 */
using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    public class DynamicDeclarationFacade
    {
        /// <summary>
        /// Set once by the constructor and never replaced. Every getter and helper reads from this
        /// entity by column name, so the facade is only as current as the entity it wraps.
        /// </summary>
        private readonly Entity m_DynamicDeclaration;
       
        public Guid DeclarationId
        {
            // An unboxing cast, so it throws NullReferenceException when the indexer returns null
            // and InvalidCastException for any value that is not a boxed Guid. No fallback is
            // applied, unlike the typed helpers further down.
            get { return (Guid)m_DynamicDeclaration["DeclarationId"]; }
        }
        public string DeclarationType
        {
            // The text getters follow this pattern. ToString is called directly on the indexer
            // result, so a null from the indexer throws NullReferenceException instead of yielding
            // null. A non-string value comes back as its own ToString text.
            get { return m_DynamicDeclaration["DeclarationType"].ToString(); }
        }
        public string Badge
        {
            get { return m_DynamicDeclaration["Badge"].ToString(); }
        }
        public string BadgeAirportCode
        {
            get { return m_DynamicDeclaration["BadgeAirportCode"].ToString(); }
        }
        public string TraderReference
        {
            get { return m_DynamicDeclaration["TraderReference"].ToString(); }
        }
        public string DeclarationUcr
        {
            get { return m_DynamicDeclaration["DeclarationUcr"].ToString(); }
        }
        public string DeclarationUcrPartNumber
        {
            get { return m_DynamicDeclaration["DeclarationUcrPartNumber"].ToString(); }
        }
        public string MasterUcr
        {
            get { return m_DynamicDeclaration["MasterUcr"].ToString(); }
        }
        public string ConsignorEori
        {
            get { return m_DynamicDeclaration["ConsignorEori"].ToString(); }
        }
        public string ConsignorName
        {
            get { return m_DynamicDeclaration["ConsignorName"].ToString(); }
        }
        public string ConsignorShortCode
        {
            get { return m_DynamicDeclaration["ConsignorShortCode"].ToString(); }
        }
        public string ConsigneeEori
        {
            get { return m_DynamicDeclaration["ConsigneeEori"].ToString(); }
        }
        public string ConsigneeName
        {
            get { return m_DynamicDeclaration["ConsigneeName"].ToString(); }
        }
        public string ConsigneeShortCode
        {
            get { return m_DynamicDeclaration["ConsigneeShortCode"].ToString(); }
        }
        public string DeclarantEori
        {
            get { return m_DynamicDeclaration["DeclarantEori"].ToString(); }
        }
        public string DeclarantName
        {
            get { return m_DynamicDeclaration["DeclarantName"].ToString(); }
        }
        public string DeclarantShortCode
        {
            get { return m_DynamicDeclaration["DeclarantShortCode"].ToString(); }
        }
        public string DocumentCode
        {
            get { return m_DynamicDeclaration["DocumentCode"].ToString(); }
        }
        public string DocumentReference
        {
            get { return m_DynamicDeclaration["DocumentReference"].ToString(); }
        }
        public string AiStatementCode
        {
            get { return m_DynamicDeclaration["AiStatementCode"].ToString(); }
        }
        public string PreviousDocumentReference
        {
            get { return m_DynamicDeclaration["PreviousDocumentReference"].ToString(); }
        }
        public string CommodityCode
        {
            get { return m_DynamicDeclaration["CommodityCode"].ToString(); }
        }
        public string CustomsProcedureCode
        {
            get { return m_DynamicDeclaration["CustomsProcedureCode"].ToString(); }
        }
        public DateTime? AcceptanceDate
        {
            // Goes through GetDateValue, so the result is null unless the stored object is a boxed
            // DateTime. A date held as text, for example, is not parsed and gives null.
            get { return GetDateValue("AcceptanceDate"); }
        }
        public string EntryEpu
        {
            get { return m_DynamicDeclaration["EntryEpu"].ToString(); }
        }
        public string EntryNumber
        {
            get { return m_DynamicDeclaration["EntryNumber"].ToString(); }
        }
        public DateTime? DateOfEntry
        {
            get { return GetDateValue("DateOfEntry"); }
        }
        public string MovementReferenceNumber
        {
            get { return m_DynamicDeclaration["MovementReferenceNumber"].ToString(); }
        }
        public string Route
        {
            get { return m_DynamicDeclaration["Route"].ToString(); }
        }
        public string FirstDefermentNumber
        {
            get { return m_DynamicDeclaration["FirstDefermentNumber"].ToString(); }
        }
        public string SecondDefermentNumber
        {
            get { return m_DynamicDeclaration["SecondDefermentNumber"].ToString(); }
        }
        public string HeaderConsigneeEori
        {
            get { return m_DynamicDeclaration["HeaderConsigneeEori"].ToString(); }
        }
        public string HeaderConsigneeName
        {
            get { return m_DynamicDeclaration["HeaderConsigneeName"].ToString(); }
        }
        public string HeaderConsigneeShortCode
        {
            get { return m_DynamicDeclaration["HeaderConsigneeShortCode"].ToString(); }
        }
        public string HeaderConsignorEori
        {
            get { return m_DynamicDeclaration["HeaderConsignorEori"].ToString(); }
        }
        public string HeaderConsignorName
        {
            get { return m_DynamicDeclaration["HeaderConsignorName"].ToString(); }
        }
        public string HeaderConsignorShortCode
        {
            get { return m_DynamicDeclaration["HeaderConsignorShortCode"].ToString(); }
        }
        public string StatusOfExportEntry
        {
            get { return m_DynamicDeclaration["StatusOfExportEntry"].ToString(); }
        }
        public string JobReference
        {
            get { return m_DynamicDeclaration["JobReference"].ToString(); }
        }
        public decimal? CustomsDutyPayable
        {
            // The monetary properties use GetDecimalValue, which accepts only a boxed decimal. A
            // value stored as a boxed int 5 or a boxed double 5.0 fails the type test and reads as
            // null, not 5.
            get { return GetDecimalValue("CustomsDutyPayable"); }
        }
        public decimal? VatPayable
        {
            get { return GetDecimalValue("VatPayable"); }
        }
        public decimal? RevenuePayable
        {
            get { return GetDecimalValue("RevenuePayable"); }
        }
        public decimal? ImmediateRevenue
        {
            get { return GetDecimalValue("ImmediateRevenue"); }
        }
        public decimal? DeferredRevenue
        {
            get { return GetDecimalValue("DeferredRevenue"); }
        }
        public string DeclarationStatus
        {
            get { return m_DynamicDeclaration["DeclarationStatus"].ToString(); }
        }
        public DateTime? DeclarationStatusModifiedTime
        {
            get { return GetDateValue("DeclarationStatusModifiedTime"); }
        }
        public string IcsCode
        {
            get { return m_DynamicDeclaration["IcsCode"].ToString(); }
        }
        public string IcsDescription
        {
            get { return m_DynamicDeclaration["IcsDescription"].ToString(); }
        }
        public string EntryStatus
        {
            get { return m_DynamicDeclaration["EntryStatus"].ToString(); }
        }
        public bool IsDeleted
        {
            // Declared as a plain bool, which matches GetBooleanValue's return type. A missing or
            // non-bool column reads as false.
            get { return GetBooleanValue("IsDeleted"); }
        }
        public bool? IsImport
        {
            // Typed bool?, but the value comes from GetBooleanValue, which never returns null. So
            // a missing or non-bool column reads as false, not null, and the same holds for
            // IsExport and IsOffline.
            get { return GetBooleanValue("IsImport"); }
        }
        public bool? IsExport
        {
            get { return GetBooleanValue("IsExport"); }
        }
        public DateTime? ModifiedOn
        {
            get { return GetDateValue("ModifiedOn"); }
        }
        public decimal? DutyPaid
        {
            get { return GetDecimalValue("DutyPaid"); }
        }
        public decimal? VatPaid
        {
            get { return GetDecimalValue("VatPaid"); }
        }
        public decimal? OtherRevenuePaid
        {
            get { return GetDecimalValue("OtherRevenuePaid"); }
        }
        public decimal? RevenuePaid
        {
            get { return GetDecimalValue("RevenuePaid"); }
        }
        public bool? IsOffline
        {
            get { return GetBooleanValue("IsOffline"); }
        }
        public string WarehouseID
        {
            get { return m_DynamicDeclaration["WarehouseID"].ToString(); }
        }
        public int? Representation
        {
            // Uses GetIntegerValue, which matches only a boxed int. A column stored as a boxed
            // long or short reads as null even when the number would fit in an int.
            get { return GetIntegerValue("Representation"); }
        }

        public string AirportOfLoadingCode
        {
            get { return m_DynamicDeclaration["AirportOfLoadingCode"].ToString(); }
        }

        public DateTime? CreatedOn
        {
            get { return GetDateValue("CreatedOn"); }
        }
        
        public string CreatedBy
        {
            get { return m_DynamicDeclaration["CreatedBy"].ToString(); }
        }
        
        public string ModifiedBy
        {
            get { return m_DynamicDeclaration["ModifiedBy"].ToString(); }
        }
        
        public string ContainerNo
        {
            get { return m_DynamicDeclaration["ContainerNo"].ToString(); }
        }
        
        public string PreferenceCode
        {
	
	        get { return m_DynamicDeclaration["PreferenceCode"].ToString(); }
        }
        
        public string ItemDescription
        {
	
	        get { return m_DynamicDeclaration["ItemDescription"].ToString(); }
        }
        
        public string CountryOfOriginCode
        {
	
	        get { return m_DynamicDeclaration["CountryOfOriginCode"].ToString(); }
        }
        
        public string DispatchCountryCode
        {
	
	        get { return m_DynamicDeclaration["DispatchCountryCode"].ToString(); }
        }
        
        public string DestinationCountryCode
        {
	
	        get { return m_DynamicDeclaration["DestinationCountryCode"].ToString(); }
        }
        
        public string DocumentStatus
        {
	
	        get { return m_DynamicDeclaration["DocumentStatus"].ToString(); }
        }

        public string GoodsLocation
        {
	
	        get { return m_DynamicDeclaration["GoodsLocation"].ToString(); }
        }

        public string Master
        {

            get { return m_DynamicDeclaration["Master"].ToString(); }
        }

        public string House
        {
            get { return m_DynamicDeclaration["House"].ToString(); }
        }

        public string Split
        {
            get { return m_DynamicDeclaration["Split"].ToString(); }
        }

        public DateTime? TaxPointDate
        {
            get { return GetDateValue("TaxPointDate"); }
        }

        /// <summary>
        /// Stores the entity without any null check. Code outside this assembly must go through
        /// Create, which is the only place that filters null and null entities.
        /// </summary>
        internal DynamicDeclarationFacade(Entity dynamicDeclaration)
        {
            m_DynamicDeclaration = dynamicDeclaration;
        }

        public static DynamicDeclarationFacade Create(Entity dynamicDeclaration)
        {
            // The || short-circuits, so IsNullEntity is only read when the reference is non-null.
            // Swapping the two tests would throw NullReferenceException on a null argument.
            if (dynamicDeclaration == null || dynamicDeclaration.IsNullEntity)
            {
                // Callers get null rather than a facade over an empty entity. Every getter would
                // index the entity, and most would call ToString on its values, so returning null
                // here moves the emptiness check to the caller.
                return null;
            }
            // The facade holds the caller's entity reference, so the caller keeps ownership of the
            // entity's lifetime.
            return new DynamicDeclarationFacade(dynamicDeclaration);
        }

        /// <summary>
        /// Returns false for both a null value and a value of any other type. Callers therefore
        /// cannot tell an absent flag from one that is stored as false.
        /// </summary>
        private bool GetBooleanValue(string columnName)
        {
            var result = m_DynamicDeclaration[columnName];
            // The test parses as (result is bool) == false. A value of any other type, such as a
            // boxed int 1, takes this branch and gives false rather than being converted.
            if (result == null || result is bool == false)
            {
                return false;
            }
            return (bool)result;
        }

        /// <summary>
        /// Same shape as the other helpers: a null or non-DateTime value gives null, and a boxed
        /// DateTime is unboxed unchanged, including its Kind.
        /// </summary>
        private DateTime? GetDateValue(string columnName)
        {
            var result = m_DynamicDeclaration[columnName];
            if (result == null || result is DateTime == false)
            {
                return null;
            }
            return (DateTime)result;
        }

        /// <summary>
        /// Matches only a boxed decimal. Conversions between numeric types are not attempted, so
        /// the column's stored type decides whether a number is seen at all.
        /// </summary>
        private decimal? GetDecimalValue(string columnName)
        {
            var result = m_DynamicDeclaration[columnName];
            if (result == null || result is decimal == false)
            {
                return null;
            }
            // Reached only after the type test has passed, so this unboxing cast cannot throw.
            return (decimal)result;
        }

        /// <summary>
        /// Uses an exact type test like the others. A boxed long 7 gives null rather than 7, and a
        /// boxed int 7 gives 7.
        /// </summary>
        private int? GetIntegerValue(string columnName)
        {
            var result = m_DynamicDeclaration[columnName];
            if (result == null || result is int == false)
            {
                return null;
            }
            return (int)result;
        }
    }
}
