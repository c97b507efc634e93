using System;
using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data.SqlTypes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;



#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    // SadHeaderParty

    /// <summary>
    /// <para>
    /// Business object class that represents a <c>SadHeaderParty</c>
    /// object in the application.
    /// </para>
    /// </summary>
    [BindingBrowsable(false)]
    [Serializable]
    public class SadHeaderPartyDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
    {
        private		DataColumn	mSadHeaderPartyIDColumn;
        private		DataColumn	mSadHeaderIDColumn;
        private		DataColumn	mPartyIDColumn;

        /// <summary>
        /// SadHeaderPartyDataTable no-arg constructor.
        /// </summary>
		public SadHeaderPartyDataTable ()
		{
        }

        /// <summary>
        /// SadHeaderPartyDataTable constructor, used for marshaling and cloning.
        /// </summary>
        protected SadHeaderPartyDataTable (SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext)
        {
		}

		protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder)
        {
			return new SadHeaderParty(pRowBuilder);
		}

		protected override Type GetRowType()
        {
			return typeof(SadHeaderParty);
        }

        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        /// <summary>
        /// The <c>SadHeaderPartyID</c> column. Its column name is "SadHeaderPartyID".
        /// </summary>
        public DataColumn SadHeaderPartyIDColumn
        {
            get
            {
                if (mSadHeaderPartyIDColumn != null)
                {
                    return mSadHeaderPartyIDColumn;
                }
                mSadHeaderPartyIDColumn = GetColumn("SadHeaderPartyID", true);
                return mSadHeaderPartyIDColumn;
            }
        }

        /// <summary>
        /// The <c>SadHeaderID</c> column. Its column name is "SadHeaderID".
        /// </summary>
        public DataColumn SadHeaderIDColumn
        {
            get
            {
                if (mSadHeaderIDColumn != null)
                {
                    return mSadHeaderIDColumn;
                }
                mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
                return mSadHeaderIDColumn;
            }
        }

        /// <summary>
        /// The <c>PartyID</c> column. Its column name is "PartyID".
        /// </summary>
        public DataColumn PartyIDColumn
        {
            get
            {
                if (mPartyIDColumn != null)
                {
                    return mPartyIDColumn;
                }
                mPartyIDColumn = GetColumn("PartyID", true);
                return mPartyIDColumn;
            }
        }


		/// <summary>
		/// Creates a <see cref="RdbTableMappingInfo"/> instance
		/// that specifies this IRdbTable's mapping to its
		/// underlying data source.
		/// </summary>
		/// <returns>A new <see cref="RdbTableMappingInfo"/> instance.</returns>
		protected override TableMappingInfo CreateTableMappingInfo ()
		{
			var info = new RdbTableMappingInfo(this)
			{
				SourceOwnerName = "Declaration",
				SourceTableName = "SadHeaderParty",
				ConcurrencyColumnName = "",
				SourceColumnNames = "*"
			};

			var colMaps = info.TableMapping.ColumnMappings;
			colMaps.Clear();
		    colMaps.Add("SadHeaderPartyID", "SadHeaderPartyID");
			colMaps.Add("SadHeaderID", "SadHeaderID");
			colMaps.Add("PartyID", "PartyID");

			return info;
		}

		/// <summary>
		/// Called by <see cref="CreateTableMappingInfo"/> to finish
        /// setting up an <see cref="RdbTableMappingInfo"/>.
		/// </summary>
		/// <remarks>
		/// Called after mappings between column names are established, but before
		/// user or optimistic concurrency is applied.
        /// </remarks>
		protected override void UpdateTableMappingInfo ()
		{
			base.UpdateTableMappingInfo();
        }
			
        /// <summary>
        /// Sets up the captions for this IRdbTable's columns.
        /// </summary>
		/// <remarks>
		/// Called during creation of IRdbTable metadata. These controls
		/// are purely cosmetic.
        /// </remarks>
		public override void InitColumnProperties ()
		{
			base.InitColumnProperties();

            SadHeaderPartyIDColumn.Caption         = "SadHeaderPartyID";
            SadHeaderIDColumn.Caption         = "SadHeaderID";
            PartyIDColumn.Caption         = "PartyID";
        }
    }

    /// <summary>
    /// Business object class that represents a <c>SadHeaderParty</c>
    /// object in the application.
    /// </summary>
    [Serializable]
    public abstract class SadHeaderPartyDataRow : DeclarationBusinessObjectBase, IRdbEntity
    {
        /// <summary>This constructor is used internally by DevForce and should not be called by code in your application.</summary>
        protected SadHeaderPartyDataRow(DataRowBuilder builder) : base (builder) { }

        /// <summary>
        /// Gets the strongly typed <see cref="SadHeaderPartyDataTable"/> to which this object belongs.
        /// (IRdbEntity implementation)
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new SadHeaderPartyDataTable TypedTable
        {
            get { return (SadHeaderPartyDataTable)Table; }
        }

        /// <summary>
        /// This method is used internally by DevForce and should not be called by application code.
        /// </summary>		
        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            return typeof(SadHeaderPartyDataTable);
        }

        #region SqlInfoProperties

        /// <summary>
        /// Gets the SQL where clause that will be used by the data source/object
        /// mapping for a fetch operation.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        /// <summary>
        /// Gets a boolean value indicating whether FensaFen will force DISTINCT to be included
        /// in the Sql created for a fetch operation on this Entity.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false;}
        }

		#endregion

		#region Relationship properties

        /// <summary>
        /// Gets or sets the strongly typed parent <see cref="SadHeader"/> related to this <see cref="SadHeaderParty"/> via the <see cref="EntityRelations.SadHeader_SadHeaderParty"/> relationship.
        /// </summary>
        /// <exclude/>
        [RelationProperty("SadHeader_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual SadHeader SadHeader
        {
            get
            {
                SadHeader SadHeader;
                if (GetInterceptor("SadHeader", SadHeaderGetter, out SadHeader))
                {
                  return SadHeader;
                }
                return SadHeaderGetter();
            }
            set
            {
                if (!SetInterceptor("SadHeader", value, SadHeaderSetter))
                {
                    SadHeaderSetter(value);
                }
            }
        }
        private SadHeader SadHeaderGetter()
        {
            return GetParent<SadHeader>(EntityRelations.SadHeader_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void SadHeaderSetter(SadHeader value)
        {
            if (value == null)
            {
                SetNull(SadHeaderIDColumn);
            }
            else
            {
                SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
        }

        /// <summary>
        /// Gets or sets the strongly typed parent <see cref="Party"/> related to this <see cref="SadHeaderParty"/> via the <see cref="EntityRelations.Party_SadHeaderParty"/> relationship.
        /// </summary>
        /// <exclude/>
        [RelationProperty("Party_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual Party Party
        {
            get
            {
                Party Party;
                if (GetInterceptor("Party", PartyGetter, out Party))
                {
                  return Party;
                }
                return PartyGetter();
            }
            set
            {
                if (!SetInterceptor("Party", value, PartySetter))
                {
                    PartySetter(value);
                }
            }
        }
        private Party PartyGetter()
        {
            return GetParent<Party>(EntityRelations.Party_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void PartySetter(Party value)
        {
            if (value == null)
            {
                SetNull(PartyIDColumn);
            }
            else
            {
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("Party"));
        }

        /// <summary>
        /// Gets or sets the strongly typed parent <see cref="DeclarantParty"/> related to this <see cref="SadHeaderParty"/> via the <see cref="EntityRelations.DeclarantParty_SadHeaderParty"/> relationship.
        /// </summary>
        /// <exclude/>
        [RelationProperty("DeclarantParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual DeclarantParty DeclarantParty
        {
            get
            {
                DeclarantParty DeclarantParty;
                if (GetInterceptor("DeclarantParty", DeclarantPartyGetter, out DeclarantParty))
                {
                  return DeclarantParty;
                }
                return DeclarantPartyGetter();
            }
            set
            {
                if (!SetInterceptor("DeclarantParty", value, DeclarantPartySetter))
                {
                    DeclarantPartySetter(value);
                }
            }
        }
        private DeclarantParty DeclarantPartyGetter()
        {
            return GetParent<DeclarantParty>(EntityRelations.DeclarantParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void DeclarantPartySetter(DeclarantParty value)
        {
            if (value == null)
            {
                SetNull(PartyIDColumn);
            }
            else
            {
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("DeclarantParty"));
        }

        /// <summary>
        /// Gets or sets the strongly typed parent <see cref="ConsigneeParty"/> related to this <see cref="SadHeaderParty"/> via the <see cref="EntityRelations.ConsigneeParty_SadHeaderParty"/> relationship.
        /// </summary>
        /// <exclude/>
        [RelationProperty("ConsigneeParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual ConsigneeParty ConsigneeParty
        {
            get
            {
                ConsigneeParty ConsigneeParty;
                if (GetInterceptor("ConsigneeParty", ConsigneePartyGetter, out ConsigneeParty))
                {
                  return ConsigneeParty;
                }
                return ConsigneePartyGetter();
            }
            set
            {
                if (!SetInterceptor("ConsigneeParty", value, ConsigneePartySetter))
                {
                    ConsigneePartySetter(value);
                }
            }
        }
        private ConsigneeParty ConsigneePartyGetter()
        {
            return GetParent<ConsigneeParty>(EntityRelations.ConsigneeParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void ConsigneePartySetter(ConsigneeParty value)
        {
            if (value == null)
            {
                SetNull(PartyIDColumn);
            }
            else
            {
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ConsigneeParty"));
        }

        /// <summary>
        /// Gets or sets the strongly typed parent <see cref="ConsignorParty"/> related to this <see cref="SadHeaderParty"/> via the <see cref="EntityRelations.ConsignorParty_SadHeaderParty"/> relationship.
        /// </summary>
        /// <exclude/>
        [RelationProperty("ConsignorParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual ConsignorParty ConsignorParty
        {
            get
            {
                ConsignorParty ConsignorParty;
                if (GetInterceptor("ConsignorParty", ConsignorPartyGetter, out ConsignorParty))
                {
                  return ConsignorParty;
                }
                return ConsignorPartyGetter();
            }
            set
            {
                if (!SetInterceptor("ConsignorParty", value, ConsignorPartySetter))
                {
                    ConsignorPartySetter(value);
                }
            }
        }
        private ConsignorParty ConsignorPartyGetter()
        {
            return GetParent<ConsignorParty>(EntityRelations.ConsignorParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void ConsignorPartySetter(ConsignorParty value)
        {
            if (value == null)
            {
                SetNull(PartyIDColumn);
            }
            else
            {
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ConsignorParty"));
        }

        /// <summary>
        /// Gets or sets the strongly typed parent <see cref="QuasalixSupervisingOfficeParty"/> related to this <see cref="SadHeaderParty"/> via the <see cref="EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty"/> relationship.
        /// </summary>
        /// <exclude/>
        [RelationProperty("QuasalixSupervisingOfficeParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual QuasalixSupervisingOfficeParty QuasalixSupervisingOfficeParty
        {
            get
            {
                QuasalixSupervisingOfficeParty QuasalixSupervisingOfficeParty;
                if (GetInterceptor("QuasalixSupervisingOfficeParty", QuasalixSupervisingOfficePartyGetter, out QuasalixSupervisingOfficeParty))
                {
                  return QuasalixSupervisingOfficeParty;
                }
                return QuasalixSupervisingOfficePartyGetter();
            }
            set
            {
                if (!SetInterceptor("QuasalixSupervisingOfficeParty", value, QuasalixSupervisingOfficePartySetter))
                {
                    QuasalixSupervisingOfficePartySetter(value);
                }
            }
        }
        private QuasalixSupervisingOfficeParty QuasalixSupervisingOfficePartyGetter()
        {
            return GetParent<QuasalixSupervisingOfficeParty>(EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void QuasalixSupervisingOfficePartySetter(QuasalixSupervisingOfficeParty value)
        {
            if (value == null)
            {
                SetNull(PartyIDColumn);
            }
            else
            {
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("QuasalixSupervisingOfficeParty"));
        }

        /// <summary>
        /// Gets or sets the strongly typed parent <see cref="PremisesParty"/> related to this <see cref="SadHeaderParty"/> via the <see cref="EntityRelations.PremisesParty_SadHeaderParty"/> relationship.
        /// </summary>
        /// <exclude/>
        [RelationProperty("PremisesParty_SadHeaderParty", QueryDirection.ParentQuery)]
        public virtual PremisesParty PremisesParty
        {
            get
            {
                PremisesParty PremisesParty;
                if (GetInterceptor("PremisesParty", PremisesPartyGetter, out PremisesParty))
                {
                  return PremisesParty;
                }
                return PremisesPartyGetter();
            }
            set
            {
                if (!SetInterceptor("PremisesParty", value, PremisesPartySetter))
                {
                    PremisesPartySetter(value);
                }
            }
        }
        private PremisesParty PremisesPartyGetter()
        {
            return GetParent<PremisesParty>(EntityRelations.PremisesParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy);
        }
        private void PremisesPartySetter(PremisesParty value)
        {
            if (value == null)
            {
                SetNull(PartyIDColumn);
            }
            else
            {
                SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("PremisesParty"));
        }

        #endregion

        #region Columns

        /// <summary>
        /// <para>
        /// This property is the <see cref="DataColumn"/> associated with the <see cref="SadHeaderPartyID"/> property.
        /// </para>
        /// <para>
        /// This property must conform to DevForce object metamodel constraints; consequently, it must be declared "public virtual" or "public override".
        /// </para>
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SadHeaderPartyIDColumn
        {
            get { return TypedTable.SadHeaderPartyIDColumn; }
        }

        /// <summary>
        /// <para>
        /// Gets the <c>SadHeaderPartyID</c> property.
        /// </para>
        /// <para>
        /// This property is mapped to the database column "SadHeaderPartyID". It has no default value.
        /// This property has a <c>Guid</c> data type.
        /// (IRdbEntity implementation)
        /// </para>
        /// <para>
        /// This property must conform to DevForce object metamodel constraints; consequently, it must be declared "public virtual" or "public override".
        /// </para>
        /// </summary>
		[DBDataType(typeof(Guid))]
        public virtual Guid SadHeaderPartyID
        {
            get
            {
                Guid SadHeaderPartyID;
                if (GetInterceptor("SadHeaderPartyID", SadHeaderPartyIDGetter, out SadHeaderPartyID))
                {
                  return SadHeaderPartyID;
                }
                return SadHeaderPartyIDGetter();
            }
        }
        private Guid SadHeaderPartyIDGetter()
        {
            return (Guid) GetColumnValue(SadHeaderPartyIDColumn, typeof(Guid), false);
        }

        /// <summary>
        /// <para>
        /// This property is the <see cref="DataColumn"/> associated with the <see cref="SadHeaderID"/> property.
        /// </para>
        /// <para>
        /// This property must conform to DevForce object metamodel constraints; consequently, it must be declared "public virtual" or "public override".
        /// </para>
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SadHeaderIDColumn
        {
            get { return TypedTable.SadHeaderIDColumn; }
        }

        /// <summary>
        /// <para>
        /// Gets/sets the <c>SadHeaderID</c> property.
        /// </para>
        /// <para>
        /// This property is mapped to the database column "SadHeaderID". It has no default value.
        /// This property has a <c>Guid</c> data type.
        /// (IRdbEntity implementation)
        /// </para>
        /// <para>
        /// This property must conform to DevForce object metamodel constraints; consequently, it must be declared "public virtual" or "public override".
        /// </para>
        /// </summary>
		[DBDataType(typeof(Guid))]
        public virtual Guid SadHeaderID
        {
            get
            {
                Guid SadHeaderID;
                if (GetInterceptor("SadHeaderID", SadHeaderIDGetter, out SadHeaderID))
                {
                  return SadHeaderID;
                }
                return SadHeaderIDGetter();
            }
            set
            {
                if (!SetInterceptor("SadHeaderID", value, SadHeaderIDSetter))
                {
                    SadHeaderIDSetter(value);
                }
            }
        }
        private Guid SadHeaderIDGetter()
        {
            return (Guid) GetColumnValue(SadHeaderIDColumn, typeof(Guid), false);
        }
        private void SadHeaderIDSetter(Guid value)
        {
            SetColumnValue(SadHeaderIDColumn, value);
        }

        /// <summary>
        /// <para>
        /// This property is the <see cref="DataColumn"/> associated with the <see cref="PartyID"/> property.
        /// </para>
        /// <para>
        /// This property must conform to DevForce object metamodel constraints; consequently, it must be declared "public virtual" or "public override".
        /// </para>
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PartyIDColumn
        {
            get { return TypedTable.PartyIDColumn; }
        }

        /// <summary>
        /// <para>
        /// Gets/sets the <c>PartyID</c> property.
        /// </para>
        /// <para>
        /// This property is mapped to the database column "PartyID". It has no default value.
        /// This property has a <c>Guid</c> data type.
        /// (IRdbEntity implementation)
        /// </para>
        /// <para>
        /// This property must conform to DevForce object metamodel constraints; consequently, it must be declared "public virtual" or "public override".
        /// </para>
        /// </summary>
		[DBDataType(typeof(Guid))]
        public virtual Guid PartyID
        {
            get
            {
                Guid PartyID;
                if (GetInterceptor("PartyID", PartyIDGetter, out PartyID))
                {
                  return PartyID;
                }
                return PartyIDGetter();
            }
            set
            {
                if (!SetInterceptor("PartyID", value, PartyIDSetter))
                {
                    PartyIDSetter(value);
                }
            }
        }
        private Guid PartyIDGetter()
        {
            return (Guid) GetColumnValue(PartyIDColumn, typeof(Guid), false);
        }
        private void PartyIDSetter(Guid value)
        {
            SetColumnValue(PartyIDColumn, value);
        }

        #endregion

        #region EntityColumns

        /// <summary>
        /// Metadata for the <c>SadHeaderPartyID</c> property.
        /// </summary>
        public static readonly EntityColumn SadHeaderPartyIDEntityColumn = new EntityColumn(typeof(SadHeaderParty), "SadHeaderPartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Metadata for the <c>SadHeaderID</c> property.
        /// </summary>
        public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeaderParty), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Metadata for the <c>PartyID</c> property.
        /// </summary>
        public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(SadHeaderParty), "PartyID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
    }


    // SadResponse

    /// <summary>
    /// Business object class that represents a <c>SadResponse</c>
    /// object in the application.
    /// </summary>
    [Serializable]
    public sealed class SadResponse : SadResponseDataRow
    {
        #region Constructors

        /// <summary>
        /// SadResponse parameterless constructor.
        /// </summary>
		private SadResponse() : this(null) {}

        ///<summary>
        ///SadResponse constructor, used by DevForce internally.
        ///</summary>
        public SadResponse(DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

        #endregion
    }

    /// <summary>
    /// <para>
    /// Business object class that represents a <c>SadResponse</c>
    /// object in the application.
    /// </para>
    /// </summary>
    [BindingBrowsable(false)]
    [Serializable]
    public class SadResponseDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
    {
        private		DataColumn	mSadResponseIDColumn;
        private		DataColumn	mResponseTypeColumn;
        private		DataColumn	mSadHeaderIDColumn;
        private		DataColumn	mResponseTimeColumn;
        private		DataColumn	mRowVersionColumn;

        /// <summary>
        /// SadResponseDataTable no-arg constructor.
        /// </summary>
		public SadResponseDataTable ()
		{
        }

        /// <summary>
        /// SadResponseDataTable constructor, used for marshaling and cloning.
        /// </summary>
        protected SadResponseDataTable (SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext)
        {
		}

		protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder)
        {
			return new SadResponse(pRowBuilder);
		}

		protected override Type GetRowType()
        {
			return typeof(SadResponse);
        }

        public override string DataSourceKeyName
        {
            get { return "default"; }
        }

        /// <summary>
        /// The <c>SadResponseID</c> column. Its column name is "SadResponseID".
        /// </summary>
        public DataColumn SadResponseIDColumn
        {
            get
            {
                if (mSadResponseIDColumn != null)
                {
                    return mSadResponseIDColumn;
                }
                mSadResponseIDColumn = GetColumn("SadResponseID", true);
                return mSadResponseIDColumn;
            }
        }

        /// <summary>
        /// The <c>ResponseType</c> column. Its column name is "ResponseType".
        /// </summary>
        public DataColumn ResponseTypeColumn
        {
            get
            {
                if (mResponseTypeColumn != null)
                {
                    return mResponseTypeColumn;
                }
                mResponseTypeColumn = GetColumn("ResponseType", true);
                return mResponseTypeColumn;
            }
        }

        /// <summary>
        /// The <c>SadHeaderID</c> column. Its column name is "SadHeaderID".
        /// </summary>
        public DataColumn SadHeaderIDColumn
        {
            get
            {
                if (mSadHeaderIDColumn != null)
                {
                    return mSadHeaderIDColumn;
                }
                mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
                return mSadHeaderIDColumn;
            }
        }

        /// <summary>
        /// The <c>ResponseTime</c> column. Its column name is "ResponseTime".
        /// </summary>
        public DataColumn ResponseTimeColumn
        {
            get
            {
                if (mResponseTimeColumn != null)
                {
                    return mResponseTimeColumn;
                }
                mResponseTimeColumn = GetColumn("ResponseTime", true);
                return mResponseTimeColumn;
            }
        }

        /// <summary>
        /// The <c>RowVersion</c> column. Its column name is "RowVersion".
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null)
                {
                    return mRowVersionColumn;
                }
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }


		/// <summary>
		/// Creates a <see cref="RdbTableMappingInfo"/> instance
		/// that specifies this IRdbTable's mapping to its
		/// underlying data source.
		/// </summary>
		/// <returns>A new <see cref="RdbTableMappingInfo"/> instance.</returns>
		protected override TableMappingInfo CreateTableMappingInfo ()
		{
			var info = new RdbTableMappingInfo(this)
			{
				SourceOwnerName = "Declaration",
				SourceTableName = "SadResponse",
				ConcurrencyColumnName = "RowVersion",
				SourceColumnNames = "*"
			};

			var colMaps = info.TableMapping.ColumnMappings;
			colMaps.Clear();
		    colMaps.Add("SadResponseID", "SadResponseID");
			colMaps.Add("ResponseType", "ResponseType");
			colMaps.Add("SadHeaderID", "SadHeaderID");
			colMaps.Add("ResponseTime", "ResponseTime");
			colMaps.Add("RowVersion", "RowVersion");

			return info;
		}

		/// <summary>
		/// Called by <see cref="CreateTableMappingInfo"/> to finish
        /// setting up an <see cref="RdbTableMappingInfo"/>.
		/// </summary>
		/// <remarks>
		/// Called after mappings between column names are established, but before
		/// user or optimistic concurrency is applied.
        /// </remarks>
		protected override void UpdateTableMappingInfo ()
		{
			base.UpdateTableMappingInfo();
			// Increment the concurrency column when the row is updated.
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }
			
        /// <summary>
        /// Sets up the captions for this IRdbTable's columns.
        /// </summary>
		/// <remarks>
		/// Called during creation of IRdbTable metadata. These controls
		/// are purely cosmetic.
        /// </remarks>
		public override void InitColumnProperties ()
		{
			base.InitColumnProperties();

            SadResponseIDColumn.Caption         = "SadResponseID";
            ResponseTypeColumn.Caption         = "ResponseType";
            SadHeaderIDColumn.Caption         = "SadHeaderID";
            ResponseTimeColumn.Caption         = "ResponseTime";
            RowVersionColumn.Caption         = "RowVersion";
        }
    }
}
#pragma warning restore 1591
