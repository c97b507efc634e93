/*
 * Typed row base for party-type records. Each column property reads or writes one column through
 * GetColumnValue or SetColumnValue, but first lets GetInterceptor or SetInterceptor handle the
 * access. Each relation property returns the managed child rows for one named relation. Static
 * retrieval methods fetch five fixed records by hard-coded key from a PersistenceManager, with
 * PersistenceManager.DefaultManager as the default. Column properties reach their DataColumn
 * through TypedTable, so the row must sit in a PartyTypeDataTable. Static EntityColumn fields
 * describe the three columns for the persistence layer.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    [Serializable()]
    public abstract class PartyTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity, IEntityEnum
    {
        /// <summary>
        /// Protected, so only derived types construct rows; the builder is handed unchanged to
        /// DeclarationBusinessObjectBase.
        /// </summary>
        protected PartyTypeDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }


        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public PartyTypeDataTable TypedTable
        {
            get
            {
                // This is a direct cast, not "as", so a row whose Table is some other table type
                // throws InvalidCastException here. Every *Column property in this class goes
                // through this cast.
                return ((PartyTypeDataTable)(this.Table));
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Static counterpart of TypedTable: it names the table type without needing a row
            // instance or a table.
            return typeof(PartyTypeDataTable);
        }


        #region IRdbEntity Members
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.String SqlWhereClause { get { return ""; } }
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Boolean ForceSqlDistinct { get { return false; } }

        #endregion


        #region EntityEnum Retrieval Methods
        /// <summary>
        /// Convenience overload that forwards to the manager overload with
        /// PersistenceManager.DefaultManager. The result therefore depends on whichever manager is
        /// the default at call time; the other four parameterless methods follow the same shape.
        /// </summary>
        public static PartyType Consignee()
        {
            return PartyType.Consignee(PersistenceManager.DefaultManager);
        }
        /// <summary>
        /// Builds a PrimaryKey of type PartyType from a hard-coded key string, asks the manager for
        /// that entity and casts the result to PartyType. The direct cast throws if GetEntity
        /// returns some other type. The four sibling methods differ only in their key string.
        /// </summary>
        public static PartyType Consignee(PersistenceManager pManager)
        {
            return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "0a932b03-bd0e-49eb-bd1e-9b9100df4f3c", true));
        }
        public static PartyType Consignor()
        {
            return PartyType.Consignor(PersistenceManager.DefaultManager);
        }
        public static PartyType Consignor(PersistenceManager pManager)
        {
            return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "27383700-c920-45d5-b72e-9b9100e0525a", true));
        }
        public static PartyType Declarant()
        {
            return PartyType.Declarant(PersistenceManager.DefaultManager);
        }
        public static PartyType Declarant(PersistenceManager pManager)
        {
            return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "62493470-a88e-4a75-8902-9b9100e07342", true));
        }
        public static PartyType Premises()
        {
            return PartyType.Premises(PersistenceManager.DefaultManager);
        }
        public static PartyType Premises(PersistenceManager pManager)
        {
            return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "b8b7f8d3-bb56-4b1e-aef9-9b9100e0cb74", true));
        }
        public static PartyType SupervisingOffice()
        {
            return PartyType.SupervisingOffice(PersistenceManager.DefaultManager);
        }
        public static PartyType SupervisingOffice(PersistenceManager pManager)
        {
            return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "3284ef97-3441-4b0f-8dea-9b9100e0f582", true));
        }
        #endregion

        #region EntityEnum Relation Properties

        /// <summary>
        /// Each relation property creates a default value, then calls GetInterceptor with the
        /// property name and a delegate to its Impl method. If GetInterceptor returns true, its out
        /// value is returned; otherwise the Impl method is called directly. There is no setter, so
        /// the list cannot be replaced through the property.
        /// </summary>
        [RelationProperty("PartyType_Party", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<Party> Parties
        {
            get
            {
                ReadOnlyEntityList<Party> value = default(ReadOnlyEntityList<Party>);
                if (GetInterceptor<ReadOnlyEntityList<Party>>("Parties", new PropertyGetterCore<ReadOnlyEntityList<Party>>(GetPartiesImpl), out value))
                {
                    return value;
                }
                return this.GetPartiesImpl();
            }
        }

        private ReadOnlyEntityList<Party> GetPartiesImpl()
        {

            // Returns the children reached from this row through EntityRelations.PartyType_Party,
            // the same relation named in the RelationProperty attribute above.
            return this.GetManagedChildren<Party>(EntityRelations.PartyType_Party);

        }


        [RelationProperty("PartyType_DeclarantParty", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<DeclarantParty> DeclarantParties
        {
            get
            {
                ReadOnlyEntityList<DeclarantParty> value = default(ReadOnlyEntityList<DeclarantParty>);
                if (GetInterceptor<ReadOnlyEntityList<DeclarantParty>>("DeclarantParties", new PropertyGetterCore<ReadOnlyEntityList<DeclarantParty>>(GetDeclarantPartiesImpl), out value))
                {
                    return value;
                }
                return this.GetDeclarantPartiesImpl();
            }
        }

        private ReadOnlyEntityList<DeclarantParty> GetDeclarantPartiesImpl()
        {

            // Same shape as GetPartiesImpl; the EntityRelations member here matches the attribute
            // name "PartyType_DeclarantParty".
            return this.GetManagedChildren<DeclarantParty>(EntityRelations.PartyType_DeclarantParty);

        }


        [RelationProperty("PartyType_ConsigneeParty", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<ConsigneeParty> ConsigneeParties
        {
            get
            {
                ReadOnlyEntityList<ConsigneeParty> value = default(ReadOnlyEntityList<ConsigneeParty>);
                if (GetInterceptor<ReadOnlyEntityList<ConsigneeParty>>("ConsigneeParties", new PropertyGetterCore<ReadOnlyEntityList<ConsigneeParty>>(GetConsigneePartiesImpl), out value))
                {
                    return value;
                }
                return this.GetConsigneePartiesImpl();
            }
        }

        private ReadOnlyEntityList<ConsigneeParty> GetConsigneePartiesImpl()
        {

            return this.GetManagedChildren<ConsigneeParty>(EntityRelations.PartyType_ConsigneeParty);

        }


        [RelationProperty("PartyType_ConsignorParty", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<ConsignorParty> ConsignorParties
        {
            get
            {
                ReadOnlyEntityList<ConsignorParty> value = default(ReadOnlyEntityList<ConsignorParty>);
                if (GetInterceptor<ReadOnlyEntityList<ConsignorParty>>("ConsignorParties", new PropertyGetterCore<ReadOnlyEntityList<ConsignorParty>>(GetConsignorPartiesImpl), out value))
                {
                    return value;
                }
                return this.GetConsignorPartiesImpl();
            }
        }

        private ReadOnlyEntityList<ConsignorParty> GetConsignorPartiesImpl()
        {

            // Consignor children come from their own relation, kept separate from the consignee
            // and general party lists.
            return this.GetManagedChildren<ConsignorParty>(EntityRelations.PartyType_ConsignorParty);

        }


        [RelationProperty("PartyType_QuasalixSupervisingOfficeParty", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<QuasalixSupervisingOfficeParty> QuasalixSupervisingOfficeParties
        {
            get
            {
                ReadOnlyEntityList<QuasalixSupervisingOfficeParty> value = default(ReadOnlyEntityList<QuasalixSupervisingOfficeParty>);
                if (GetInterceptor<ReadOnlyEntityList<QuasalixSupervisingOfficeParty>>("QuasalixSupervisingOfficeParties", new PropertyGetterCore<ReadOnlyEntityList<QuasalixSupervisingOfficeParty>>(GetQuasalixSupervisingOfficePartiesImpl), out value))
                {
                    return value;
                }
                return this.GetQuasalixSupervisingOfficePartiesImpl();
            }
        }

        private ReadOnlyEntityList<QuasalixSupervisingOfficeParty> GetQuasalixSupervisingOfficePartiesImpl()
        {

            // The relation name in the attribute and the EntityRelations member used here are kept
            // identical, as in every relation pair of this class.
            return this.GetManagedChildren<QuasalixSupervisingOfficeParty>(EntityRelations.PartyType_QuasalixSupervisingOfficeParty);

        }


        [RelationProperty("PartyType_PremisesParty", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<PremisesParty> PremisesParties
        {
            get
            {
                ReadOnlyEntityList<PremisesParty> value = default(ReadOnlyEntityList<PremisesParty>);
                if (GetInterceptor<ReadOnlyEntityList<PremisesParty>>("PremisesParties", new PropertyGetterCore<ReadOnlyEntityList<PremisesParty>>(GetPremisesPartiesImpl), out value))
                {
                    return value;
                }
                return this.GetPremisesPartiesImpl();
            }
        }

        private ReadOnlyEntityList<PremisesParty> GetPremisesPartiesImpl()
        {

            // The last relation pair; a new relation would repeat the property, Impl and attribute
            // trio with matching names.
            return this.GetManagedChildren<PremisesParty>(EntityRelations.PartyType_PremisesParty);

        }

        #endregion



        #region PartyTypeID 
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn PartyTypeIDColumn
        {
            get
            {
                // Reads the column through TypedTable, so it inherits that property's cast
                // requirement.
                return this.TypedTable.PartyTypeIDColumn;
            }
        }
        [DBDataType(typeof(Guid))]
        public virtual Guid PartyTypeID
        {
            get
            {
                Guid value = default(Guid);
                if (GetInterceptor<Guid>("PartyTypeID", new PropertyGetterCore<Guid>(GetPartyTypeIDImpl), out value))
                {
                    return value;
                }
                return this.GetPartyTypeIDImpl();
            }
        }
        private Guid GetPartyTypeIDImpl()
        {
            // Asks GetColumnValue for a Guid with the flag false and unboxes the result. Only
            // ModifiedOn passes true and casts to a nullable type.
            return (Guid)this.GetColumnValue(this.PartyTypeIDColumn, typeof(Guid), false);
        }


        #endregion
        #region Name 
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn NameColumn
        {
            get
            {
                return this.TypedTable.NameColumn;
            }
        }
        /// <summary>
        /// MaxTextLength(30) records a 30-character limit on Name. The setter below passes the
        /// value unchanged to SetColumnValue.
        /// </summary>
        [MaxTextLength(30)]
        [DBDataType(typeof(string))]
        public virtual string Name
        {
            get
            {
                string value = default(string);
                if (GetInterceptor<string>("Name", new PropertyGetterCore<string>(GetNameImpl), out value))
                {
                    return value;
                }
                return this.GetNameImpl();
            }
            set
            {
                // SetNameImpl runs here only when SetInterceptor returns false. On true, the write
                // is left to the interceptor, which also receives SetNameImpl as a delegate.
                if (!(this.SetInterceptor<string>("Name", value, new PropertySetterCore<string>(SetNameImpl))))
                {
                    this.SetNameImpl(value);
                }
            }
        }
        private string GetNameImpl()
        {
            return (string)this.GetColumnValue(this.NameColumn, typeof(string), false);
        }
        private void SetNameImpl(string value)
        {
            this.SetColumnValue(this.NameColumn, value);
        }


        #endregion
        #region ModifiedOn 
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual System.Data.DataColumn ModifiedOnColumn
        {
            get
            {
                return this.TypedTable.ModifiedOnColumn;
            }
        }
        [DBDataType(typeof(System.DateTime))]
        public virtual DateTime? ModifiedOn
        {
            get
            {
                DateTime? value = default(DateTime?);
                if (GetInterceptor<Nullable<System.DateTime>>("ModifiedOn", new PropertyGetterCore<Nullable<DateTime>>(GetModifiedOnImpl), out value))
                {
                    return value;
                }
                return this.GetModifiedOnImpl();
            }
            set
            {
                // Same pattern as the Name setter, typed as Nullable<DateTime>, so a null can be
                // passed through to the column.
                if (!(this.SetInterceptor<Nullable<System.DateTime>>("ModifiedOn", value, new PropertySetterCore<Nullable<DateTime>>(SetModifiedOnImpl))))
                {
                    this.SetModifiedOnImpl(value);
                }
            }
        }
        private DateTime? GetModifiedOnImpl()
        {
            // The flag is true here, and the cast to DateTime? turns a null result into null. The
            // Guid cast in GetPartyTypeIDImpl would throw on null instead.
            return (DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
        }
        private void SetModifiedOnImpl(DateTime? value)
        {
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }

        #endregion

        #region Entity Column Definitions
        /// <summary>
        /// PartyTypeIDEntityColumn is the only column whose second flag is true.
        /// ModifiedOnEntityColumn is the only one whose first flag is true, and it is the same
        /// column whose getter returns DateTime?.
        /// </summary>
        public static readonly EntityColumn PartyTypeIDEntityColumn = new EntityColumn(typeof(PartyType), "PartyTypeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(PartyType), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(PartyType), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
}
