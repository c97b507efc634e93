using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>

	/// The generated base for <see cref="ItemParty"/> that maps to the DataTable <c>ItemParty</c>.

	/// </summary>

	[Serializable]

	public abstract class ItemPartyDataRow: DeclarationBusinessObjectBase, IRdbEntity {

		/// <summary>

		/// Creates a new instance.

		/// </summary>

		/// <param name="pRowBuilder">Used by the framework to create rows for the specific table.</param>

		protected ItemPartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		/// <summary>

		/// Gets the table this row belongs to.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public new ItemPartyDataTable TypedTable {
			get {
				return (ItemPartyDataTable) base.Table;
			}
		}

		/// <summary>

		/// Returns the <c>Type</c> of the DataTable this row belongs to.

		/// </summary>

		[EditorBrowsable(EditorBrowsableState.Advanced)]

		public static new Type GetTableType() {
			return typeof(ItemPartyDataTable);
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
        /// The Item Parent Item is a required relationship e.g. An ItemParty must have a parent Item.
        /// </summary>

        [RelationProperty("Item_ItemParty", QueryDirection.ToParent)]
        public virtual Item Item {
            get {
                Item val; if (GetInterceptor("Item", () => GetItemImpl(), out val)) return val;
                return GetItemImpl();
            }
            set {
                if (!SetInterceptor("Item", value, (newValue) => SetItemImpl(newValue))) SetItemImpl(value);
            }
        }

        private Item GetItemImpl() {
            return GetParent<Item>(EntityRelations.Item_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetItemImpl(Item value) {
            if (value == null)
                SetNull(ItemIDColumn);
            else
                SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Item"));
        }
        /// <summary>
        /// The Party Parent Party is a required relationship e.g. An Party must have a parent Party.
        /// </summary>

        [RelationProperty("Party_ItemParty", QueryDirection.ToParent)]
        public virtual Party Party {
            get {
                Party val; if (GetInterceptor("Party", () => GetPartyImpl(), out val)) return val;
                return GetPartyImpl();
            }
            set {
                if (!SetInterceptor("Party", value, (newValue) => SetPartyImpl(newValue))) SetPartyImpl(value);
            }
        }

        private Party GetPartyImpl() {
            return GetParent<Party>(EntityRelations.Party_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetPartyImpl(Party value) {
            if (value == null)
                SetNull(PartyIDColumn);
            else
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Party"));
        }
        /// <summary>
        /// The DeclarantParty Parent DeclarantParty is a required relationship e.g. An DeclarantParty must have a parent DeclarantParty.
        /// </summary>

        [RelationProperty("DeclarantParty_ItemParty", QueryDirection.ToParent)]
        public virtual DeclarantParty DeclarantParty {
            get {
                DeclarantParty val; if (GetInterceptor("DeclarantParty", () => GetDeclarantPartyImpl(), out val)) return val;
                return GetDeclarantPartyImpl();
            }
            set {
                if (!SetInterceptor("DeclarantParty", value, (newValue) => SetDeclarantPartyImpl(newValue))) SetDeclarantPartyImpl(value);
            }
        }

        private DeclarantParty GetDeclarantPartyImpl() {
            return GetParent<DeclarantParty>(EntityRelations.DeclarantParty_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDeclarantPartyImpl(DeclarantParty value) {
            if (value == null)
                SetNull(PartyIDColumn);
            else
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("DeclarantParty"));
        }
        /// <summary>
        /// The ConsigneeParty Parent ConsigneeParty is a required relationship e.g. An ConsigneeParty must have a parent ConsigneeParty.
        /// </summary>

        [RelationProperty("ConsigneeParty_ItemParty", QueryDirection.ToParent)]
        public virtual ConsigneeParty ConsigneeParty {
            get {
                ConsigneeParty val; if (GetInterceptor("ConsigneeParty", () => GetConsigneePartyImpl(), out val)) return val;
                return GetConsigneePartyImpl();
            }
            set {
                if (!SetInterceptor("ConsigneeParty", value, (newValue) => SetConsigneePartyImpl(newValue))) SetConsigneePartyImpl(value);
            }
        }

        private ConsigneeParty GetConsigneePartyImpl() {
            return GetParent<ConsigneeParty>(EntityRelations.ConsigneeParty_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetConsigneePartyImpl(ConsigneeParty value) {
            if (value == null)
                SetNull(PartyIDColumn);
            else
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("ConsigneeParty"));
        }
        /// <summary>
        /// The ConsignorParty Parent ConsignorParty is a required relationship e.g. An ConsignorParty must have a parent ConsignorParty.
        /// </summary>

        [RelationProperty("ConsignorParty_ItemParty", QueryDirection.ToParent)]
        public virtual ConsignorParty ConsignorParty {
            get {
                ConsignorParty val; if (GetInterceptor("ConsignorParty", () => GetConsignorPartyImpl(), out val)) return val;
                return GetConsignorPartyImpl();
            }
            set {
                if (!SetInterceptor("ConsignorParty", value, (newValue) => SetConsignorPartyImpl(newValue))) SetConsignorPartyImpl(value);
            }
        }

        private ConsignorParty GetConsignorPartyImpl() {
            return GetParent<ConsignorParty>(EntityRelations.ConsignorParty_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetConsignorPartyImpl(ConsignorParty value) {
            if (value == null)
                SetNull(PartyIDColumn);
            else
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("ConsignorParty"));
        }
        /// <summary>
        /// The QuasalixSupervisingOfficeParty Parent QuasalixSupervisingOfficeParty is a required relationship e.g. An QuasalixSupervisingOfficeParty must have a parent QuasalixSupervisingOfficeParty.
        /// </summary>

        [RelationProperty("QuasalixSupervisingOfficeParty_ItemParty", QueryDirection.ToParent)]
        public virtual QuasalixSupervisingOfficeParty QuasalixSupervisingOfficeParty {
            get {
                QuasalixSupervisingOfficeParty val; if (GetInterceptor("QuasalixSupervisingOfficeParty", () => GetQuasalixSupervisingOfficePartyImpl(), out val)) return val;
                return GetQuasalixSupervisingOfficePartyImpl();
            }
            set {
                if (!SetInterceptor("QuasalixSupervisingOfficeParty", value, (newValue) => SetQuasalixSupervisingOfficePartyImpl(newValue))) SetQuasalixSupervisingOfficePartyImpl(value);
            }
        }

        private QuasalixSupervisingOfficeParty GetQuasalixSupervisingOfficePartyImpl() {
            return GetParent<QuasalixSupervisingOfficeParty>(EntityRelations.QuasalixSupervisingOfficeParty_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetQuasalixSupervisingOfficePartyImpl(QuasalixSupervisingOfficeParty value) {
            if (value == null)
                SetNull(PartyIDColumn);
            else
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("QuasalixSupervisingOfficeParty"));
        }
        /// <summary>
        /// The PremisesParty Parent PremisesParty is a required relationship e.g. An PremisesParty must have a parent PremisesParty.
        /// </summary>

        [RelationProperty("PremisesParty_ItemParty", QueryDirection.ToParent)]
        public virtual PremisesParty PremisesParty {
            get {
                PremisesParty val; if (GetInterceptor("PremisesParty", () => GetPremisesPartyImpl(), out val)) return val;
                return GetPremisesPartyImpl();
            }
            set {
                if (!SetInterceptor("PremisesParty", value, (newValue) => SetPremisesPartyImpl(newValue))) SetPremisesPartyImpl(value);
            }
        }

        private PremisesParty GetPremisesPartyImpl() {
            return GetParent<PremisesParty>(EntityRelations.PremisesParty_ItemParty, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetPremisesPartyImpl(PremisesParty value) {
            if (value == null)
                SetNull(PartyIDColumn);
            else
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("PremisesParty"));
        }

		/// <summary>

		/// Gets the <see cref="EntityColumn"/> for <see cref="ItemPartyID"/>.

		/// </summary>

        public static readonly EntityColumn ItemPartyIDEntityColumn = new EntityColumn(typeof(ItemParty), "ItemPartyID", typeof(Guid), false, true, false, DataSourceAccessType.Any);
		/// <summary>

		/// Gets the <see cref="DataColumn"/> for <see cref="ItemPartyID"/>.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual DataColumn ItemPartyIDColumn {
			get {
				return TypedTable.ItemPartyIDColumn;
			}
		}

		/// <summary>

		/// Gets the value of the <see cref="ItemParty.ItemPartyID"/> property.

		/// </summary>

		[DBDataType(typeof(Guid))]

		public virtual Guid ItemPartyID {
			get {
                Guid val; if (GetInterceptor<Guid>("ItemPartyID", () => GetItemPartyIDImpl(), out val)) return val;
                return GetItemPartyIDImpl();
			}
		}
        private Guid GetItemPartyIDImpl() {
            return (Guid) GetColumnValue(ItemPartyIDColumn, typeof(Guid), false);
        }

		/// <summary>

		/// Gets the <see cref="EntityColumn"/> for <see cref="ItemID"/>.

		/// </summary>

        public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(ItemParty), "ItemID", typeof(Guid), false, false, false, DataSourceAccessType.Any);
		/// <summary>

		/// Gets the <see cref="DataColumn"/> for <see cref="ItemID"/>.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual DataColumn ItemIDColumn {
			get {
				return TypedTable.ItemIDColumn;
			}
		}

		/// <summary>

		/// Gets or sets the value of the <see cref="ItemParty.ItemID"/> property.

		/// </summary>

		[DBDataType(typeof(Guid))]

		public virtual Guid ItemID {
			get {
                Guid val; if (GetInterceptor<Guid>("ItemID", () => GetItemIDImpl(), out val)) return val;
                return GetItemIDImpl();
			}
			set {
                if (!SetInterceptor<Guid>("ItemID", value, (newValue) => SetItemIDImpl(newValue))) SetItemIDImpl(value);
			}
		}
        private Guid GetItemIDImpl() {
            return (Guid) GetColumnValue(ItemIDColumn, typeof(Guid), false);
        }
        private void SetItemIDImpl(Guid value) {
            SetColumnValue(ItemIDColumn, value);
        }

		/// <summary>

		/// Gets the <see cref="EntityColumn"/> for <see cref="PartyID"/>.

		/// </summary>

        public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(ItemParty), "PartyID", typeof(Guid), false, false, false, DataSourceAccessType.Any);
		/// <summary>

		/// Gets the <see cref="DataColumn"/> for <see cref="PartyID"/>.

		/// </summary>

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]

		public virtual DataColumn PartyIDColumn {
			get {
				return TypedTable.PartyIDColumn;
			}
		}

		/// <summary>

		/// Gets or sets the value of the <see cref="ItemParty.PartyID"/> property.

		/// </summary>

		[DBDataType(typeof(Guid))]

		public virtual Guid PartyID {
			get {
                Guid val; if (GetInterceptor<Guid>("PartyID", () => GetPartyIDImpl(), out val)) return val;
                return GetPartyIDImpl();
			}
			set {
                if (!SetInterceptor<Guid>("PartyID", value, (newValue) => SetPartyIDImpl(newValue))) SetPartyIDImpl(value);
			}
		}
        private Guid GetPartyIDImpl() {
            return (Guid) GetColumnValue(PartyIDColumn, typeof(Guid), false);
        }
        private void SetPartyIDImpl(Guid value) {
            SetColumnValue(PartyIDColumn, value);
        }
	}
}
