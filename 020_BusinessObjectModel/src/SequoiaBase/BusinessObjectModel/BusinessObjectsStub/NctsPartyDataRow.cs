using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The generated base row for entities of the type <see cref="NctsParty"/>.
    /// </summary>
    /// <remarks>
    /// This row type provides strongly typed access to row columns.
    /// </remarks>
	[Serializable]
    public abstract partial class NctsPartyDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Constructs a <c>NctsPartyDataRow</c>.
        /// </summary>        
        /// <param name="pRowBuilder">
        /// A <c>DataRowBuilder</c> provided by <see cref="T:System.Data.DataTable"/>.
        /// </param>        
        protected NctsPartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {}

        /// <summary>
        /// Gets the strongly typed <see cref="T:System.Data.DataTable"/> for this <see cref="T:System.Data.DataRow"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public new NctsPartyDataTable TypedTable
        {
            get
            {
                return (NctsPartyDataTable)base.Table;
            }
        }

        /// <summary>
        /// Gets the type for the strongly typed <see cref="T:System.Data.DataTable"/> for this <see cref="T:FensaFen.Persistence.Rdb.RdbEntity"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            return typeof(NctsPartyDataTable);
        }

        /// <summary>
        /// Gets the value of the <see cref="FensaFen.Persistence.SqlWhereClauseAttribute"/> declared on this type, or provides an opportunity to provide a dynamic
        /// where clause.
        /// </summary>   
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
            get
            {
                return "";
            }
        }
        
        /// <summary>
        /// Gets the value of the <see cref="FensaFen.Persistence.SqlDistinctAttribute"/> declared on this type.
        /// </summary>   
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="NctsPartyID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsPartyIDColumn
        {
            get
            {
                return this.TypedTable.NctsPartyIDColumn;
            }
        }

        /// <summary>
        /// TExposes property <c>NctsPartyID</c> as <see cref="System.Guid"/> column <c>NctsPartyID</c>.
        /// </summary>
        /// <remarks>
        /// This is a primary key column.
        /// <para>
        /// Maximum length is <c>16</c>.
        /// </para>
        /// </remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid NctsPartyID
        {
            get
            {
                Guid propertyValue;
                if (GetInterceptor("NctsPartyID", GetNctsPartyIDImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetNctsPartyIDImpl();
            }
        }

        private Guid GetNctsPartyIDImpl()
        {
            return (Guid)GetColumnValue(NctsPartyIDColumn, typeof(Guid), false);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="NctsPartyTypeID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsPartyTypeIDColumn
        {
            get
            {
                return this.TypedTable.NctsPartyTypeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="AccountID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn AccountIDColumn
        {
            get
            {
                return this.TypedTable.AccountIDColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="CountryID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CountryIDColumn
        {
            get
            {
                return this.TypedTable.CountryIDColumn;
            }
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="TradersIdentityNumber"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TradersIdentityNumberColumn
        {
            get
            {
                return this.TypedTable.TradersIdentityNumberColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>TradersIdentityNumber</c> as <see cref="System.String"/> column <c>TradersIdentityNumber</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>50</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(50)]
        [DBDataType(typeof(string))]
        public virtual string TradersIdentityNumber
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("TradersIdentityNumber", GetTradersIdentityNumberImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetTradersIdentityNumberImpl();
            }
            set
            {
                if (!SetInterceptor("TradersIdentityNumber", value, SetTradersIdentityNumberImpl)) SetTradersIdentityNumberImpl(value);
            }
        }

        private string GetTradersIdentityNumberImpl()
        {
            return (string)GetColumnValue(TradersIdentityNumberColumn, typeof(string), true);
        }

        private void SetTradersIdentityNumberImpl(string value)
        {
            SetColumnValue(TradersIdentityNumberColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="Name"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NameColumn
        {
            get
            {
                return this.TypedTable.NameColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>Name</c> as <see cref="System.String"/> column <c>Name</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>140</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(70)]
        [DBDataType(typeof(string))]
        public virtual string Name
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("Name", GetNameImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetNameImpl();
            }
            set
            {
                if (!SetInterceptor("Name", value, SetNameImpl)) SetNameImpl(value);
            }
        }

        private string GetNameImpl()
        {
            return (string)GetColumnValue(NameColumn, typeof(string), true);
        }

        private void SetNameImpl(string value)
        {
            SetColumnValue(NameColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="ShortCode"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ShortCodeColumn
        {
            get
            {
                return this.TypedTable.ShortCodeColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>ShortCode</c> as <see cref="System.String"/> column <c>ShortCode</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>140</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string ShortCode
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("ShortCode", GetShortCodeImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetShortCodeImpl();
            }
            set
            {
                if (!SetInterceptor("ShortCode", value, SetShortCodeImpl)) SetShortCodeImpl(value);
            }
        }

        private string GetShortCodeImpl()
        {
            return (string)GetColumnValue(ShortCodeColumn, typeof(string), true);
        }

        private void SetShortCodeImpl(string value)
        {
            SetColumnValue(ShortCodeColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="Street"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn StreetColumn
        {
            get
            {
                return this.TypedTable.StreetColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>Street</c> as <see cref="System.String"/> column <c>Street</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>140</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string Street
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("Street", GetStreetImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetStreetImpl();
            }
            set
            {
                if (!SetInterceptor("Street", value, SetStreetImpl)) SetStreetImpl(value);
            }
        }

        private string GetStreetImpl()
        {
            return (string)GetColumnValue(StreetColumn, typeof(string), true);
        }

        private void SetStreetImpl(string value)
        {
            SetColumnValue(StreetColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="City"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CityColumn
        {
            get
            {
                return this.TypedTable.CityColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>City</c> as <see cref="System.String"/> column <c>City</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>140</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string City
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("City", GetCityImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetCityImpl();
            }
            set
            {
                if (!SetInterceptor("City", value, SetCityImpl)) SetCityImpl(value);
            }
        }

        private string GetCityImpl()
        {
            return (string)GetColumnValue(CityColumn, typeof(string), true);
        }

        private void SetCityImpl(string value)
        {
            SetColumnValue(CityColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="PostCode"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn PostCodeColumn
        {
            get
            {
                return this.TypedTable.PostCodeColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>PostCode</c> as <see cref="System.String"/> column <c>PostCode</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>5</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(9)]
        [DBDataType(typeof(string))]
        public virtual string PostCode
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("PostCode", GetPostCodeImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetPostCodeImpl();
            }
            set
            {
                if (!SetInterceptor("PostCode", value, SetPostCodeImpl)) SetPostCodeImpl(value);
            }
        }

        private string GetPostCodeImpl()
        {
            return (string)GetColumnValue(PostCodeColumn, typeof(string), true);
        }

        private void SetPostCodeImpl(string value)
        {
            SetColumnValue(PostCodeColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="RowVersion"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn
        {
            get
            {
                return this.TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>RowVersion</c> as <see cref="System.Byte"/><c>[]</c> column <c>RowVersion</c>.
        /// </summary>
        /// <remarks>
        /// This is a read only column.
        /// <para>
        /// This is a column used for concurrency.
        /// </para>
        /// <para>
        /// Maximum length is <c>8</c>.
        /// </para>
        /// </remarks>
        [DBDataType(typeof(byte[]))]
        public byte[] RowVersion
        {
            get
            {
                return (byte[])GetColumnValue(RowVersionColumn, typeof(byte[]));
            }
        }

        /// <summary>
        /// Provides metadata for the <c>NctsPartyID</c> property.
        /// </summary>        
        public static readonly EntityColumn NctsPartyIDEntityColumn = new EntityColumn(typeof(NctsParty), "NctsPartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>NctsPartyTypeID</c> property.
        /// </summary>        
        public static readonly EntityColumn NctsPartyTypeIDEntityColumn = new EntityColumn(typeof(NctsParty), "NctsPartyTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>AccountID</c> property.
        /// </summary>        
        public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(NctsParty), "AccountID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>CountryID</c> property.
        /// </summary>        
        public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(NctsParty), "CountryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>TradersIdentityNumber</c> property.
        /// </summary>        
        public static readonly EntityColumn TradersIdentityNumberEntityColumn = new EntityColumn(typeof(NctsParty), "TradersIdentityNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>Name</c> property.
        /// </summary>        
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(NctsParty), "Name", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>ShortCode</c> property.
        /// </summary>        
        public static readonly EntityColumn ShortCodeEntityColumn = new EntityColumn(typeof(NctsParty), "ShortCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>Street</c> property.
        /// </summary>        
        public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(NctsParty), "Street", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>City</c> property.
        /// </summary>        
        public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(NctsParty), "City", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>PostCode</c> property.
        /// </summary>        
        public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(NctsParty), "PostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>RowVersion</c> property.
        /// </summary>        
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsParty), "RowVersion", typeof(byte[]), true, false, true, DataSourceAccessType.ReadWrite);
    }
}
