/*
 * Defines a typed DataTable whose rows are NctsDeclarationHeader objects and which is bound to the
 * NctsDeclarationHeader table under the Ncts owner. Each of the 49 column properties asks the base
 * class for its column by name on first use and keeps the result in a private field, so later
 * reads cost only a null check. CreateTableMappingInfo supplies the owner and table names, names
 * RowVersion as the concurrency column and maps every column to a source column of the same name.
 * InitColumnProperties runs the base setup first and then sets each column's caption to its name.
 * The name strings in the properties, the mapping list and the caption list must stay in step,
 * because each part finds columns only through those strings.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
    using System.Runtime.Serialization;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	
	
	///<summary>
	///Represents a strongly named DataTable class.
	///</summary>
	[Serializable()]
	[BindingBrowsableAttribute(false)]
	public class NctsDeclarationHeaderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		
		/// <summary>
		/// Each mColumn field below is a lazy cache for the matching public Column property. It
		/// starts as null and is filled on that property's first read. None of them is set in a
		/// constructor, so a freshly built or deserialized instance has them all null until they
		/// are read.
		/// </summary>
		private DataColumn mNctsDeclarationHeaderIDColumn;

		private DataColumn mBorderTransportCountryIDColumn;

		private DataColumn mBorderTransportModeIDColumn;

		private DataColumn mControlResultCodeIDColumn;

		private DataColumn mCrossingBorderTransportModeIDColumn;

		private DataColumn mDepartureCustomsOfficeIDColumn;

		private DataColumn mDepartureTransportCountryIDColumn;

		private DataColumn mDestinationCountryIDColumn;

		private DataColumn mDestinationCustomsOfficeIDColumn;

		private DataColumn mDispatchCountryIDColumn;

		private DataColumn mGatewayIDColumn;

		private DataColumn mInlandTransportModeIDColumn;

		private DataColumn mMethodOfPaymentIDColumn;

		private DataColumn mNctsDeclarationIDColumn;

		private DataColumn mProcedureTypeIDColumn;

		private DataColumn mSpecificCircumstanceIndicatorIDColumn;

		private DataColumn mAcceptanceDateColumn;

		private DataColumn mAccompanyingDocumentLanguageColumn;

		private DataColumn mAgreedLocationOfGoodsCodeColumn;

		private DataColumn mAgreedLocationOfGoodsColumn;

		private DataColumn mAuthorisationIdentityColumn;

		private DataColumn mAuthorisedConsigneeEoriColumn;

		private DataColumn mAuthorisedLocationOfGoodsCodeColumn;

		private DataColumn mBorderTransportIdentityColumn;

		private DataColumn mCommercialReferenceNumberColumn;

		private DataColumn mControlDateColumn;

		private DataColumn mControlDateLimitColumn;

		private DataColumn mControlledByColumn;

		private DataColumn mConveyanceReferenceColumn;

		private DataColumn mCustomsSubPlaceColumn;

		private DataColumn mDeclarationDateColumn;

		private DataColumn mDeclarationPlaceColumn;

		private DataColumn mDepartureDialogLanguageColumn;

		private DataColumn mDepartureTransportIdentityColumn;

		private DataColumn mHolderIdentityColumn;

		private DataColumn mIsBindingItineraryColumn;

		private DataColumn mIsContainerisedColumn;

		private DataColumn mIssuingDateColumn;

		private DataColumn mNumberOfItemsColumn;

		private DataColumn mTotalNumberOfPackagesColumn;

		private DataColumn mPlaceOfLoadingCodeColumn;

		private DataColumn mPlaceOfUnloadingCodeColumn;

		private DataColumn mRepresentativeCapacityColumn;

		private DataColumn mRepresentativeNameColumn;

		private DataColumn mSecurityIndicatorColumn;

		private DataColumn mTotalGrossMassColumn;

		private DataColumn mCancellationReasonColumn;

		/// <summary>
		/// Cache for the column that CreateTableMappingInfo names as the concurrency column,
		/// through the same "RowVersion" string.
		/// </summary>
		private DataColumn mRowVersionColumn;

		/// <summary>
		/// Last of the 49 cache fields. Its order, like that of the others, matches the property,
		/// mapping and caption lists below, which makes it easier to check that the four lists line
		/// up.
		/// </summary>
		private DataColumn mAssociatedProfileDescriptionColumn;
		
        /// <summary>
        /// Creates an empty table with no cached columns. The columns are located and cached only
        /// when a Column property is first read, for example by InitColumnProperties.
        /// </summary>
        public NctsDeclarationHeaderDataTable() {
		}

        /// <summary>
        /// Deserialization constructor required by the ISerializable pattern that DataTable
        /// follows. All restoring is done by the base class; the cache fields stay null and are
        /// refilled lazily after the table is rebuilt.
        /// </summary>
        protected NctsDeclarationHeaderDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }
		
        /// <summary>
        /// DataTable calls this whenever it builds a row, for example from NewRow, so every row in
        /// this table is an NctsDeclarationHeader. It must stay consistent with GetRowType below.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsDeclarationHeader(pRowBuilder);
		}
		
        /// <summary>
        /// Reports the row class to DataTable, which uses it where it needs the row type rather
        /// than an instance. It must name the same type that NewRowFromBuilder constructs, or typed
        /// row handling would disagree with the rows actually created.
        /// </summary>
        protected override Type GetRowType() {
			return typeof(NctsDeclarationHeader);
		}
		
		/// <summary>
		/// Returns the constant "default" for every instance, whatever rows the table holds, so the
		/// key never changes at run time.
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}
		
		/// <summary>
		/// Every Column property uses the same pattern. On the first read the field is null, so the
		/// getter calls base.GetColumn with the column name and true, stores the result and returns
		/// it. Every later read returns the stored field without another lookup. For example, the
		/// first read of GatewayIDColumn calls GetColumn("GatewayID", true) once; the second read
		/// only checks the field and returns it.
		/// </summary>
		public DataColumn NctsDeclarationHeaderIDColumn {
			get {
				if ((this.mNctsDeclarationHeaderIDColumn != null)) {
					return this.mNctsDeclarationHeaderIDColumn;
				}
				// The string passed here must be spelled exactly as in the mapping entry and
				// caption for this column. If GetColumn returns null, nothing is cached, and the
				// lookup is repeated on the next read.
				this.mNctsDeclarationHeaderIDColumn = base.GetColumn("NctsDeclarationHeaderID", true);
				return this.mNctsDeclarationHeaderIDColumn;
			}
		}
		
		public DataColumn BorderTransportCountryIDColumn {
			get {
				if ((this.mBorderTransportCountryIDColumn != null)) {
					return this.mBorderTransportCountryIDColumn;
				}
				this.mBorderTransportCountryIDColumn = base.GetColumn("BorderTransportCountryID", true);
				return this.mBorderTransportCountryIDColumn;
			}
		}
		
		public DataColumn BorderTransportModeIDColumn {
			get {
				if ((this.mBorderTransportModeIDColumn != null)) {
					return this.mBorderTransportModeIDColumn;
				}
				this.mBorderTransportModeIDColumn = base.GetColumn("BorderTransportModeID", true);
				return this.mBorderTransportModeIDColumn;
			}
		}
		
		public DataColumn ControlResultCodeIDColumn {
			get {
				if ((this.mControlResultCodeIDColumn != null)) {
					return this.mControlResultCodeIDColumn;
				}
				this.mControlResultCodeIDColumn = base.GetColumn("ControlResultCodeID", true);
				return this.mControlResultCodeIDColumn;
			}
		}
		
		public DataColumn CrossingBorderTransportModeIDColumn {
			get {
				if ((this.mCrossingBorderTransportModeIDColumn != null)) {
					return this.mCrossingBorderTransportModeIDColumn;
				}
				this.mCrossingBorderTransportModeIDColumn = base.GetColumn("CrossingBorderTransportModeID", true);
				return this.mCrossingBorderTransportModeIDColumn;
			}
		}
		
		public DataColumn DepartureCustomsOfficeIDColumn {
			get {
				if ((this.mDepartureCustomsOfficeIDColumn != null)) {
					return this.mDepartureCustomsOfficeIDColumn;
				}
				this.mDepartureCustomsOfficeIDColumn = base.GetColumn("DepartureCustomsOfficeID", true);
				return this.mDepartureCustomsOfficeIDColumn;
			}
		}
		
		public DataColumn DepartureTransportCountryIDColumn {
			get {
				if ((this.mDepartureTransportCountryIDColumn != null)) {
					return this.mDepartureTransportCountryIDColumn;
				}
				this.mDepartureTransportCountryIDColumn = base.GetColumn("DepartureTransportCountryID", true);
				return this.mDepartureTransportCountryIDColumn;
			}
		}
		
		public DataColumn DestinationCountryIDColumn {
			get {
				if ((this.mDestinationCountryIDColumn != null)) {
					return this.mDestinationCountryIDColumn;
				}
				this.mDestinationCountryIDColumn = base.GetColumn("DestinationCountryID", true);
				return this.mDestinationCountryIDColumn;
			}
		}
		
		public DataColumn DestinationCustomsOfficeIDColumn {
			get {
				if ((this.mDestinationCustomsOfficeIDColumn != null)) {
					return this.mDestinationCustomsOfficeIDColumn;
				}
				this.mDestinationCustomsOfficeIDColumn = base.GetColumn("DestinationCustomsOfficeID", true);
				return this.mDestinationCustomsOfficeIDColumn;
			}
		}
		
		public DataColumn DispatchCountryIDColumn {
			get {
				if ((this.mDispatchCountryIDColumn != null)) {
					return this.mDispatchCountryIDColumn;
				}
				this.mDispatchCountryIDColumn = base.GetColumn("DispatchCountryID", true);
				return this.mDispatchCountryIDColumn;
			}
		}
		
		public DataColumn GatewayIDColumn {
			get {
				if ((this.mGatewayIDColumn != null)) {
					return this.mGatewayIDColumn;
				}
				this.mGatewayIDColumn = base.GetColumn("GatewayID", true);
				return this.mGatewayIDColumn;
			}
		}
		
		public DataColumn InlandTransportModeIDColumn {
			get {
				if ((this.mInlandTransportModeIDColumn != null)) {
					return this.mInlandTransportModeIDColumn;
				}
				this.mInlandTransportModeIDColumn = base.GetColumn("InlandTransportModeID", true);
				return this.mInlandTransportModeIDColumn;
			}
		}
		
		public DataColumn MethodOfPaymentIDColumn {
			get {
				if ((this.mMethodOfPaymentIDColumn != null)) {
					return this.mMethodOfPaymentIDColumn;
				}
				this.mMethodOfPaymentIDColumn = base.GetColumn("MethodOfPaymentID", true);
				return this.mMethodOfPaymentIDColumn;
			}
		}
		
		/// <summary>
		/// Same caching pattern as above, using the "NctsDeclarationID" name that also appears in
		/// the mapping list and in InitColumnProperties.
		/// </summary>
		public DataColumn NctsDeclarationIDColumn {
			get {
				if ((this.mNctsDeclarationIDColumn != null)) {
					return this.mNctsDeclarationIDColumn;
				}
				this.mNctsDeclarationIDColumn = base.GetColumn("NctsDeclarationID", true);
				return this.mNctsDeclarationIDColumn;
			}
		}
		
		public DataColumn ProcedureTypeIDColumn {
			get {
				if ((this.mProcedureTypeIDColumn != null)) {
					return this.mProcedureTypeIDColumn;
				}
				this.mProcedureTypeIDColumn = base.GetColumn("ProcedureTypeID", true);
				return this.mProcedureTypeIDColumn;
			}
		}
		
		public DataColumn SpecificCircumstanceIndicatorIDColumn {
			get {
				if ((this.mSpecificCircumstanceIndicatorIDColumn != null)) {
					return this.mSpecificCircumstanceIndicatorIDColumn;
				}
				this.mSpecificCircumstanceIndicatorIDColumn = base.GetColumn("SpecificCircumstanceIndicatorID", true);
				return this.mSpecificCircumstanceIndicatorIDColumn;
			}
		}
		
		/// <summary>
		/// Start of the non-ID columns. The accessor pattern is the same as for the ID columns, and
		/// the declaration order still follows the field order.
		/// </summary>
		public DataColumn AcceptanceDateColumn {
			get {
				if ((this.mAcceptanceDateColumn != null)) {
					return this.mAcceptanceDateColumn;
				}
				this.mAcceptanceDateColumn = base.GetColumn("AcceptanceDate", true);
				return this.mAcceptanceDateColumn;
			}
		}
		
		public DataColumn AccompanyingDocumentLanguageColumn {
			get {
				if ((this.mAccompanyingDocumentLanguageColumn != null)) {
					return this.mAccompanyingDocumentLanguageColumn;
				}
				this.mAccompanyingDocumentLanguageColumn = base.GetColumn("AccompanyingDocumentLanguage", true);
				return this.mAccompanyingDocumentLanguageColumn;
			}
		}
		
		public DataColumn AgreedLocationOfGoodsCodeColumn {
			get {
				if ((this.mAgreedLocationOfGoodsCodeColumn != null)) {
					return this.mAgreedLocationOfGoodsCodeColumn;
				}
				this.mAgreedLocationOfGoodsCodeColumn = base.GetColumn("AgreedLocationOfGoodsCode", true);
				return this.mAgreedLocationOfGoodsCodeColumn;
			}
		}
		
		public DataColumn AgreedLocationOfGoodsColumn {
			get {
				if ((this.mAgreedLocationOfGoodsColumn != null)) {
					return this.mAgreedLocationOfGoodsColumn;
				}
				this.mAgreedLocationOfGoodsColumn = base.GetColumn("AgreedLocationOfGoods", true);
				return this.mAgreedLocationOfGoodsColumn;
			}
		}
		
		public DataColumn AuthorisationIdentityColumn {
			get {
				if ((this.mAuthorisationIdentityColumn != null)) {
					return this.mAuthorisationIdentityColumn;
				}
				this.mAuthorisationIdentityColumn = base.GetColumn("AuthorisationIdentity", true);
				return this.mAuthorisationIdentityColumn;
			}
		}
		
		public DataColumn AuthorisedConsigneeEoriColumn {
			get {
				if ((this.mAuthorisedConsigneeEoriColumn != null)) {
					return this.mAuthorisedConsigneeEoriColumn;
				}
				this.mAuthorisedConsigneeEoriColumn = base.GetColumn("AuthorisedConsigneeEori", true);
				return this.mAuthorisedConsigneeEoriColumn;
			}
		}
		
		public DataColumn AuthorisedLocationOfGoodsCodeColumn {
			get {
				if ((this.mAuthorisedLocationOfGoodsCodeColumn != null)) {
					return this.mAuthorisedLocationOfGoodsCodeColumn;
				}
				this.mAuthorisedLocationOfGoodsCodeColumn = base.GetColumn("AuthorisedLocationOfGoodsCode", true);
				return this.mAuthorisedLocationOfGoodsCodeColumn;
			}
		}
		
		public DataColumn BorderTransportIdentityColumn {
			get {
				if ((this.mBorderTransportIdentityColumn != null)) {
					return this.mBorderTransportIdentityColumn;
				}
				this.mBorderTransportIdentityColumn = base.GetColumn("BorderTransportIdentity", true);
				return this.mBorderTransportIdentityColumn;
			}
		}
		
		public DataColumn CommercialReferenceNumberColumn {
			get {
				if ((this.mCommercialReferenceNumberColumn != null)) {
					return this.mCommercialReferenceNumberColumn;
				}
				this.mCommercialReferenceNumberColumn = base.GetColumn("CommercialReferenceNumber", true);
				return this.mCommercialReferenceNumberColumn;
			}
		}
		
		public DataColumn ControlDateColumn {
			get {
				if ((this.mControlDateColumn != null)) {
					return this.mControlDateColumn;
				}
				this.mControlDateColumn = base.GetColumn("ControlDate", true);
				return this.mControlDateColumn;
			}
		}
		
		public DataColumn ControlDateLimitColumn {
			get {
				if ((this.mControlDateLimitColumn != null)) {
					return this.mControlDateLimitColumn;
				}
				this.mControlDateLimitColumn = base.GetColumn("ControlDateLimit", true);
				return this.mControlDateLimitColumn;
			}
		}
		
		public DataColumn ControlledByColumn {
			get {
				if ((this.mControlledByColumn != null)) {
					return this.mControlledByColumn;
				}
				this.mControlledByColumn = base.GetColumn("ControlledBy", true);
				return this.mControlledByColumn;
			}
		}
		
		public DataColumn ConveyanceReferenceColumn {
			get {
				if ((this.mConveyanceReferenceColumn != null)) {
					return this.mConveyanceReferenceColumn;
				}
				this.mConveyanceReferenceColumn = base.GetColumn("ConveyanceReference", true);
				return this.mConveyanceReferenceColumn;
			}
		}
		
		public DataColumn CustomsSubPlaceColumn {
			get {
				if ((this.mCustomsSubPlaceColumn != null)) {
					return this.mCustomsSubPlaceColumn;
				}
				this.mCustomsSubPlaceColumn = base.GetColumn("CustomsSubPlace", true);
				return this.mCustomsSubPlaceColumn;
			}
		}
		
		public DataColumn DeclarationDateColumn {
			get {
				if ((this.mDeclarationDateColumn != null)) {
					return this.mDeclarationDateColumn;
				}
				this.mDeclarationDateColumn = base.GetColumn("DeclarationDate", true);
				return this.mDeclarationDateColumn;
			}
		}
		
		public DataColumn DeclarationPlaceColumn {
			get {
				if ((this.mDeclarationPlaceColumn != null)) {
					return this.mDeclarationPlaceColumn;
				}
				this.mDeclarationPlaceColumn = base.GetColumn("DeclarationPlace", true);
				return this.mDeclarationPlaceColumn;
			}
		}
		
		public DataColumn DepartureDialogLanguageColumn {
			get {
				if ((this.mDepartureDialogLanguageColumn != null)) {
					return this.mDepartureDialogLanguageColumn;
				}
				this.mDepartureDialogLanguageColumn = base.GetColumn("DepartureDialogLanguage", true);
				return this.mDepartureDialogLanguageColumn;
			}
		}
		
		public DataColumn DepartureTransportIdentityColumn {
			get {
				if ((this.mDepartureTransportIdentityColumn != null)) {
					return this.mDepartureTransportIdentityColumn;
				}
				this.mDepartureTransportIdentityColumn = base.GetColumn("DepartureTransportIdentity", true);
				return this.mDepartureTransportIdentityColumn;
			}
		}
		
		public DataColumn HolderIdentityColumn {
			get {
				if ((this.mHolderIdentityColumn != null)) {
					return this.mHolderIdentityColumn;
				}
				this.mHolderIdentityColumn = base.GetColumn("HolderIdentity", true);
				return this.mHolderIdentityColumn;
			}
		}
		
		/// <summary>
		/// Same pattern as above. The getter returns the DataColumn object itself and never the
		/// value stored in any row.
		/// </summary>
		public DataColumn IsBindingItineraryColumn {
			get {
				if ((this.mIsBindingItineraryColumn != null)) {
					return this.mIsBindingItineraryColumn;
				}
				this.mIsBindingItineraryColumn = base.GetColumn("IsBindingItinerary", true);
				return this.mIsBindingItineraryColumn;
			}
		}
		
		public DataColumn IsContainerisedColumn {
			get {
				if ((this.mIsContainerisedColumn != null)) {
					return this.mIsContainerisedColumn;
				}
				this.mIsContainerisedColumn = base.GetColumn("IsContainerised", true);
				return this.mIsContainerisedColumn;
			}
		}
		
		public DataColumn IssuingDateColumn {
			get {
				if ((this.mIssuingDateColumn != null)) {
					return this.mIssuingDateColumn;
				}
				this.mIssuingDateColumn = base.GetColumn("IssuingDate", true);
				return this.mIssuingDateColumn;
			}
		}
		
		public DataColumn NumberOfItemsColumn {
			get {
				if ((this.mNumberOfItemsColumn != null)) {
					return this.mNumberOfItemsColumn;
				}
				this.mNumberOfItemsColumn = base.GetColumn("NumberOfItems", true);
				return this.mNumberOfItemsColumn;
			}
		}
		
		public DataColumn TotalNumberOfPackagesColumn {
			get {
				if ((this.mTotalNumberOfPackagesColumn != null)) {
					return this.mTotalNumberOfPackagesColumn;
				}
				this.mTotalNumberOfPackagesColumn = base.GetColumn("TotalNumberOfPackages", true);
				return this.mTotalNumberOfPackagesColumn;
			}
		}
		
		public DataColumn PlaceOfLoadingCodeColumn {
			get {
				if ((this.mPlaceOfLoadingCodeColumn != null)) {
					return this.mPlaceOfLoadingCodeColumn;
				}
				this.mPlaceOfLoadingCodeColumn = base.GetColumn("PlaceOfLoadingCode", true);
				return this.mPlaceOfLoadingCodeColumn;
			}
		}
		
		public DataColumn PlaceOfUnloadingCodeColumn {
			get {
				if ((this.mPlaceOfUnloadingCodeColumn != null)) {
					return this.mPlaceOfUnloadingCodeColumn;
				}
				this.mPlaceOfUnloadingCodeColumn = base.GetColumn("PlaceOfUnloadingCode", true);
				return this.mPlaceOfUnloadingCodeColumn;
			}
		}
		
		public DataColumn RepresentativeCapacityColumn {
			get {
				if ((this.mRepresentativeCapacityColumn != null)) {
					return this.mRepresentativeCapacityColumn;
				}
				this.mRepresentativeCapacityColumn = base.GetColumn("RepresentativeCapacity", true);
				return this.mRepresentativeCapacityColumn;
			}
		}
		
		public DataColumn RepresentativeNameColumn {
			get {
				if ((this.mRepresentativeNameColumn != null)) {
					return this.mRepresentativeNameColumn;
				}
				this.mRepresentativeNameColumn = base.GetColumn("RepresentativeName", true);
				return this.mRepresentativeNameColumn;
			}
		}
		
		public DataColumn SecurityIndicatorColumn {
			get {
				if ((this.mSecurityIndicatorColumn != null)) {
					return this.mSecurityIndicatorColumn;
				}
				this.mSecurityIndicatorColumn = base.GetColumn("SecurityIndicator", true);
				return this.mSecurityIndicatorColumn;
			}
		}
		
		public DataColumn TotalGrossMassColumn {
			get {
				if ((this.mTotalGrossMassColumn != null)) {
					return this.mTotalGrossMassColumn;
				}
				this.mTotalGrossMassColumn = base.GetColumn("TotalGrossMass", true);
				return this.mTotalGrossMassColumn;
			}
		}
		
		public DataColumn CancellationReasonColumn {
			get {
				if ((this.mCancellationReasonColumn != null)) {
					return this.mCancellationReasonColumn;
				}
				this.mCancellationReasonColumn = base.GetColumn("CancellationReason", true);
				return this.mCancellationReasonColumn;
			}
		}
		
		/// <summary>
		/// Returns the column that the mapping names in ConcurrencyColumnName. Renaming it requires
		/// changing this string, the mapping entry and the concurrency name together.
		/// </summary>
		public DataColumn RowVersionColumn {
			get {
				if ((this.mRowVersionColumn != null)) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		
		/// <summary>
		/// Last accessor, for the final entry in each of the parallel lists. A new column needs a
		/// field, an accessor like this one, a mapping entry and a caption line.
		/// </summary>
		public DataColumn AssociatedProfileDescriptionColumn {
			get {
				if ((this.mAssociatedProfileDescriptionColumn != null)) {
					return this.mAssociatedProfileDescriptionColumn;
				}
				this.mAssociatedProfileDescriptionColumn = base.GetColumn("AssociatedProfileDescription", true);
				return this.mAssociatedProfileDescriptionColumn;
			}
		}
		
        /// <summary>
        /// Builds the mapping between this table and its source. The object initializer sets the
        /// owner and table names, the following lines set the concurrency column and the column
        /// list, and then every column mapping is rebuilt from scratch.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var m = new RdbTableMappingInfo(this) {
                SourceOwnerName = "Ncts",
                SourceTableName = "NctsDeclarationHeader"
            };

			// Uses the same "RowVersion" string as RowVersionColumn and as the RowVersion mapping
			// entry below, so all three refer to one column.
			m.ConcurrencyColumnName = "RowVersion";
			// Given as a single "*" string rather than a list of names. The explicit column
			// mappings below still list all 49 columns one by one.
			m.SourceColumnNames = "*";
            // Kept in a local variable so the Clear and the 49 Add calls below all work on the
            // same collection of this mapping object.
            var columnMappings = m.TableMapping.ColumnMappings;
            // Clearing first means that the collection holds only the entries added below,
            // whatever it held after the RdbTableMappingInfo constructor ran.
            columnMappings.Clear();
            // Each entry pairs a name with itself, so no column is renamed between the table and
            // its source. The first string of each pair must match the name used by the
            // corresponding Column property.
            columnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID");
            columnMappings.Add("BorderTransportCountryID", "BorderTransportCountryID");
            columnMappings.Add("BorderTransportModeID", "BorderTransportModeID");
            columnMappings.Add("ControlResultCodeID", "ControlResultCodeID");
            columnMappings.Add("CrossingBorderTransportModeID", "CrossingBorderTransportModeID");
            columnMappings.Add("DepartureCustomsOfficeID", "DepartureCustomsOfficeID");
            columnMappings.Add("DepartureTransportCountryID", "DepartureTransportCountryID");
            columnMappings.Add("DestinationCountryID", "DestinationCountryID");
            columnMappings.Add("DestinationCustomsOfficeID", "DestinationCustomsOfficeID");
            columnMappings.Add("DispatchCountryID", "DispatchCountryID");
            columnMappings.Add("GatewayID", "GatewayID");
            columnMappings.Add("InlandTransportModeID", "InlandTransportModeID");
            columnMappings.Add("MethodOfPaymentID", "MethodOfPaymentID");
            columnMappings.Add("NctsDeclarationID", "NctsDeclarationID");
            columnMappings.Add("ProcedureTypeID", "ProcedureTypeID");
            columnMappings.Add("SpecificCircumstanceIndicatorID", "SpecificCircumstanceIndicatorID");
            columnMappings.Add("AcceptanceDate", "AcceptanceDate");
            columnMappings.Add("AccompanyingDocumentLanguage", "AccompanyingDocumentLanguage");
            columnMappings.Add("AgreedLocationOfGoodsCode", "AgreedLocationOfGoodsCode");
            columnMappings.Add("AgreedLocationOfGoods", "AgreedLocationOfGoods");
            columnMappings.Add("AuthorisationIdentity", "AuthorisationIdentity");
            columnMappings.Add("AuthorisedConsigneeEori", "AuthorisedConsigneeEori");
            columnMappings.Add("AuthorisedLocationOfGoodsCode", "AuthorisedLocationOfGoodsCode");
            columnMappings.Add("BorderTransportIdentity", "BorderTransportIdentity");
            columnMappings.Add("CommercialReferenceNumber", "CommercialReferenceNumber");
            columnMappings.Add("ControlDate", "ControlDate");
            columnMappings.Add("ControlDateLimit", "ControlDateLimit");
            columnMappings.Add("ControlledBy", "ControlledBy");
            columnMappings.Add("ConveyanceReference", "ConveyanceReference");
            columnMappings.Add("CustomsSubPlace", "CustomsSubPlace");
            columnMappings.Add("DeclarationDate", "DeclarationDate");
            columnMappings.Add("DeclarationPlace", "DeclarationPlace");
            columnMappings.Add("DepartureDialogLanguage", "DepartureDialogLanguage");
            columnMappings.Add("DepartureTransportIdentity", "DepartureTransportIdentity");
            columnMappings.Add("HolderIdentity", "HolderIdentity");
            columnMappings.Add("IsBindingItinerary", "IsBindingItinerary");
            columnMappings.Add("IsContainerised", "IsContainerised");
            columnMappings.Add("IssuingDate", "IssuingDate");
            columnMappings.Add("NumberOfItems", "NumberOfItems");
            columnMappings.Add("TotalNumberOfPackages", "TotalNumberOfPackages");
            columnMappings.Add("PlaceOfLoadingCode", "PlaceOfLoadingCode");
            columnMappings.Add("PlaceOfUnloadingCode", "PlaceOfUnloadingCode");
            columnMappings.Add("RepresentativeCapacity", "RepresentativeCapacity");
            columnMappings.Add("RepresentativeName", "RepresentativeName");
            columnMappings.Add("SecurityIndicator", "SecurityIndicator");
            columnMappings.Add("TotalGrossMass", "TotalGrossMass");
            columnMappings.Add("CancellationReason", "CancellationReason");
            // The concurrency column is mapped like any other column, with the same name on both
            // sides as ConcurrencyColumnName.
            columnMappings.Add("RowVersion", "RowVersion");
            columnMappings.Add("AssociatedProfileDescription", "AssociatedProfileDescription");
			// Returns the fully filled mapping object. The mapping list has 49 entries, one for
			// each cached column field.
			return m;
		}
		
        /// <summary>
        /// Delegates entirely to the base implementation, so it behaves as if the method were not
        /// overridden.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
        }
				
        /// <summary>
        /// Sets up column metadata. Because each line reads a Column property, calling this method
        /// also fills every cache field through GetColumn.
        /// </summary>
        public override void InitColumnProperties() {
			// The base setup runs before any caption is set, so values assigned below override
			// anything the base assigns to these captions.
			base.InitColumnProperties();
			// Each caption is set to the column's own name. If a property's lookup yields null,
			// the Caption assignment on that line throws a NullReferenceException, so a name
			// mismatch shows up here.
			this.NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
			this.BorderTransportCountryIDColumn.Caption = "BorderTransportCountryID";
			this.BorderTransportModeIDColumn.Caption = "BorderTransportModeID";
			this.ControlResultCodeIDColumn.Caption = "ControlResultCodeID";
			this.CrossingBorderTransportModeIDColumn.Caption = "CrossingBorderTransportModeID";
			this.DepartureCustomsOfficeIDColumn.Caption = "DepartureCustomsOfficeID";
			this.DepartureTransportCountryIDColumn.Caption = "DepartureTransportCountryID";
			this.DestinationCountryIDColumn.Caption = "DestinationCountryID";
			this.DestinationCustomsOfficeIDColumn.Caption = "DestinationCustomsOfficeID";
			this.DispatchCountryIDColumn.Caption = "DispatchCountryID";
			this.GatewayIDColumn.Caption = "GatewayID";
			this.InlandTransportModeIDColumn.Caption = "InlandTransportModeID";
			this.MethodOfPaymentIDColumn.Caption = "MethodOfPaymentID";
			this.NctsDeclarationIDColumn.Caption = "NctsDeclarationID";
			this.ProcedureTypeIDColumn.Caption = "ProcedureTypeID";
			this.SpecificCircumstanceIndicatorIDColumn.Caption = "SpecificCircumstanceIndicatorID";
			this.AcceptanceDateColumn.Caption = "AcceptanceDate";
			this.AccompanyingDocumentLanguageColumn.Caption = "AccompanyingDocumentLanguage";
			this.AgreedLocationOfGoodsCodeColumn.Caption = "AgreedLocationOfGoodsCode";
			this.AgreedLocationOfGoodsColumn.Caption = "AgreedLocationOfGoods";
			this.AuthorisationIdentityColumn.Caption = "AuthorisationIdentity";
			this.AuthorisedConsigneeEoriColumn.Caption = "AuthorisedConsigneeEori";
			this.AuthorisedLocationOfGoodsCodeColumn.Caption = "AuthorisedLocationOfGoodsCode";
			this.BorderTransportIdentityColumn.Caption = "BorderTransportIdentity";
			this.CommercialReferenceNumberColumn.Caption = "CommercialReferenceNumber";
			this.ControlDateColumn.Caption = "ControlDate";
			this.ControlDateLimitColumn.Caption = "ControlDateLimit";
			this.ControlledByColumn.Caption = "ControlledBy";
			this.ConveyanceReferenceColumn.Caption = "ConveyanceReference";
			this.CustomsSubPlaceColumn.Caption = "CustomsSubPlace";
			this.DeclarationDateColumn.Caption = "DeclarationDate";
			this.DeclarationPlaceColumn.Caption = "DeclarationPlace";
			this.DepartureDialogLanguageColumn.Caption = "DepartureDialogLanguage";
			this.DepartureTransportIdentityColumn.Caption = "DepartureTransportIdentity";
			this.HolderIdentityColumn.Caption = "HolderIdentity";
			this.IsBindingItineraryColumn.Caption = "IsBindingItinerary";
			this.IsContainerisedColumn.Caption = "IsContainerised";
			this.IssuingDateColumn.Caption = "IssuingDate";
			this.NumberOfItemsColumn.Caption = "NumberOfItems";
			this.TotalNumberOfPackagesColumn.Caption = "TotalNumberOfPackages";
			this.PlaceOfLoadingCodeColumn.Caption = "PlaceOfLoadingCode";
			this.PlaceOfUnloadingCodeColumn.Caption = "PlaceOfUnloadingCode";
			this.RepresentativeCapacityColumn.Caption = "RepresentativeCapacity";
			this.RepresentativeNameColumn.Caption = "RepresentativeName";
			this.SecurityIndicatorColumn.Caption = "SecurityIndicator";
			this.TotalGrossMassColumn.Caption = "TotalGrossMass";
			this.CancellationReasonColumn.Caption = "CancellationReason";
			this.RowVersionColumn.Caption = "RowVersion";
			// Last caption. After this line, every one of the 49 cache fields has been filled by
			// its property, provided every lookup returned a column.
			this.AssociatedProfileDescriptionColumn.Caption = "AssociatedProfileDescription";
        }
	}
}
#pragma warning restore 1591
