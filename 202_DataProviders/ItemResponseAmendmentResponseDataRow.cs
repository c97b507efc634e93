using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>

	/// The generated base for <see cref="ItemResponseAmendmentResponse"/> that maps to the DataTable <c>ItemResponseAmendmentResponse</c>.

	/// </summary>

	[Serializable]

	public abstract class ItemResponseAmendmentResponseDataRow: DeclarationBusinessObjectBase, IRdbEntity {

		/// <summary>

		/// Creates a new instance.

		/// </summary>

		/// <param name="pRowBuilder">Used by the framework to create rows for the specific table.</param>

		protected ItemResponseAmendmentResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		/// <summary>

		/// Gets the table this row belongs to.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public new ItemResponseAmendmentResponseDataTable TypedTable {
			get {
				return (ItemResponseAmendmentResponseDataTable) base.Table;
			}
		}

		/// <summary>

		/// Returns the <c>Type</c> of the DataTable this row belongs to.

		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public static new Type GetTableType() {
			return typeof(ItemResponseAmendmentResponseDataTable);
		}

		/// <summary>

		/// Gets the where-clause augment defined for this row's DataTable.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}

		/// <summary>

		/// Specifies whether DISTINCT should be forced on the query for the DataTable this row belongs to.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

        /// <summary>
        /// The AmendmentResponse Parent AmendmentResponse is a required relationship e.g. An AmendmentResponse must have a parent AmendmentResponse.
        /// </summary>

        [RelationProperty("AmendmentResponse_ItemResponseAmendmentResponse", QueryDirection.ToParent)]
        public virtual AmendmentResponse AmendmentResponse {
            get {
                AmendmentResponse val; if (GetInterceptor("AmendmentResponse", () => GetAmendmentResponseImpl(), out val)) return val;
                return GetAmendmentResponseImpl();
            }
            set {
                if (!SetInterceptor("AmendmentResponse", value, (newValue) => SetAmendmentResponseImpl(newValue))) SetAmendmentResponseImpl(value);
            }
        }

        private AmendmentResponse GetAmendmentResponseImpl() {
            return GetParent<AmendmentResponse>(EntityRelations.AmendmentResponse_ItemResponseAmendmentResponse, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetAmendmentResponseImpl(AmendmentResponse value) {
            if (value == null)
                SetNull(AmendmentResponseIDColumn);
            else
                SetColumnValue(AmendmentResponseIDColumn, value, value.AmendmentResponseIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("AmendmentResponse"));
        }
        /// <summary>
        /// The ItemResponse Parent ItemResponse is a required relationship e.g. An ItemResponse must have a parent ItemResponse.
        /// </summary>

        [RelationProperty("ItemResponse_ItemResponseAmendmentResponse", QueryDirection.ToParent)]
        public virtual ItemResponse ItemResponse {
            get {
                ItemResponse val; if (GetInterceptor("ItemResponse", () => GetItemResponseImpl(), out val)) return val;
                return GetItemResponseImpl();
            }
            set {
                if (!SetInterceptor("ItemResponse", value, (newValue) => SetItemResponseImpl(newValue))) SetItemResponseImpl(value);
            }
        }

        private ItemResponse GetItemResponseImpl() {
            return GetParent<ItemResponse>(EntityRelations.ItemResponse_ItemResponseAmendmentResponse, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetItemResponseImpl(ItemResponse value) {
            if (value == null)
                SetNull(ItemResponseIDColumn);
            else
                SetColumnValue(ItemResponseIDColumn, value, value.ItemResponseIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("ItemResponse"));
        }

		/// <summary>

		/// Gets the <see cref="EntityColumn"/> for <see cref="ItemResponseAmendmentResponseID"/>.

		/// </summary>

        public static readonly EntityColumn ItemResponseAmendmentResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseAmendmentResponse), "ItemResponseAmendmentResponseID", typeof(Guid), false, true, false, DataSourceAccessType.Any);
		/// <summary>

		/// Gets the <see cref="DataColumn"/> for <see cref="ItemResponseAmendmentResponseID"/>.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual DataColumn ItemResponseAmendmentResponseIDColumn {
			get {
				return TypedTable.ItemResponseAmendmentResponseIDColumn;
			}
		}

		/// <summary>

		/// Gets the value of the <see cref="ItemResponseAmendmentResponse.ItemResponseAmendmentResponseID"/> property.

		/// </summary>

		[DBDataType(typeof(Guid))]

		public virtual Guid ItemResponseAmendmentResponseID {
			get {
                Guid val; if (GetInterceptor<Guid>("ItemResponseAmendmentResponseID", () => GetItemResponseAmendmentResponseIDImpl(), out val)) return val;
                return GetItemResponseAmendmentResponseIDImpl();
			}
		}
        private Guid GetItemResponseAmendmentResponseIDImpl() {
            return (Guid) GetColumnValue(ItemResponseAmendmentResponseIDColumn, typeof(Guid), false);
        }

		/// <summary>

		/// Gets the <see cref="EntityColumn"/> for <see cref="ItemResponseID"/>.

		/// </summary>

        public static readonly EntityColumn ItemResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseAmendmentResponse), "ItemResponseID", typeof(Guid), false, false, false, DataSourceAccessType.Any);
		/// <summary>

		/// Gets the <see cref="DataColumn"/> for <see cref="ItemResponseID"/>.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual DataColumn ItemResponseIDColumn {
			get {
				return TypedTable.ItemResponseIDColumn;
			}
		}

		/// <summary>

		/// Gets or sets the value of the <see cref="ItemResponseAmendmentResponse.ItemResponseID"/> property.

		/// </summary>

		[DBDataType(typeof(Guid))]

		public virtual Guid ItemResponseID {
			get {
                Guid val; if (GetInterceptor<Guid>("ItemResponseID", () => GetItemResponseIDImpl(), out val)) return val;
                return GetItemResponseIDImpl();
			}
			set {
                if (!SetInterceptor<Guid>("ItemResponseID", value, (newValue) => SetItemResponseIDImpl(newValue))) SetItemResponseIDImpl(value);
			}
		}
        private Guid GetItemResponseIDImpl() {
            return (Guid) GetColumnValue(ItemResponseIDColumn, typeof(Guid), false);
        }
        private void SetItemResponseIDImpl(Guid value) {
            SetColumnValue(ItemResponseIDColumn, value);
        }

		/// <summary>

		/// Gets the <see cref="EntityColumn"/> for <see cref="AmendmentResponseID"/>.

		/// </summary>

        public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(ItemResponseAmendmentResponse), "AmendmentResponseID", typeof(Guid), false, false, false, DataSourceAccessType.Any);
		/// <summary>

		/// Gets the <see cref="DataColumn"/> for <see cref="AmendmentResponseID"/>.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual DataColumn AmendmentResponseIDColumn {
			get {
				return TypedTable.AmendmentResponseIDColumn;
			}
		}

		/// <summary>

		/// Gets or sets the value of the <see cref="ItemResponseAmendmentResponse.AmendmentResponseID"/> property.

		/// </summary>

		[DBDataType(typeof(Guid))]

		public virtual Guid AmendmentResponseID {
			get {
                Guid val; if (GetInterceptor<Guid>("AmendmentResponseID", () => GetAmendmentResponseIDImpl(), out val)) return val;
                return GetAmendmentResponseIDImpl();
			}
			set {
                if (!SetInterceptor<Guid>("AmendmentResponseID", value, (newValue) => SetAmendmentResponseIDImpl(newValue))) SetAmendmentResponseIDImpl(value);
			}
		}
        private Guid GetAmendmentResponseIDImpl() {
            return (Guid) GetColumnValue(AmendmentResponseIDColumn, typeof(Guid), false);
        }
        private void SetAmendmentResponseIDImpl(Guid value) {
            SetColumnValue(AmendmentResponseIDColumn, value);
        }
	}
}
