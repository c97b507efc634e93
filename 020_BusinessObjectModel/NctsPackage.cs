using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Entity class that maps to the <c>NctsPackage</c> table.
    /// </summary>
    /// <remarks>
    /// <para>
    /// <c>NctsPackage</c> is an <see cref="T:FensaFen.Persistence.EntityTable"/> created from the database table <c>Ncts.NctsPackage</c>.
    /// The following <see cref="T:FensaFen.Persistence.EntityColumn"/>s are mapped to the corresponding database table columns.
    /// </para>
    /// <list type="bullet">
    /// <item>
    /// <description> <c>NctsPackageID</c> - <c>UNIQUEIDENTIFIER</c></description>
    /// </item>
    /// <item>
    /// <description> <c>NctsDeclarationItemID</c> - <c>UNIQUEIDENTIFIER</c></description>
    /// </item>
    /// <item>
    /// <description> <c>PackageKindID</c> - <c>UNIQUEIDENTIFIER</c></description>
    /// </item>
    /// <item>
    /// <description> <c>NumberOfPackages</c> - <c>INT</c></description>
    /// </item>
    /// <item>
    /// <description> <c>Marks</c> - <c>NVARCHAR</c></description>
    /// </item>
    /// <item>
    /// <description> <c>PackageTypeCode</c> - <c>NVARCHAR</c></description>
    /// </item>
    /// </list>
    /// <para>
    /// <c>NctsPackage</c> has the following <see cref="T:FensaFen.Persistence.DataRelation"/> relations.
    /// </para>
    /// <list type="bullet">
    /// <item>
    /// <description><c>FK_NctsPackage_NctsDeclarationItem</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem">
    /// NctsDeclarationItem</see>.</description>
    /// </item>
    /// <item>
    /// <description><c>FK_NctsPackage_PackageKind</c> relation to the entity type <see cref="T:CYRETIX.Sequoia.BusinessObjectModel.PackageKind">
    /// PackageKind</see>.</description>
    /// </item>
    /// </list>
    /// </remarks>
    [Serializable]
    public sealed class NctsPackage : NctsPackageDataRow
    {
        /// <summary>
        /// Default constructor, which   
        /// should never be explicitly called by client code.        
        /// </summary>
        private NctsPackage() : this(null)
        {}

        /// <summary>
        /// Constructs a <c>NctsPackage</c> instance.
        /// </summary>
        /// <param name="pRowBuilder">
        /// A <c>DataRowBuilder</c> provided by the <see cref="T:System.Data.DataTable"/>.
        /// </param>        
        public NctsPackage(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {}

        internal static NctsPackage Create(NctsDeclarationItem nctsDeclarationItem)
        {
            NctsPackage nctsPackage = CYRETIXBusinessObject.Create<NctsPackage>(nctsDeclarationItem.PersistenceManager);
            nctsPackage.NctsDeclarationItem = nctsDeclarationItem;

            return nctsPackage;
        }
    }

    /// <summary>
    /// The generated base table for entities of the type <see cref="NctsPackage"/>.
    /// </summary>
    /// <remarks>
    /// This table contains strongly typed columns.
    /// </remarks>
	[Serializable]
    [BindingBrowsable(false)]
    public class NctsPackageDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private DataColumn mNctsPackageIDColumn;
        private DataColumn mNctsDeclarationItemIDColumn;
        private DataColumn mPackageKindIDColumn;
        private DataColumn mNumberOfPackagesColumn;
        private DataColumn mMarksColumn;
        private DataColumn mPackageTypeCodeColumn;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public NctsPackageDataTable()
        {}

        /// <summary>
        /// Constructor used for deserialization.
        /// </summary>
        /// <param name="pInfo">
        /// The <c>SerializationInfo</c> that holds serialized object data.
        /// </param>
        /// <param name="pContext">
        /// The source and destination of the serialized stream specified by the <c>SerializationInfo</c>.
        /// </param>
        protected NctsPackageDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {}

        /// <summary>
        /// Gets a new <c>NctsPackage</c> row, which is    
        /// constructed using the specified row builder.    
        /// </summary>
        /// <param name="pRowBuilder">A row builder provided by the .Net data engine.</param>
        /// <returns>Returns a new <c>NctsPackage</c> instance.</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new NctsPackage(pRowBuilder);
        }

        /// <summary>
        /// Returns the <see cref="Type"/> representing the entity rows within this datatable.
        /// </summary>
        /// <returns>Returns the <c>Type</c>.</returns>
        protected override Type GetRowType()
        {
            return typeof(NctsPackage);
        }

        /// <summary>
        /// Gets the datasource name for this entity type.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsPackage.NctsPackageID"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn NctsPackageIDColumn
        {
            get
            {
                if (mNctsPackageIDColumn != null)
                {
                    return mNctsPackageIDColumn;
                }
                mNctsPackageIDColumn = base.GetColumn("NctsPackageID", true);
                return mNctsPackageIDColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsPackage.NctsDeclarationItemID"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn NctsDeclarationItemIDColumn
        {
            get
            {
                if (mNctsDeclarationItemIDColumn != null)
                {
                    return mNctsDeclarationItemIDColumn;
                }
                mNctsDeclarationItemIDColumn = base.GetColumn("NctsDeclarationItemID", true);
                return mNctsDeclarationItemIDColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsPackage.PackageKindID"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn PackageKindIDColumn
        {
            get
            {
                if (mPackageKindIDColumn != null)
                {
                    return mPackageKindIDColumn;
                }
                mPackageKindIDColumn = base.GetColumn("PackageKindID", true);
                return mPackageKindIDColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsPackage.NumberOfPackages"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn NumberOfPackagesColumn
        {
            get
            {
                if (mNumberOfPackagesColumn != null)
                {
                    return mNumberOfPackagesColumn;
                }
                mNumberOfPackagesColumn = base.GetColumn("NumberOfPackages", true);
                return mNumberOfPackagesColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsPackage.Marks"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn MarksColumn
        {
            get
            {
                if (mMarksColumn != null)
                {
                    return mMarksColumn;
                }
                mMarksColumn = base.GetColumn("Marks", true);
                return mMarksColumn;
            }
        }

        /// <summary>
        /// Gets the column that represents the strongly typed property <see cref="P:CYRETIX.Sequoia.BusinessObjectModel.NctsPackage.PackageTypeCode"/> in the <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public DataColumn PackageTypeCodeColumn
        {
            get
            {
                if (mPackageTypeCodeColumn != null)
                {
                    return mPackageTypeCodeColumn;
                }
                mPackageTypeCodeColumn = base.GetColumn("PackageTypeCode", true);
                return mPackageTypeCodeColumn;
            }
        }

        /// <summary>
        /// CreateTableMappingInfo creates and initializes the <c>RdbTableMapping</c> for this table.
        /// </summary>
        /// <returns>
        /// Initialized <c>RdbTableMappingInfo</c>.
        /// </returns>        
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var tableMapping = new RdbTableMappingInfo(this) 
                                            {
                                                SourceOwnerName = "Ncts",
                                                SourceTableName = "NctsPackage",
                                                ConcurrencyColumnName = "",
                                                SourceColumnNames = "*",
                                                };

            var mappings = tableMapping.TableMapping.ColumnMappings;
            mappings.Clear();

            mappings.Add("NctsPackageID", "NctsPackageID");
            mappings.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
            mappings.Add("PackageKindID", "PackageKindID");
            mappings.Add("NumberOfPackages", "NumberOfPackages");
            mappings.Add("Marks", "Marks");
            mappings.Add("PackageTypeCode", "PackageTypeCode");
            return tableMapping;
        }

        /// <summary>
        /// Updates the <c>TableMappingInfo</c> with the current column definition.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        /// <summary>
        /// Initializes the properties of the columns of this <see cref="T:System.Data.DataTable"/>.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();

            this.NctsPackageIDColumn.Caption = @"NctsPackageID";
            this.NctsDeclarationItemIDColumn.Caption = @"NctsDeclarationItemID";
            this.PackageKindIDColumn.Caption = @"PackageKindID";
            this.NumberOfPackagesColumn.Caption = @"NumberOfPackages";
            this.MarksColumn.Caption = @"Marks";
            this.PackageTypeCodeColumn.Caption = @"PackageTypeCode";
        }
    }

    /// <summary>
    /// The generated base row for entities of the type <see cref="NctsPackage"/>.
    /// </summary>
    /// <remarks>
    /// This row type provides strongly typed access to row columns.
    /// </remarks>
	[Serializable]
    public abstract class NctsPackageDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Constructs a <c>NctsPackageDataRow</c>.
        /// </summary>        
        /// <param name="pRowBuilder">
        /// A <c>DataRowBuilder</c> provided by <see cref="T:System.Data.DataTable"/>.
        /// </param>        
        protected NctsPackageDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {}

        /// <summary>
        /// Gets the strongly typed <see cref="T:System.Data.DataTable"/> for this <see cref="T:System.Data.DataRow"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public new NctsPackageDataTable TypedTable
        {
            get
            {
                return (NctsPackageDataTable)base.Table;
            }
        }

        /// <summary>
        /// Gets the type for the strongly typed <see cref="T:System.Data.DataTable"/> for this <see cref="T:FensaFen.Persistence.Rdb.RdbEntity"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            return typeof(NctsPackageDataTable);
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
        /// Gets and sets the parent <c>NctsDeclarationItem</c> for this <c>NctsPackage</c> entity.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsPackage", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationItem NctsDeclarationItem
        {
            get
            {
                NctsDeclarationItem propertyValue;
                if (GetInterceptor("NctsDeclarationItem", GetNctsDeclarationItemImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetNctsDeclarationItemImpl();
            }
            set
            {
                if (!SetInterceptor("NctsDeclarationItem", value, SetNctsDeclarationItemImpl)) SetNctsDeclarationItemImpl(value);
            }
        }

        private NctsDeclarationItem GetNctsDeclarationItemImpl()
        {
            return GetParent<NctsDeclarationItem>(EntityRelations.NctsDeclarationItem_NctsPackage, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsDeclarationItemImpl(NctsDeclarationItem value)
        {
            if (value == null)
            {
                SetNull(NctsDeclarationItemIDColumn);
            }
            else
            {
                SetColumnValue(NctsDeclarationItemIDColumn, value, value.NctsDeclarationItemIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationItem"));
        }
        
        /// <summary>
        /// Gets and sets the parent <c>PackageKind</c> for this <c>NctsPackage</c> entity.
        /// </summary>
        [RelationProperty("PackageKind_NctsPackage", QueryDirection.ParentQuery)]
        public virtual PackageKind PackageKind
        {
            get
            {
                PackageKind propertyValue;
                if (GetInterceptor("PackageKind", GetPackageKindImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetPackageKindImpl();
            }
            set
            {
                if (!SetInterceptor("PackageKind", value, SetPackageKindImpl)) SetPackageKindImpl(value);
            }
        }

        private PackageKind GetPackageKindImpl()
        {
            return GetParent<PackageKind>(EntityRelations.PackageKind_NctsPackage, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetPackageKindImpl(PackageKind value)
        {
            if (value == null)
            {
                SetNull(PackageKindIDColumn);
            }
            else
            {
                SetColumnValue(PackageKindIDColumn, value, value.PackageKindIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("PackageKind"));
        }
        
        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="NctsPackageID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsPackageIDColumn
        {
            get
            {
                return this.TypedTable.NctsPackageIDColumn;
            }
        }

        /// <summary>
        /// TExposes property <c>NctsPackageID</c> as <see cref="System.Guid"/> column <c>NctsPackageID</c>.
        /// </summary>
        /// <remarks>
        /// This is a primary key column.
        /// <para>
        /// Maximum length is <c>16</c>.
        /// </para>
        /// </remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid NctsPackageID
        {
            get
            {
                Guid propertyValue;
                if (GetInterceptor("NctsPackageID", GetNctsPackageIDImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetNctsPackageIDImpl();
            }
        }

        private Guid GetNctsPackageIDImpl()
        {
            return (Guid)GetColumnValue(NctsPackageIDColumn, typeof(Guid), false);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="NctsDeclarationItemID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationItemIDColumn
        {
            get
            {
                return this.TypedTable.NctsDeclarationItemIDColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>NctsDeclarationItemID</c> as <see cref="System.Guid"/> column <c>NctsDeclarationItemID</c>.
        /// </summary>
        /// <remarks>
        /// This is a mandatory column.
        /// <para>
        /// Maximum length is <c>16</c>.
        /// </para>
        /// </remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid NctsDeclarationItemID
        {
            get
            {
                Guid propertyValue;
                if (GetInterceptor("NctsDeclarationItemID", GetNctsDeclarationItemIDImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetNctsDeclarationItemIDImpl();
            }
            set
            {
                if (!SetInterceptor("NctsDeclarationItemID", value, SetNctsDeclarationItemIDImpl)) SetNctsDeclarationItemIDImpl(value);
            }
        }

        private Guid GetNctsDeclarationItemIDImpl()
        {
            return (Guid)GetColumnValue(NctsDeclarationItemIDColumn, typeof(Guid), false);
        }

        private void SetNctsDeclarationItemIDImpl(Guid value)
        {
            SetColumnValue(NctsDeclarationItemIDColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="PackageKindID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn PackageKindIDColumn
        {
            get
            {
                return this.TypedTable.PackageKindIDColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>PackageKindID</c> as <see cref="System.Guid"/> column <c>PackageKindID</c>.
        /// </summary>
        /// <remarks>
        /// This is a mandatory column.
        /// <para>
        /// Maximum length is <c>16</c>.
        /// </para>
        /// </remarks>
        [DBDataType(typeof(Guid))]
        public virtual Guid PackageKindID
        {
            get
            {
                Guid propertyValue;
                if (GetInterceptor("PackageKindID", GetPackageKindIDImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetPackageKindIDImpl();
            }
            set
            {
                if (!SetInterceptor("PackageKindID", value, SetPackageKindIDImpl)) SetPackageKindIDImpl(value);
            }
        }

        private Guid GetPackageKindIDImpl()
        {
            return (Guid)GetColumnValue(PackageKindIDColumn, typeof(Guid), false);
        }

        private void SetPackageKindIDImpl(Guid value)
        {
            SetColumnValue(PackageKindIDColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="NumberOfPackages"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NumberOfPackagesColumn
        {
            get
            {
                return this.TypedTable.NumberOfPackagesColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>NumberOfPackages</c> as <see cref="System.Int32"/> column <c>NumberOfPackages</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>4</c>.
        /// </para>
        /// </remarks>
        [DBDataType(typeof(int))]
        public virtual Nullable<int> NumberOfPackages
        {
            get
            {
                Nullable<int> propertyValue;
                if (GetInterceptor("NumberOfPackages", GetNumberOfPackagesImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetNumberOfPackagesImpl();
            }
            set
            {
                if (!SetInterceptor("NumberOfPackages", value, SetNumberOfPackagesImpl)) SetNumberOfPackagesImpl(value);
            }
        }

        private Nullable<int> GetNumberOfPackagesImpl()
        {
            return (Nullable<int>)GetColumnValue(NumberOfPackagesColumn, typeof(int), true);
        }

        private void SetNumberOfPackagesImpl(Nullable<int> value)
        {
            SetColumnValue(NumberOfPackagesColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="Marks"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn MarksColumn
        {
            get
            {
                return this.TypedTable.MarksColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>Marks</c> as <see cref="System.String"/> column <c>Marks</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>84</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(42)]
        [DBDataType(typeof(string))]
        public virtual string Marks
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("Marks", GetMarksImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetMarksImpl();
            }
            set
            {
                if (!SetInterceptor("Marks", value, SetMarksImpl)) SetMarksImpl(value);
            }
        }

        private string GetMarksImpl()
        {
            return (string)GetColumnValue(MarksColumn, typeof(string), true);
        }

        private void SetMarksImpl(string value)
        {
            SetColumnValue(MarksColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="T:System.Data.DataColumn"/> used by the <see cref="PackageTypeCode"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn PackageTypeCodeColumn
        {
            get
            {
                return this.TypedTable.PackageTypeCodeColumn;
            }
        }

        /// <summary>
        /// Exposes property <c>PackageTypeCode</c> as <see cref="System.String"/> column <c>PackageTypeCode</c>.
        /// </summary>
        /// <remarks>
        /// This is a nullable column.
        /// <para>
        /// Maximum length is <c>4</c>.
        /// </para>
        /// </remarks>
        [MaxTextLength(2)]
        [DBDataType(typeof(string))]
        public virtual string PackageTypeCode
        {
            get
            {
                string propertyValue;
                if (GetInterceptor("PackageTypeCode", GetPackageTypeCodeImpl, out propertyValue))
                {
                    return propertyValue;
                }
                return GetPackageTypeCodeImpl();
            }
            set
            {
                if (!SetInterceptor("PackageTypeCode", value, SetPackageTypeCodeImpl)) SetPackageTypeCodeImpl(value);
            }
        }

        private string GetPackageTypeCodeImpl()
        {
            return (string)GetColumnValue(PackageTypeCodeColumn, typeof(string), true);
        }

        private void SetPackageTypeCodeImpl(string value)
        {
            SetColumnValue(PackageTypeCodeColumn, value);
        }

        /// <summary>
        /// Provides metadata for the <c>NctsPackageID</c> property.
        /// </summary>        
        public static readonly EntityColumn NctsPackageIDEntityColumn = new EntityColumn(typeof(NctsPackage), "NctsPackageID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>NctsDeclarationItemID</c> property.
        /// </summary>        
        public static readonly EntityColumn NctsDeclarationItemIDEntityColumn = new EntityColumn(typeof(NctsPackage), "NctsDeclarationItemID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>PackageKindID</c> property.
        /// </summary>        
        public static readonly EntityColumn PackageKindIDEntityColumn = new EntityColumn(typeof(NctsPackage), "PackageKindID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>NumberOfPackages</c> property.
        /// </summary>        
        public static readonly EntityColumn NumberOfPackagesEntityColumn = new EntityColumn(typeof(NctsPackage), "NumberOfPackages", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>Marks</c> property.
        /// </summary>        
        public static readonly EntityColumn MarksEntityColumn = new EntityColumn(typeof(NctsPackage), "Marks", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Provides metadata for the <c>PackageTypeCode</c> property.
        /// </summary>        
        public static readonly EntityColumn PackageTypeCodeEntityColumn = new EntityColumn(typeof(NctsPackage), "PackageTypeCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    }
}
