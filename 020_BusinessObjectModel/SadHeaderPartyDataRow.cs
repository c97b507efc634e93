using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable]
    public abstract class SadHeaderPartyDataRow : CYRETIXBusinessObject, IRdbEntity {

        #region Constructors
        protected SadHeaderPartyDataRow(System.Data.DataRowBuilder pRowBuilder): base(pRowBuilder) {
        }
        #endregion
        #region Table, Query and Metadata

        /// <summary>
        /// Gets the table associated with this <see cref="SadHeaderParty"/>.
        /// </summary>
		[BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public SadHeaderPartyDataTable TypedTable {
			get {
				return (SadHeaderPartyDataTable) Table;
			}
		}

        /// <summary>
        /// Gets the <see cref="SadHeaderPartyDataTable"/> that backs instances of the <see cref="SadHeaderPartyDataRow"/> type.
        /// </summary>
        /// <returns>The table type.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof (SadHeaderPartyDataTable);
        }

        /// <summary>
        /// Return SQL Where clause.
        /// </summary>
		[BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }

        /// <summary>
        /// Return Distinct flag.
        /// </summary>
		[BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }


        #endregion
		#region Relation Properties
        
        #region ConsigneeParty

        /// <summary>
        /// Gets and sets the <see cref="ConsigneeParty"/> referenced by the <see cref="PartyID"/> property.
        /// </summary>
		[RelationProperty("ConsigneeParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual ConsigneeParty ConsigneeParty {
			get {
				ConsigneeParty interceptorResult;
				if (GetInterceptor("ConsigneeParty", () => this.GetConsigneePartyImpl(), out interceptorResult))
					return interceptorResult;				
				return GetConsigneePartyImpl();
			}
			set {
				if (!SetInterceptor("ConsigneeParty", value, p => SetConsigneePartyImpl(p)))
					SetConsigneePartyImpl(value);
			}
        }

        private ConsigneeParty GetConsigneePartyImpl() {
			return GetParent<ConsigneeParty>(EntityRelations.ConsigneeParty_SadHeaderParty, 	PersistenceManager.DefaultQueryStrategy);
        }

		private void SetConsigneePartyImpl(ConsigneeParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
            OnPropertyChanged(new PropertyChangedEventArgs("ConsigneeParty"));
		}
        #endregion

        #region ConsignorParty

        /// <summary>
        /// Gets and sets the <see cref="ConsignorParty"/> referenced by the <see cref="PartyID"/> property.
        /// </summary>
		[RelationProperty("ConsignorParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual ConsignorParty ConsignorParty {
			get {
				ConsignorParty interceptorResult;
				if (GetInterceptor("ConsignorParty", () => this.GetConsignorPartyImpl(), out interceptorResult))
					return interceptorResult;				
				return GetConsignorPartyImpl();
			}
			set {
				if (!SetInterceptor("ConsignorParty", value, p => SetConsignorPartyImpl(p)))
					SetConsignorPartyImpl(value);
			}
        }

        private ConsignorParty GetConsignorPartyImpl() {
			return GetParent<ConsignorParty>(EntityRelations.ConsignorParty_SadHeaderParty, 	PersistenceManager.DefaultQueryStrategy);
        }

		private void SetConsignorPartyImpl(ConsignorParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
            OnPropertyChanged(new PropertyChangedEventArgs("ConsignorParty"));
		}
        #endregion

        #region DeclarantParty

        /// <summary>
        /// Gets and sets the <see cref="DeclarantParty"/> referenced by the <see cref="PartyID"/> property.
        /// </summary>
		[RelationProperty("DeclarantParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual DeclarantParty DeclarantParty {
			get {
				DeclarantParty interceptorResult;
				if (GetInterceptor("DeclarantParty", () => this.GetDeclarantPartyImpl(), out interceptorResult))
					return interceptorResult;				
				return GetDeclarantPartyImpl();
			}
			set {
				if (!SetInterceptor("DeclarantParty", value, p => SetDeclarantPartyImpl(p)))
					SetDeclarantPartyImpl(value);
			}
        }

        private DeclarantParty GetDeclarantPartyImpl() {
			return GetParent<DeclarantParty>(EntityRelations.DeclarantParty_SadHeaderParty, 	PersistenceManager.DefaultQueryStrategy);
        }

		private void SetDeclarantPartyImpl(DeclarantParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
            OnPropertyChanged(new PropertyChangedEventArgs("DeclarantParty"));
		}
        #endregion

        #region PremisesParty

        /// <summary>
        /// Gets and sets the <see cref="PremisesParty"/> referenced by the <see cref="PartyID"/> property.
        /// </summary>
		[RelationProperty("PremisesParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual PremisesParty PremisesParty {
			get {
				PremisesParty interceptorResult;
				if (GetInterceptor("PremisesParty", () => this.GetPremisesPartyImpl(), out interceptorResult))
					return interceptorResult;				
				return GetPremisesPartyImpl();
			}
			set {
				if (!SetInterceptor("PremisesParty", value, p => SetPremisesPartyImpl(p)))
					SetPremisesPartyImpl(value);
			}
        }

        private PremisesParty GetPremisesPartyImpl() {
			return GetParent<PremisesParty>(EntityRelations.PremisesParty_SadHeaderParty, 	PersistenceManager.DefaultQueryStrategy);
        }

		private void SetPremisesPartyImpl(PremisesParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
            OnPropertyChanged(new PropertyChangedEventArgs("PremisesParty"));
		}
        #endregion

        #region SadHeader

        /// <summary>
        /// Gets and sets the <see cref="SadHeader"/> referenced by the <see cref="SadHeaderID"/> property.
        /// </summary>
		[RelationProperty("SadHeader_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual SadHeader SadHeader {
			get {
				SadHeader interceptorResult;
				if (GetInterceptor("SadHeader", () => this.GetSadHeaderImpl(), out interceptorResult))
					return interceptorResult;				
				return GetSadHeaderImpl();
			}
			set {
				if (!SetInterceptor("SadHeader", value, p => SetSadHeaderImpl(p)))
					SetSadHeaderImpl(value);
			}
        }

        private SadHeader GetSadHeaderImpl() {
			return GetParent<SadHeader>(EntityRelations.SadHeader_SadHeaderParty, 	PersistenceManager.DefaultQueryStrategy);
        }

		private void SetSadHeaderImpl(SadHeader value) {
			if (value == null) {
				SetNull(SadHeaderIDColumn);
			} else {
				SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
			}
            OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
		}
        #endregion

        #region QuasalixSupervisingOfficeParty

        /// <summary>
        /// Gets and sets the <see cref="QuasalixSupervisingOfficeParty"/> referenced by the <see cref="PartyID"/> property.
        /// </summary>
		[RelationProperty("QuasalixSupervisingOfficeParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual QuasalixSupervisingOfficeParty QuasalixSupervisingOfficeParty {
			get {
				QuasalixSupervisingOfficeParty interceptorResult;
				if (GetInterceptor("QuasalixSupervisingOfficeParty", () => this.GetQuasalixSupervisingOfficePartyImpl(), out interceptorResult))
					return interceptorResult;				
				return GetQuasalixSupervisingOfficePartyImpl();
			}
			set {
				if (!SetInterceptor("QuasalixSupervisingOfficeParty", value, p => SetQuasalixSupervisingOfficePartyImpl(p)))
					SetQuasalixSupervisingOfficePartyImpl(value);
			}
        }

        private QuasalixSupervisingOfficeParty GetQuasalixSupervisingOfficePartyImpl() {
			return GetParent<QuasalixSupervisingOfficeParty>(EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty, 	PersistenceManager.DefaultQueryStrategy);
        }

		private void SetQuasalixSupervisingOfficePartyImpl(QuasalixSupervisingOfficeParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
            OnPropertyChanged(new PropertyChangedEventArgs("QuasalixSupervisingOfficeParty"));
		}
        #endregion
		#endregion

        #region Typed Data Access - Individual Properties

		#region SadHeaderPartyID

        /// <summary>
        /// Gets the underlying data table column for <see cref="SadHeaderPartyID"/> 
        /// avoiding a dependency on a typed table.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SadHeaderPartyIDColumn {
            get {
                return TypedTable.SadHeaderPartyIDColumn;
            }
		}

        /// <summary>
        /// Gets the value of the <see cref="SadHeaderPartyID"/> property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid SadHeaderPartyID {
			get {
				Guid interceptorResult;
				if (GetInterceptor<Guid>("SadHeaderPartyID", () => this.GetSadHeaderPartyIDImpl(), out interceptorResult))
					return interceptorResult;				
				return GetSadHeaderPartyIDImpl();
			}
		}

        private Guid GetSadHeaderPartyIDImpl() {
			return (Guid) GetColumnValue(SadHeaderPartyIDColumn, typeof(Guid), false);
        }

		#endregion

		#region SadHeaderID

        /// <summary>
        /// Gets the underlying data table column for <see cref="SadHeaderID"/> 
        /// avoiding a dependency on a typed table.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SadHeaderIDColumn {
            get {
                return TypedTable.SadHeaderIDColumn;
            }
		}

        /// <summary>
        /// Gets and set the value of the <see cref="SadHeaderID"/> property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid SadHeaderID {
			get {
				Guid interceptorResult;
				if (GetInterceptor<Guid>("SadHeaderID", () => this.GetSadHeaderIDImpl(), out interceptorResult))
					return interceptorResult;				
				return GetSadHeaderIDImpl();
			}
			set {
				if (!SetInterceptor<Guid>("SadHeaderID", value, p => SetSadHeaderIDImpl(p)))
					SetSadHeaderIDImpl(value);
			}
		}

        private Guid GetSadHeaderIDImpl() {
			return (Guid) GetColumnValue(SadHeaderIDColumn, typeof(Guid), false);
        }

        private void SetSadHeaderIDImpl(Guid value) {
            SetColumnValue(SadHeaderIDColumn, value);
        }


		#endregion

		#region PartyID

        /// <summary>
        /// Gets the underlying data table column for <see cref="PartyID"/> 
        /// avoiding a dependency on a typed table.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PartyIDColumn {
            get {
                return TypedTable.PartyIDColumn;
            }
		}

        /// <summary>
        /// Gets and set the value of the <see cref="PartyID"/> property.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid PartyID {
			get {
				Guid interceptorResult;
				if (GetInterceptor<Guid>("PartyID", () => this.GetPartyIDImpl(), out interceptorResult))
					return interceptorResult;				
				return GetPartyIDImpl();
			}
			set {
				if (!SetInterceptor<Guid>("PartyID", value, p => SetPartyIDImpl(p)))
					SetPartyIDImpl(value);
			}
		}

        private Guid GetPartyIDImpl() {
			return (Guid) GetColumnValue(PartyIDColumn, typeof(Guid), false);
        }

        private void SetPartyIDImpl(Guid value) {
            SetColumnValue(PartyIDColumn, value);
        }


		#endregion

        #endregion

        #region Entity Column

        /// <summary>
        /// An <see cref="EntityColumn"/> metadata instance corresponding to the <see cref="SadHeaderParty.SadHeaderPartyID"/> property.
        /// </summary>
        public static readonly EntityColumn SadHeaderPartyIDEntityColumn = 
			new EntityColumn(typeof(SadHeaderParty), "SadHeaderPartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite); 

        /// <summary>
        /// An <see cref="EntityColumn"/> metadata instance corresponding to the <see cref="SadHeaderParty.SadHeaderID"/> property.
        /// </summary>
        public static readonly EntityColumn SadHeaderIDEntityColumn = 
			new EntityColumn(typeof(SadHeaderParty), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite); 

        /// <summary>
        /// An <see cref="EntityColumn"/> metadata instance corresponding to the <see cref="SadHeaderParty.PartyID"/> property.
        /// </summary>
        public static readonly EntityColumn PartyIDEntityColumn = 
			new EntityColumn(typeof(SadHeaderParty), "PartyID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite); 
        #endregion


    }
}
