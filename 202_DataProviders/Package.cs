using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
	/// Auto-generated entity class for the 'Declaration.Package' table.
	/// </summary>
	[Serializable()]
	public sealed class Package : PackageDataRow {
		            
		/// <summary>
        /// Private parameterless constructor to enfore the use of the factory methods.
		/// </summary>
		private Package() : this(null) {}

        /// <summary>
        /// Public use constructor - do NOT use, will be private in version 7.
        /// </summary>
        public Package(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) {
		}

        /// <summary>
        /// Factory method for constructing entities of this class that are <i>attached</i> to
        /// the <see cref="PersistenceManager"/> of the given item and related to that item.
        /// </summary>
        /// <param name="itemToRelateTo">The item the newly created package belongs to.</param>
        /// <returns>The newly created entity instance.</returns>
		internal static Package Create( Item itemToRelateTo ) {
            Package entity = Create<Package>( itemToRelateTo.PersistenceManager );
            entity.Item = itemToRelateTo;
			return entity;
		}
	}
	
	
	/// <summary>
    /// Auto-generated <see cref="EntityTable"/> subclass for the 'Declaration.Package' table.
	/// </summary>
    [Serializable()]
    [BindingBrowsableAttribute(false)]

    public class PackageDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Constructs a new instance using the default schema settings.
        /// </summary>
        public PackageDataTable() {
		}
                
        /// <summary>
        /// Protected constructor used when deserializing an instance.
        /// </summary>
        /// <param name="pInfo"></param>
        /// <param name="pContext"></param>
        protected PackageDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }
        
        /// <summary>
		/// Returns a new instance of the entity class for the current row.
		/// </summary>
		/// <param name="pRowBuilder"></param>
		/// <returns></returns>
		protected override DataRow NewRowFromBuilder( DataRowBuilder pRowBuilder ) {
			return new Package( pRowBuilder );
		}
		
        /// <summary>
        /// Returns the <see cref="DataRow"/> subclass type of the current row.
        /// </summary>
        /// <returns></returns>
		protected override System.Type GetRowType() {
			return typeof( Package );
		}
		
        /// <summary>
        /// Returns the data source key name.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the PackageID database column.
        /// </summary>
        public DataColumn PackageIDColumn {
            get {
                if (this.mPackageIDColumn != null) {
                    return this.mPackageIDColumn;
                }
                this.mPackageIDColumn = this.GetColumn("PackageID", true);
                return this.mPackageIDColumn;
            }
        }
        private DataColumn mPackageIDColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the ItemID database column.
        /// </summary>
        public DataColumn ItemIDColumn {
            get {
                if (this.mItemIDColumn != null) {
                    return this.mItemIDColumn;
                }
                this.mItemIDColumn = this.GetColumn("ItemID", true);
                return this.mItemIDColumn;
            }
        }
        private DataColumn mItemIDColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the KindID database column.
        /// </summary>
        public DataColumn KindIDColumn {
            get {
                if (this.mKindIDColumn != null) {
                    return this.mKindIDColumn;
                }
                this.mKindIDColumn = this.GetColumn("KindID", true);
                return this.mKindIDColumn;
            }
        }
        private DataColumn mKindIDColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the NumberOfPackages database column.
        /// </summary>
        public DataColumn NumberOfPackagesColumn {
            get {
                if (this.mNumberOfPackagesColumn != null) {
                    return this.mNumberOfPackagesColumn;
                }
                this.mNumberOfPackagesColumn = this.GetColumn("NumberOfPackages", true);
                return this.mNumberOfPackagesColumn;
            }
        }
        private DataColumn mNumberOfPackagesColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the Marks database column.
        /// </summary>
        public DataColumn MarksColumn {
            get {
                if (this.mMarksColumn != null) {
                    return this.mMarksColumn;
                }
                this.mMarksColumn = this.GetColumn("Marks", true);
                return this.mMarksColumn;
            }
        }
        private DataColumn mMarksColumn;

        /// <summary>
        /// Gets the <see cref="DataColumn"/> that corresponds to the RowVersion database column.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if (this.mRowVersionColumn != null) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = this.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        private DataColumn mRowVersionColumn;
		
		/// <summary>
		/// CreateTableMappingInfo
		/// </summary>
		/// <returns></returns>
        protected override TableMappingInfo CreateTableMappingInfo() {

			RdbTableMappingInfo mapping = new RdbTableMappingInfo(this);
			mapping.SourceOwnerName = "Declaration";
			mapping.SourceTableName = "Package";
            mapping.ConcurrencyColumnName = "RowVersion";
			mapping.SourceColumnNames = "*";

			DataColumnMappingCollection tableMappings = mapping.TableMapping.ColumnMappings;
            tableMappings.Clear();
			
			tableMappings.Add("PackageID", "PackageID");
			tableMappings.Add("ItemID", "ItemID");
			tableMappings.Add("KindID", "KindID");
			tableMappings.Add("NumberOfPackages", "NumberOfPackages");
			tableMappings.Add("Marks", "Marks");
			tableMappings.Add("RowVersion", "RowVersion");
			return mapping;	
		}

        /// <summary>
        /// UpdateTableMappingInfo
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
        }

        /// <summary>
        /// Configures each <see cref="DataColumn"/> in this instance.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            
            this.PackageIDColumn.Caption = "PackageID";
            
            
            this.ItemIDColumn.Caption = "ItemID";
            
            
            this.KindIDColumn.Caption = "KindID";
            
            
            this.NumberOfPackagesColumn.Caption = "NumberOfPackages";
            
            
            this.MarksColumn.Caption = "Marks";
            
            
            this.RowVersionColumn.Caption = "RowVersion";
            
		}
	}

}
