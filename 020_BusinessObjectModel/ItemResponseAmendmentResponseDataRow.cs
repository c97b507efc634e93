/*
 * Models a link record that ties one ItemResponse to one AmendmentResponse through two Guid
 * foreign-key columns, alongside its own Guid identifier. The typed table creates
 * ItemResponseAmendmentResponse rows through the ADO.NET NewRowFromBuilder hook. It looks up its
 * three DataColumns by name on first use, caches them, and maps them to the
 * Declaration.ItemResponseAmendmentResponse source. Each row property calls GetInterceptor or
 * SetInterceptor first and falls back to a private Impl method, which reads or writes the column
 * reached through TypedTable. The relation properties and the raw ID properties write the same
 * foreign-key columns, so either path changes the stored key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    ///  ItemResponseAmendmentResponse entity.
    /// </summary>
    [Serializable]
    public sealed class ItemResponseAmendmentResponse : ItemResponseAmendmentResponseDataRow
    {
        /// <summary>
        /// Prevent default construction.
        /// </summary>
        private ItemResponseAmendmentResponse()
            : this(null)
        {
        }

        /// <summary>
        /// Please use the <see cref="System.Data.DataRow.Table">Table</see> property's
        /// <see cref="ItemResponseAmendmentResponseDataTable.NewRow">NewRow()</see> method to construct instances of <see cref="ItemResponseAmendmentResponse"/>.
        /// </summary>
        /// <param name="pRowBuilder">Used by ADO.NET internally - do not supply explicitly.</param>
        public ItemResponseAmendmentResponse(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
    }

    /// <summary>
    ///  Represents the strongly named DataTable class.
    /// </summary>
    [Serializable()]
    [BindingBrowsableAttribute(false)]
    public class ItemResponseAmendmentResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        // Columns
        internal DataColumn mItemResponseAmendmentResponseIDColumn;
        /// <summary>
        /// These backing fields stay null until the matching accessor first looks the column up.
        /// Being internal, they can also be set from elsewhere in the assembly, and any non-null
        /// value is returned without a new lookup.
        /// </summary>
        internal DataColumn mItemResponseIDColumn;
        internal DataColumn mAmendmentResponseIDColumn;
        /// <summary>
        /// Constructs an <see cref="ItemResponseAmendmentResponseDataTable"/>.
        /// </summary>
        public ItemResponseAmendmentResponseDataTable()
        {
        }

        /// <summary>
        /// ADO.NET uses this signature to rebuild the serializable DataTable, so removing it would
        /// stop the table from being deserialized.
        /// </summary>
        protected ItemResponseAmendmentResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        /// <summary>
        /// DataTable.NewRow routes through this hook, so every row this table creates is an
        /// ItemResponseAmendmentResponse. GetRowType below must report the same type.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new ItemResponseAmendmentResponse(pRowBuilder);
        }

        /// <summary>
        /// Tells ADO.NET the row type, which has to match the type built in NewRowFromBuilder.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(ItemResponseAmendmentResponse);
        }

        /// <summary>
        /// This is the same fixed key that ItemResponseDataTable returns, and it holds for every
        /// instance of the table.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

        public DataColumn ItemResponseAmendmentResponseIDColumn
        {
            get
            {
                // On the first read, GetColumn is called with the column name and the result is
                // stored. Later reads return the cached DataColumn, and if GetColumn gave back
                // null the lookup simply repeats on the next read.
                if (mItemResponseAmendmentResponseIDColumn != null) return mItemResponseAmendmentResponseIDColumn;
                mItemResponseAmendmentResponseIDColumn = GetColumn("ItemResponseAmendmentResponseID", true);
                return mItemResponseAmendmentResponseIDColumn;
            }
        }

        public DataColumn ItemResponseIDColumn
        {
            get
            {
                if (mItemResponseIDColumn != null) return mItemResponseIDColumn;
                // This uses the same cached lookup, by the name ItemResponseID.
                mItemResponseIDColumn = GetColumn("ItemResponseID", true);
                return mItemResponseIDColumn;
            }
        }

        public DataColumn AmendmentResponseIDColumn
        {
            get
            {
                if (mAmendmentResponseIDColumn != null) return mAmendmentResponseIDColumn;
                // This uses the same cached lookup, by the name AmendmentResponseID.
                mAmendmentResponseIDColumn = GetColumn("AmendmentResponseID", true);
                return mAmendmentResponseIDColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // The mapping is bound to this table instance, with owner Declaration and source table
            // ItemResponseAmendmentResponse.
            RdbTableMappingInfo tableMapInfo = new RdbTableMappingInfo(this);
            tableMapInfo.SourceOwnerName = "Declaration";
            tableMapInfo.SourceTableName = "ItemResponseAmendmentResponse";
            tableMapInfo.ConcurrencyColumnName = "";
            tableMapInfo.SourceColumnNames = "*";
            var mappings = tableMapInfo.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the three pairs added below, whatever the
            // RdbTableMappingInfo constructor put there. Each pair uses one name on both sides, so
            // renaming a DataColumn means changing its pair here as well.
            mappings.Clear();

            mappings.Add("ItemResponseAmendmentResponseID", "ItemResponseAmendmentResponseID");
            mappings.Add("ItemResponseID", "ItemResponseID");
            mappings.Add("AmendmentResponseID", "AmendmentResponseID");
            return tableMapInfo;
        }

        protected override void UpdateTableMappingInfo()
        {
            // This adds no step of its own and only runs the base update.
            base.UpdateTableMappingInfo();
        }

        public override void InitColumnProperties()
        {
            // The base runs first. Each accessor read afterwards also fills its column cache, and
            // the caption is set to the column's own name.
            base.InitColumnProperties();
            ItemResponseAmendmentResponseIDColumn.Caption = "ItemResponseAmendmentResponseID";
            ItemResponseIDColumn.Caption = "ItemResponseID";
            AmendmentResponseIDColumn.Caption = "AmendmentResponseID";
        }
    }

    /// <summary>
    /// Class which defines structure of the row for ItemResponseAmendmentResponse table.
    /// </summary>
    [Serializable()]
    public abstract class ItemResponseAmendmentResponseDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// This is called from the ItemResponseAmendmentResponse constructor, and the builder is
        /// handed to the base unchanged.
        /// </summary>
        protected ItemResponseAmendmentResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new ItemResponseAmendmentResponseDataTable TypedTable
        {
            get
            {
                // The cast throws InvalidCastException if the row sits in any other DataTable
                // type, and every column accessor and Impl method below goes through it.
                return (ItemResponseAmendmentResponseDataTable)Table;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Because this is static, it gives the table type without needing a row instance.
            return typeof(ItemResponseAmendmentResponseDataTable);
        }

        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                // This is a virtual default. The sealed ItemResponseAmendmentResponse in this file
                // overrides neither this nor ForceSqlDistinct, so its rows return the values
                // written here.
                return "";
            }
        }

        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }

        [RelationProperty("AmendmentResponse_ItemResponseAmendmentResponse", QueryDirection.ParentQuery)]
        public virtual AmendmentResponse AmendmentResponse
        {
            get
            {
                AmendmentResponse value;
                // The interceptor's out value is used only when GetInterceptor returns true.
                // Otherwise the parent is loaded through GetAmendmentResponseImpl.
                if (GetInterceptor("AmendmentResponse", new PropertyGetterCore<AmendmentResponse>(GetAmendmentResponseImpl), out value))
                {
                    return value;
                }
                return GetAmendmentResponseImpl();
            }
            set
            {
                // When SetInterceptor returns true, SetAmendmentResponseImpl is not called here.
                // The interceptor is given the core setter as a delegate.
                if (!SetInterceptor("AmendmentResponse", value, new PropertySetterCore<AmendmentResponse>(SetAmendmentResponseImpl)))
                {
                    SetAmendmentResponseImpl(value);
                }
            }
        }
        
        private AmendmentResponse GetAmendmentResponseImpl()
        {
            // The parent is read across the relation on every call, and nothing is cached in this
            // class.
            return GetParent<AmendmentResponse>(EntityRelations.AmendmentResponse_ItemResponseAmendmentResponse, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetAmendmentResponseImpl(AmendmentResponse value)
        {
            if (value == null)
            {
                // A null parent clears the foreign key rather than leaving the previous key in
                // place.
                SetNull(TypedTable.AmendmentResponseIDColumn);
            }
            else
            {
                // This passes the parent together with its AmendmentResponseIDColumn, pairing this
                // row's foreign-key column with the parent's key column instead of taking a Guid
                // from the caller.
                SetColumnValue(TypedTable.AmendmentResponseIDColumn, value, value.AmendmentResponseIDColumn);
            }

            // This is raised after either branch, under the relation name AmendmentResponse; the
            // AmendmentResponseID property name is not raised here.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AmendmentResponse"));
        }

        [RelationProperty("ItemResponse_ItemResponseAmendmentResponse", QueryDirection.ParentQuery)]
        public virtual ItemResponse ItemResponse
        {
            get
            {
                ItemResponse value;
                // This follows the same interceptor-then-Impl order as AmendmentResponse, over the
                // ItemResponse relation.
                if (GetInterceptor("ItemResponse", new PropertyGetterCore<ItemResponse>(GetItemResponseImpl), out value))
                {
                    return value;
                }
                return GetItemResponseImpl();
            }
            set
            {
                // A true result from SetInterceptor skips SetItemResponseImpl.
                if (!SetInterceptor("ItemResponse", value, new PropertySetterCore<ItemResponse>(SetItemResponseImpl)))
                {
                    SetItemResponseImpl(value);
                }
            }
        }
        
        private ItemResponse GetItemResponseImpl()
        {
            return GetParent<ItemResponse>(EntityRelations.ItemResponse_ItemResponseAmendmentResponse, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetItemResponseImpl(ItemResponse value)
        {
            if (value == null)
            {
                // Assigning null clears ItemResponseID instead of keeping the old key.
                SetNull(TypedTable.ItemResponseIDColumn);
            }
            else
            {
                // The parent's ItemResponseIDColumn is passed with the parent, so the key is set
                // from the parent's own key column.
                SetColumnValue(TypedTable.ItemResponseIDColumn, value, value.ItemResponseIDColumn);
            }

            // Only the relation name is announced, not ItemResponseID.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ItemResponse"));
        }

        /// <summary>
        /// The strongly typed column for 'ItemResponseAmendmentResponse.ItemResponseAmendmentResponseID'.
        /// </summary>
        public static readonly EntityColumn ItemResponseAmendmentResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseAmendmentResponse), "ItemResponseAmendmentResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Gets a reference to the <see cref="DataColumn"/> object that holds the value of <see cref="ItemResponseAmendmentResponseID"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn ItemResponseAmendmentResponseIDColumn
        {
            get
            {
                // This forwards to the table's cached column, so the row and the table share one
                // DataColumn instance.
                return TypedTable.ItemResponseAmendmentResponseIDColumn;
            }
        }

        /// <summary>
        /// Gets the value of ItemResponseAmendmentResponseID.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ItemResponseAmendmentResponseID
        {
            get
            {
                System.Guid value;
                // The identifier has a getter only. Of the three EntityColumn definitions, only
                // this one passes true as the fifth constructor argument.
                if (GetInterceptor("ItemResponseAmendmentResponseID", new PropertyGetterCore<System.Guid>(GetItemResponseAmendmentResponseIDImpl), out value))
                {
                    return value;
                }
                return GetItemResponseAmendmentResponseIDImpl();
            }
        }

        private System.Guid GetItemResponseAmendmentResponseIDImpl()
        {
            // GetColumnValue returns object and the cast unboxes it, so anything other than a
            // boxed Guid coming back makes this throw.
            return (System.Guid)GetColumnValue(TypedTable.ItemResponseAmendmentResponseIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// The strongly typed column for 'ItemResponseAmendmentResponse.ItemResponseID'.
        /// </summary>
        public static readonly EntityColumn ItemResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseAmendmentResponse), "ItemResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Gets a reference to the <see cref="DataColumn"/> object that holds the value of <see cref="ItemResponseID"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn ItemResponseIDColumn
        {
            get
            {
                return TypedTable.ItemResponseIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of ItemResponseID.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ItemResponseID
        {
            get
            {
                System.Guid value;
                // If the interceptor does not handle the read, the value comes straight from the
                // column.
                if (GetInterceptor("ItemResponseID", new PropertyGetterCore<System.Guid>(GetItemResponseIDImpl), out value))
                {
                    return value;
                }
                return GetItemResponseIDImpl();
            }

            set
            {
                // This writes the same column as the ItemResponse setter, but this path raises no
                // ItemResponse PropertyChanged of its own.
                if (!SetInterceptor("ItemResponseID", value, new PropertySetterCore<System.Guid>(SetItemResponseIDImpl)))
                {
                    SetItemResponseIDImpl(value);
                }
            }
        }

        private System.Guid GetItemResponseIDImpl()
        {
            // The unboxing cast needs a boxed Guid, just as for the identifier.
            return (System.Guid)GetColumnValue(TypedTable.ItemResponseIDColumn, typeof(System.Guid), false);
        }

        private void SetItemResponseIDImpl(System.Guid value)
        {
            // The Guid is written as given, without checking that an ItemResponse with that key
            // exists.
            SetColumnValue(TypedTable.ItemResponseIDColumn, value);
        }

        /// <summary>
        /// The strongly typed column for 'ItemResponseAmendmentResponse.AmendmentResponseID'.
        /// </summary>
        public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseAmendmentResponse), "AmendmentResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Gets a reference to the <see cref="DataColumn"/> object that holds the value of <see cref="AmendmentResponseID"/>.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn AmendmentResponseIDColumn
        {
            get
            {
                return TypedTable.AmendmentResponseIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets the value of AmendmentResponseID.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AmendmentResponseID
        {
            get
            {
                System.Guid value;
                // Reads go through the interceptor first and then the column.
                if (GetInterceptor("AmendmentResponseID", new PropertyGetterCore<System.Guid>(GetAmendmentResponseIDImpl), out value))
                {
                    return value;
                }
                return GetAmendmentResponseIDImpl();
            }

            set
            {
                // This shares the AmendmentResponseID column with the AmendmentResponse setter
                // without raising that property's PropertyChanged.
                if (!SetInterceptor("AmendmentResponseID", value, new PropertySetterCore<System.Guid>(SetAmendmentResponseIDImpl)))
                {
                    SetAmendmentResponseIDImpl(value);
                }
            }
        }

        private System.Guid GetAmendmentResponseIDImpl()
        {
            // Anything other than a boxed Guid from GetColumnValue makes the cast throw.
            return (System.Guid)GetColumnValue(TypedTable.AmendmentResponseIDColumn, typeof(System.Guid), false);
        }

        private void SetAmendmentResponseIDImpl(System.Guid value)
        {
            // The Guid is stored as given, and no parent lookup happens on this path.
            SetColumnValue(TypedTable.AmendmentResponseIDColumn, value);
        }
    }
}
