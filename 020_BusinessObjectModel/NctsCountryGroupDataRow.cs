namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;

	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// Represents a documented database entity which extends the DataRow class
	/// allowing it to be made strongly typed. This particular class is abstract
	/// and is intended to provide a set of core database columns and relations. Any
	/// generated code within this file is subject to re-generation and any
	/// developer changes may be lost. </summary>
	/// <remarks>
	/// To extend, consider creating a custom class which inherits from
	/// NctsCountryGroupDataRow. </remarks>
	[Serializable]
	public abstract class NctsCountryGroupDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Constructor which takes a System.Data.DataRowBuilder
		/// instance which is used by the RowBuilder. </summary>
		/// <param name="pRowBuilder">A .NET DataSet RowBuilder instance</param>
		protected NctsCountryGroupDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){}

		/// <summary>
		/// Returns the collection of all cached rows from the type table. </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
		public new NctsCountryGroupDataTable TypedTable
		{
			get
			{
                return (NctsCountryGroupDataTable)Table;
			}
		}

		/// <summary>
		/// Returns the System.Type of the strongly typed DataTable assoicated
		/// with this entity</summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
            return typeof(NctsCountryGroupDataTable);
		}

		/// <summary>
		/// Get and set the entity's WHERE clause, which is the entire contents of the
		/// default table filter (if one is defined) and any additional contents appeneded
		/// by this property. This WHERE clause is applied automatically when utilizing the
		/// PersistenceManager query extension methods.</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get { return "";}
		}

		/// <summary>
		/// Boolean indicating if the query should use a the SQL DISTINCT option</summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}

		/// <summary>
		/// Reader for the NctsCountryGroupCountries relation contents. This property only returns cached
		/// rows from the underlying related NctsCountryGroupCountry table. </summary>
		/// <returns>The collection of cached NctsCountryGroupCountry presentation layer business objects. </returns>
		/// <seealso cref="FensaFen.Persistence.ReadOnlyEntityList" />
		[RelationProperty("NctsCountryGroup_NctsCountryGroupCountry", QueryDirection.ChildQuery)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<NctsCountryGroupCountry> NctsCountryGroupCountries {
			get {
				ReadOnlyEntityList<NctsCountryGroupCountry> result;
                if (GetInterceptor("NctsCountryGroupCountries", GetNctsCountryGroupCountriesImpl, out result)) return result;
				return GetNctsCountryGroupCountriesImpl();
			}
		}
		private ReadOnlyEntityList<NctsCountryGroupCountry> GetNctsCountryGroupCountriesImpl() {
			return GetManagedChildren<NctsCountryGroupCountry>(EntityRelations.NctsCountryGroup_NctsCountryGroupCountry);
		}

		/// <summary>
		/// Returns the NctsCountryGroupID column definition. Use this column to define the DataColumn.ExpressionColumn property. </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
		public virtual DataColumn NctsCountryGroupIDColumn{
			get { return TypedTable.NctsCountryGroupIDColumn; }
		}

		/// <summary>
		/// Gets the associated table NctsCountryGroupID column value</summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsCountryGroupID {
			get {
                System.Guid result;
                if (GetInterceptor("NctsCountryGroupID", GetNctsCountryGroupIDImpl, out result)) return result;
                return GetNctsCountryGroupIDImpl();
            }
        }
		private System.Guid GetNctsCountryGroupIDImpl() {
            return (System.Guid)GetColumnValue(NctsCountryGroupIDColumn, typeof(System.Guid), false);
		}

        /// <summary>
        /// Returns the CountryGroupCode column definition. Use this column to define the DataColumn.ExpressionColumn property. </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CountryGroupCodeColumn{
            get { return TypedTable.CountryGroupCodeColumn; }
        }

		/// <summary>
		/// Gets or sets the associated table CountryGroupCode column value</summary>
        [MaxTextLength(20)]
        [DBDataType(typeof(string))]
        public virtual string CountryGroupCode {
			get {
                string result;
                if (GetInterceptor("CountryGroupCode", GetCountryGroupCodeImpl, out result)) return result;
                return GetCountryGroupCodeImpl();
            }
			set {
                if (!SetInterceptor("CountryGroupCode", value, SetCountryGroupCodeImpl))
                    SetCountryGroupCodeImpl(value);
            }
        }
		private string GetCountryGroupCodeImpl() {
            return (string)GetColumnValue(CountryGroupCodeColumn, typeof(string), false);
		}
		private void SetCountryGroupCodeImpl(string value) {
            SetColumnValue(CountryGroupCodeColumn, value);
		}

        /// <summary>
        /// Returns the CountryID column definition. Use this column to define the DataColumn.ExpressionColumn property. </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CountryIDColumn{
            get { return TypedTable.CountryIDColumn; }
        }

		/// <summary>
		/// Gets or sets the associated table CountryID column value</summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CountryID {
			get {
                System.Guid result;
                if (GetInterceptor("CountryID", GetCountryIDImpl, out result)) return result;
                return GetCountryIDImpl();
            }
			set {
                if (!SetInterceptor("CountryID", value, SetCountryIDImpl))
                    SetCountryIDImpl(value);
            }
        }
		private System.Guid GetCountryIDImpl() {
            return (System.Guid)GetColumnValue(CountryIDColumn, typeof(System.Guid), false);
		}
		private void SetCountryIDImpl(System.Guid value) {
            SetColumnValue(CountryIDColumn, value);
		}

        /// <summary>
        /// Returns the RowVersion column definition. Use this column to define the DataColumn.ExpressionColumn property. </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn{
            get { return TypedTable.RowVersionColumn; }
        }

		/// <summary>
		/// Gets or sets the associated table RowVersion column value</summary>
        [DBDataType(typeof(System.Int32))]
        public virtual int RowVersion {
			get {
                int result;
                if (GetInterceptor("RowVersion", GetRowVersionImpl, out result)) return result;
                return GetRowVersionImpl();
            }
			set {
                if (!SetInterceptor("RowVersion", value, SetRowVersionImpl))
                    SetRowVersionImpl(value);
            }
        }
		private int GetRowVersionImpl() {
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		private void SetRowVersionImpl(int value) {
            SetColumnValue(RowVersionColumn, value);
		}

		/// <summary>
		/// Property meta data for the NctsCountryGroupID entity property. </summary>
		public static readonly EntityColumn NctsCountryGroupIDEntityColumn = new EntityColumn(typeof(NctsCountryGroup), "NctsCountryGroupID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Property meta data for the CountryGroupCode entity property. </summary>
		public static readonly EntityColumn CountryGroupCodeEntityColumn = new EntityColumn(typeof(NctsCountryGroup), "CountryGroupCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Property meta data for the CountryID entity property. </summary>
		public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(NctsCountryGroup), "CountryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Property meta data for the RowVersion entity property. </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsCountryGroup), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);


	}
} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
