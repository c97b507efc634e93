using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Base class that encapsulates the generated 'BadgeMode' DataRow object.
    /// A single BadgeModeDataRow object represents a row of data exposed using BadgeMode properties.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The BadgeModeDataRow class is not intended to be instantiated directly
    /// in code. To access BadgeModeDataRow data and public members 
    /// use the wrapping BadgeMode class.
    /// </para>
    /// <para>
    /// Each EntityTable/BusinessObject pair contain two classes: the "table" class and the
    /// "row" class.
    /// DataTables are those classes whose names end in "DataTable".
    /// Persistent [Business]Objects are those classes whose name end in "DataRow".
    /// </para>
    /// <para>
    /// DataTable classes contain methods that act on collections of [Business]Objects.
    /// [Business]Object classes contain methods that act on a single [Business]Object.
    /// </para>
    /// </remarks>
    [Serializable]
    public abstract class BadgeModeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
    {

        /// <summary>
        /// Default Constructor.
        /// </summary>
        protected BadgeModeDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #region BadgeModeDataRow F I E L D   P R O P E R T I E S

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new BadgeModeDataTable TypedTable
        {
            get { return ((BadgeModeDataTable)(base.Table)); }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            return typeof(BadgeModeDataTable);
        }

        #endregion  // BadgeModeDataRow F I E L D   P R O P E R T I E S

        #region BadgeModeDataRow SqlWhereClause

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        #endregion

        #region Enum Load Method
        public static BadgeMode Air()
        {
            return Air(PersistenceManager.DefaultManager);
        }

        public static BadgeMode Air(PersistenceManager pManager)
        {
            return ((BadgeMode)(pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(BadgeMode), "be6d9a44-182d-4d89-9a9b-9e8a009c9b7a", true))));
        }

        public static BadgeMode Ocean()
        {
            return Ocean(PersistenceManager.DefaultManager);
        }

        public static BadgeMode Ocean(PersistenceManager pManager)
        {
            return ((BadgeMode)(pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(BadgeMode), "77255cce-83df-4771-9fc5-9e8a009ca065", true))));
        }

        #endregion
        #region Column accessors

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn BadgeModeIDColumn
        {
            get { return TypedTable.BadgeModeIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid BadgeModeID
        {
            get
            {
                Guid value;
                if (this.GetInterceptor("BadgeModeID", new PropertyGetterCore<Guid>(GetBadgeModeIDImpl), out value))
                {
                    return value;
                }
                return this.GetBadgeModeIDImpl();
            }
        }

        private Guid GetBadgeModeIDImpl()
        {
            return (Guid)this.GetColumnValue(this.BadgeModeIDColumn, typeof(Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn
        {
            get { return TypedTable.DescriptionColumn; }
        }

        [MaxTextLength(5), DBDataType(typeof(String))]
        public virtual String Description
        {
            get
            {
                String value;
                if (this.GetInterceptor("Description", new PropertyGetterCore<String>(GetDescriptionImpl), out value))
                {
                    return value;
                }
                return this.GetDescriptionImpl();
            }
            set
            {
                if (!this.SetInterceptor("Description", value, new PropertySetterCore<String>(SetDescriptionImpl)))
                {
                    this.SetDescriptionImpl(value);
                }
            }
        }

        private String GetDescriptionImpl()
        {
            return (String)this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
        }

        private void SetDescriptionImpl(String value)
        {
            this.SetColumnValue(this.DescriptionColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn
        {
            get { return TypedTable.ModifiedOnColumn; }
        }

        [DBDataType(typeof(DateTime))]
        public virtual Nullable<DateTime> ModifiedOn
        {
            get
            {
                Nullable<DateTime> value;
                if (this.GetInterceptor("ModifiedOn", new PropertyGetterCore<Nullable<DateTime>>(GetModifiedOnImpl), out value))
                {
                    return value;
                }
                return this.GetModifiedOnImpl();
            }
            set
            {
                if (!this.SetInterceptor("ModifiedOn", value, new PropertySetterCore<Nullable<DateTime>>(SetModifiedOnImpl)))
                {
                    this.SetModifiedOnImpl(value);
                }
            }
        }

        private Nullable<DateTime> GetModifiedOnImpl()
        {
            return (Nullable<DateTime>)this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), true);
        }

        private void SetModifiedOnImpl(Nullable<DateTime> value)
        {
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }

        #endregion  // Column accessors

        #region Entity metadata

        /// <summary>
        /// Completely describes each field of the 'BadgeMode' EntityTable. <seealso cref="BadgeModeDataTable"/>
        /// </summary>
        public static readonly EntityColumn BadgeModeIDEntityColumn = new EntityColumn(
            typeof(BadgeMode), "BadgeModeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Completely describes each field of the 'BadgeMode' EntityTable. <seealso cref="BadgeModeDataTable"/>
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
            typeof(BadgeMode), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Completely describes each field of the 'BadgeMode' EntityTable. <seealso cref="BadgeModeDataTable"/>
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
            typeof(BadgeMode), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        #endregion  // Entity Metadata
    }
}
