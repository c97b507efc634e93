/*
 * Builds stored-procedure queries, and runs some of them through a PersistenceManager, for
 * port-code lookups, the next reference number and one declaration's details. Each query is a
 * StoredProcRdbQuery bound to a dynamic entity type. That type is built lazily from a DataTable
 * column list and kept in a static field, so all instances share it. String parameters go through
 * BuildQueryParameters, while the declaration lookup adds its Guid parameter itself. The port-code
 * methods only return the query for the caller to run, but GetNextReferenceNumber executes its
 * query and reads named columns back as strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	public class StoredProcedureLibrary {

		/// <summary>
		/// Static, so a type built by one instance is reused by every later instance; each stays
		/// null until its property getter first runs.
		/// </summary>
		private static Type m_DynamicReferenceNumberType;
		private static Type m_DynamicShipmentPortCodeType;
		private static Type m_DynamicDeclarationType;

		/// <summary>
		/// Column names of the port-code entity type, public so callers can read fields of the rows
		/// these queries return by the same names.
		/// </summary>
		public const string TsrShipmentPortCodeFieldName = "TsrCode";
		public const string TsrShipmentPortName = "Name";
		public const string TsrLocationIdName = "UnLocationID";


		/// <summary>
		/// Builds the type on first access and returns the cached one afterwards; the other two
		/// type properties below work the same way.
		/// </summary>
		protected Type DynamicReferenceNumberType {
			get {
				if(m_DynamicReferenceNumberType == null) {
					CreateDynamicReferenceNumberType();
				}

				return m_DynamicReferenceNumberType;
			}
		}

		protected Type DynamicShipmentPortCodeType {
			get {
				if (m_DynamicShipmentPortCodeType == null) {
					CreateDynamicShipmentPortCodeType();
				}

				return m_DynamicShipmentPortCodeType;
			}
		}

		protected Type DynamicDeclarationType {
			get {
				if(m_DynamicDeclarationType == null) {
					CreateDynamicDeclarationType();
				}

				return m_DynamicDeclarationType;
			}
		}

		/// <summary>
		/// The single string column here is the one GetNextReferenceNumber later reads back by
		/// name, so the two names must stay equal.
		/// </summary>
		private void CreateDynamicReferenceNumberType() {
			DataTable dynamicDataTable = new DataTable();
			dynamicDataTable.Columns.Add("NextReferenceNumber", typeof(string));
			m_DynamicReferenceNumberType = DynamicEntityTypeBuilder.CreateType("GetNextReferenceNumberDynamicEntity", "Default",
																			   dynamicDataTable);
		}

		/// <summary>
		/// Both port-code queries share this type, so both stored procedures are read into the same
		/// three columns: two strings and a Guid.
		/// </summary>
		private void CreateDynamicShipmentPortCodeType() {
			DataTable dynamicDataTable = new DataTable();
			dynamicDataTable.Columns.Add(TsrShipmentPortCodeFieldName, typeof(string));
			dynamicDataTable.Columns.Add(TsrShipmentPortName, typeof(string));
			dynamicDataTable.Columns.Add(TsrLocationIdName, typeof(Guid));
			m_DynamicShipmentPortCodeType = DynamicEntityTypeBuilder.CreateType("ShipmentPortCode", "Default", dynamicDataTable);
		}

		/// <summary>
		/// Describes the row shape that GetDynamicDeclaration reads the GetDeclarationDetails
		/// result into; dates, money amounts and flags are typed as DateTime, Decimal and bool
		/// rather than string.
		/// </summary>
		private void CreateDynamicDeclarationType() {
			DataTable dynamicDataTable = new DataTable();
			dynamicDataTable.Columns.Add("DeclarationID", typeof(Guid));
			dynamicDataTable.Columns.Add("DeclarationType", typeof(string));
			dynamicDataTable.Columns.Add("Badge", typeof(string));
			dynamicDataTable.Columns.Add("BadgeAirportCode", typeof(string));
			dynamicDataTable.Columns.Add("TraderReference", typeof(string));
			dynamicDataTable.Columns.Add("DeclarationUcr", typeof(string));
			dynamicDataTable.Columns.Add("DeclarationUcrPartNumber", typeof(string));
			dynamicDataTable.Columns.Add("MasterUcr", typeof(string));
			dynamicDataTable.Columns.Add("ConsignorEori", typeof(string));
			dynamicDataTable.Columns.Add("ConsignorName", typeof(string));
			dynamicDataTable.Columns.Add("ConsignorShortCode", typeof(string));
			dynamicDataTable.Columns.Add("ConsigneeEori", typeof(string));
			dynamicDataTable.Columns.Add("ConsigneeName", typeof(string));
			dynamicDataTable.Columns.Add("ConsigneeShortCode", typeof(string));
			dynamicDataTable.Columns.Add("DeclarantEori", typeof(string));
			dynamicDataTable.Columns.Add("DeclarantName", typeof(string));
			dynamicDataTable.Columns.Add("DeclarantShortCode", typeof(string));
			dynamicDataTable.Columns.Add("DocumentCode", typeof(string));
			dynamicDataTable.Columns.Add("DocumentReference", typeof(string));
			dynamicDataTable.Columns.Add("AiStatementCode", typeof(string));
			dynamicDataTable.Columns.Add("PreviousDocumentReference", typeof(string));
			dynamicDataTable.Columns.Add("CommodityCode", typeof(string));
			dynamicDataTable.Columns.Add("CustomsProcedureCode", typeof(string));
			dynamicDataTable.Columns.Add("AcceptanceDate", typeof(DateTime)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("EntryEpu", typeof(string));
			dynamicDataTable.Columns.Add("EntryNumber", typeof(string));
			dynamicDataTable.Columns.Add("DateOfEntry", typeof(DateTime)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("MovementReferenceNumber", typeof(string));
			dynamicDataTable.Columns.Add("Route", typeof(string));
			dynamicDataTable.Columns.Add("FirstDefermentNumber", typeof(string));
			dynamicDataTable.Columns.Add("SecondDefermentNumber", typeof(string));
			dynamicDataTable.Columns.Add("HeaderConsigneeEori", typeof(string));
			dynamicDataTable.Columns.Add("HeaderConsigneeName", typeof(string));
			dynamicDataTable.Columns.Add("HeaderConsigneeShortCode", typeof(string));
			dynamicDataTable.Columns.Add("HeaderConsignorEori", typeof(string));
			dynamicDataTable.Columns.Add("HeaderConsignorName", typeof(string));
			dynamicDataTable.Columns.Add("HeaderConsignorShortCode", typeof(string));
			dynamicDataTable.Columns.Add("StatusOfExportEntry", typeof(string));
			dynamicDataTable.Columns.Add("JobReference", typeof(string));
			dynamicDataTable.Columns.Add("CustomsDutyPayable", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("VatPayable", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("RevenuePayable", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("ImmediateRevenue", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("DeferredRevenue", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("DeclarationStatus", typeof(string));
			dynamicDataTable.Columns.Add("DeclarationStatusModifiedTime", typeof(DateTime)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("IcsCode", typeof(string));
			dynamicDataTable.Columns.Add("IcsDescription", typeof(string));
			dynamicDataTable.Columns.Add("EntryStatus", typeof(string));
			dynamicDataTable.Columns.Add("DutyPaid", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("VatPaid", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("OtherRevenuePaid", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("RevenuePaid", typeof(Decimal)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("IsImport", typeof(bool)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("IsExport", typeof(bool)).AllowDBNull = true;
			dynamicDataTable.Columns.Add("IsDeleted", typeof(bool));
			dynamicDataTable.Columns.Add("ModifiedOn", typeof(DateTime));
			dynamicDataTable.Columns.Add("TaxPointDate", typeof(DateTime)).AllowDBNull = true;
			// The type name given here differs from the type names of the other two builders.
			m_DynamicDeclarationType = DynamicEntityTypeBuilder.CreateType("DynamicDeclaration", "Default", dynamicDataTable);
		}

		/// <summary>
		/// Only the first 7 characters of code are passed to the procedure, e.g. "ABCDEFGHIJ"
		/// becomes "ABCDEFG"; shorter codes pass unchanged, and an empty string is passed as is.
		/// </summary>
		public IEntityQuery GetListOfShipmentports(string code) {
			string codeValue = code.Length > 7 ? code.Substring(0, 7) : code;
			// The query is only built here; the caller runs it and gets port-code entities of the
			// shared dynamic type.
			var query = new StoredProcRdbQuery("System", "GetListOfPortCodes", DynamicShipmentPortCodeType);
			var parameterNameAndValue = new KeyValuePair<string, string>("Code", codeValue);
			BuildQueryParameters(parameterNameAndValue, query);

			return query;
		}

		public IEntityQuery GetListOfPortOfShipmentCodesByCodeForTranshipment(string code) {
			// Keeps at most 3 characters, e.g. "ABCDE" is sent as "ABC"; the parameter is named
			// "Code" as in the other port lookup.
			string searchString = code.Length > 3 ? code.Substring(0, 3) : code;
			var query = new StoredProcRdbQuery("System", "GetListOfPortOfShipmentCodesByCodeForTranshipment", DynamicShipmentPortCodeType);
			var parameterNameAndValue = new KeyValuePair<string, string>("Code", searchString);
			BuildQueryParameters(parameterNameAndValue, query);

			return query;
		}


		/// <summary>
		/// Maps the enum to a one-letter code, runs the procedure and returns the
		/// NextReferenceNumber column of the result as text.
		/// </summary>
		public string GetNextReferenceNumber(PersistenceManager persistenceManager, ReferenceNumberType referenceType) {
			string referenceTypeParameter = GetReferenceTypeParameter(referenceType);
			// This parameter name carries the "@" prefix, unlike the "Code" parameter used by the
			// port lookups.
			var parameterNameAndValue = new Dictionary<string, string> { { "@Reference", referenceTypeParameter } };
			string nextReferenceNumber = GetStringValues("System", "GetNextReferenceNumber", DynamicReferenceNumberType, persistenceManager,
														 parameterNameAndValue, new[] { "NextReferenceNumber" })[0];
			// A DBNull column becomes an empty string through ToString, so a missing value, like a
			// blank or whitespace-only one, throws here; a value that passes is returned
			// untrimmed.
			if(string.IsNullOrEmpty(nextReferenceNumber.Trim())) {
				throw new InvalidOperationException(string.Format(BusinessObjectStringResources.StoredProcedureXFailedToReturnDataErrorMessage, "GetNextReferenceNumber"));
			}

			return nextReferenceNumber;
		}

		/// <summary>
		/// The Guid parameter is built directly because BuildQueryParameters always types its
		/// parameter as DbType.String.
		/// </summary>
		public DynamicDeclarationFacade GetDynamicDeclaration(PersistenceManager manager, Guid declarationId) {
			var query = new StoredProcRdbQuery("Declaration","GetDeclarationDetails",DynamicDeclarationType);
			RdbParameter declarationIdParameter = new RdbParameter("@DeclarationID", DbType.Guid) { Value = declarationId };

			query.Parameters.Add(declarationIdParameter);

			// The entity returned by the query is wrapped by DynamicDeclarationFacade.Create
			// before it is handed back.
			return DynamicDeclarationFacade.Create(manager.GetEntity(query));
		}

		/// <summary>
		/// Receipt gives "R", Delivery "D", ReleaseNote "N", Shipment "S", Consolidation "C"; any
		/// other value throws ArgumentOutOfRangeException before a query is built.
		/// </summary>
		private string GetReferenceTypeParameter(ReferenceNumberType referenceType) {
			string referenceTypeParameter;
			switch(referenceType) {
				case ReferenceNumberType.Receipt:
					referenceTypeParameter = "R";
					break;
				case ReferenceNumberType.Delivery:
					referenceTypeParameter = "D";
					break;
				case ReferenceNumberType.ReleaseNote:
					referenceTypeParameter = "N";
					break;
				case ReferenceNumberType.Shipment:
					referenceTypeParameter = "S";
					break;
				case ReferenceNumberType.Consolidation:
					referenceTypeParameter = "C";
					break;
				default:
					throw new ArgumentOutOfRangeException("referenceType");
			}
			return referenceTypeParameter;
		}

		/// <summary>
		/// Adds every dictionary entry as a string parameter, then executes and returns one string
		/// per name in returnValueNames, in the same order.
		/// </summary>
		private string[] GetStringValues(string schema, string procedureName, Type queryType, PersistenceManager manager,
										 Dictionary<string, string> parameterNamesAndValues, string[] returnValueNames) {
			var query = new StoredProcRdbQuery(schema, procedureName, queryType);

			foreach(KeyValuePair<string, string> parameterNumberAndvale in parameterNamesAndValues) {
				BuildQueryParameters(parameterNumberAndvale, query);
			}

			return ExecuteStoredProcedure(query, manager, returnValueNames);
		}

		/// <summary>
		/// Every parameter made here is typed DbType.String and carries the pair's key as its name.
		/// </summary>
		private void BuildQueryParameters(KeyValuePair<string, string> parameterNameAndValue, StoredProcRdbQuery query) {
			RdbParameter parameterStockRef;
			parameterStockRef = new RdbParameter(parameterNameAndValue.Key, DbType.String) { Value = parameterNameAndValue.Value };
			query.Parameters.Add(parameterStockRef);
		}

		/// <summary>
		/// Runs the query for a single entity and copies the named fields out as strings; an empty
		/// name array yields an empty result array.
		/// </summary>
		private string[] ExecuteStoredProcedure(IEntityQuery storedProcedureRdbQuery, PersistenceManager manager, string[] returnValueNames) {
			var result = manager.GetEntity(storedProcedureRdbQuery);

			var resultString = new string[returnValueNames.Length];

			for (int i = 0; i < returnValueNames.Length; i++) {
				// Each field is converted with ToString, so a DBNull value comes back as an empty
				// string rather than null.
				resultString[i] = result[returnValueNames[i]].ToString();
			}
			return resultString;
		}
	}
}
