/*
 * Exposes one row of the AIStatementCode table as a typed business object in which every value is
 * read-only except Description. Each value property first offers its read to GetInterceptor and
 * passes its private Impl method along as a delegate. The property uses the interceptor's out
 * value only when the interceptor returns true, and otherwise calls the Impl itself. The Impl
 * methods get their DataColumn through TypedTable, whose AIStatementCodeDataTable caches each
 * column after the first GetColumn lookup, and they read it with GetColumnValue. The static
 * EntityColumn fields at the end restate the same eight columns with their CLR type, flags and
 * access mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// <para>Represents a strongly typed 'DataRow'.</para>
    /// <para>
    /// By default there is a 1 to 1 relationship between an entity <see cref="FensaFen.Persistence.EntityRow"/> class and a
    ///  <see cref="DataTable"/> 'Row' of data. This does not necessarily imply a 1 to 1 relationship between the entity class name and the Database table name.
    /// </para>
    /// </summary>
    /// <remarks>
    /// The Business object.
    /// </remarks>
    [Serializable]
    public abstract class AIStatementCodeDataRow: CYRETIXBusinessObject, IRdbEntity
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="AIStatementCodeDataRow"/> class with a specific builder pRowBuilder.
        /// </summary>
        /// <param name="pRowBuilder">The builder.</param>
        protected AIStatementCodeDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the typed table that this datarow object belongs to.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new AIStatementCodeDataTable TypedTable
        {
            get
            {
                // Casts the row's Table to the concrete table type, and the cast throws
                // InvalidCastException for a row held by any other table type.
                // AIStatementCodeDataTable.NewRowFromBuilder creates AIStatementCode rows, so rows
                // built by that table pass the cast.
                return (AIStatementCodeDataTable)Table;
            }
        }

        /// <summary>
        /// Gets the type of the table this EntityRow is based on.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(AIStatementCodeDataTable);
        }

        /// <exclude/>
        /// <summary>
        /// Gets the static SQL WHERE clause for this EntityType.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                // An empty string, so this entity contributes no fixed WHERE condition of its own.
                // The property is virtual, so a derived entity can return one.
                return "";
            }
        }

        /// <exclude/>
        /// <summary>
        /// Gets a flag indicating whether DISTINCT should be SQL-queried for this
        /// EntityType.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                // False here; the property is virtual, so a derived entity can switch DISTINCT on.
                return false;
            }
        }

        /// <summary>
        /// Gets the CrmAiStatements for this AIStatementCode.
        /// </summary>
        [RelationProperty("AIStatementCode_CrmAiStatement",QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CrmAiStatement> CrmAiStatements
        {
            get
            {
                ReadOnlyEntityList<CrmAiStatement> pResult;
                // When the interceptor returns true, its out value is the result; otherwise the
                // children are loaded directly by GetCrmAiStatementsImpl, which is also handed to
                // the interceptor as a delegate.
                return (this.GetInterceptor<ReadOnlyEntityList<CrmAiStatement>>("CrmAiStatements", this.GetCrmAiStatementsImpl, out pResult)) ? pResult : GetCrmAiStatementsImpl();
            }
        }
        private ReadOnlyEntityList<CrmAiStatement> GetCrmAiStatementsImpl()
        {
          // Follows the AIStatementCode_CrmAiStatement relation, the same name the
          // RelationProperty attribute declares with ChildQuery direction, and returns the related
          // CrmAiStatement rows as a ReadOnlyEntityList.
          return GetManagedChildren<CrmAiStatement>(EntityRelations.AIStatementCode_CrmAiStatement);
        }

        #region - AIStatementCodeIDColumn -
        /// <summary>
        /// Gets the DataColumn for AIStatementCodeID
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AIStatementCodeIDColumn => TypedTable.AIStatementCodeIDColumn;

        /// <summary>
        /// This is the key column: it is the only EntityColumn in this class whose fifth
        /// constructor argument is true. It has no setter, which matches its ReadOnly access mode.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid AIStatementCodeID
        {
            get
            {
                Guid pResult;
                return (this.GetInterceptor<Guid>("AIStatementCodeID", this.GetAIStatementCodeIDImpl, out pResult)) ? pResult : GetAIStatementCodeIDImpl();
            }
        }

        private Guid GetAIStatementCodeIDImpl()
        {
          // Passing false as the third argument goes with the non-nullable Guid cast, because
          // unboxing needs a stored Guid and a null result would throw at this cast.
          return (Guid) GetColumnValue(AIStatementCodeIDColumn, typeof(Guid), false);
        }
    #endregion

        #region - CodeColumn -
        /// <summary>
        /// Gets the DataColumn for Code
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CodeColumn => TypedTable.CodeColumn;

        /// <summary>
        /// Read-only like every column here except Description. MaxTextLength records a 5-character
        /// limit.
        /// </summary>
        [MaxTextLength(5)]
        [DBDataType(typeof(string))]
        public virtual string Code
        {
            get
            {
                string pResult;
                return (this.GetInterceptor<string>("Code", this.GetCodeImpl, out pResult)) ? pResult : GetCodeImpl();
            }
        }

        private string GetCodeImpl()
        {
          return (string) GetColumnValue(CodeColumn, typeof(string), false);
        }
    #endregion

        #region - NameColumn -
        /// <summary>
        /// Gets the DataColumn for Name
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NameColumn => TypedTable.NameColumn;

        /// <summary>
        /// Read-only, and MaxTextLength records a 150-character limit.
        /// </summary>
        [MaxTextLength(150)]
        [DBDataType(typeof(string))]
        public virtual string Name
        {
            get
            {
                string pResult;
                return (this.GetInterceptor<string>("Name", this.GetNameImpl, out pResult)) ? pResult : GetNameImpl();
            }
        }

        private string GetNameImpl()
        {
          return (string) GetColumnValue(NameColumn, typeof(string), false);
        }
    #endregion

        #region - DescriptionColumn -
        /// <summary>
        /// Gets the DataColumn for Description
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn => TypedTable.DescriptionColumn;

        [MaxTextLength(1500)]
        [DBDataType(typeof(string))]
        public virtual string Description
        {
            get
            {
                string pResult;
                return (this.GetInterceptor<string>("Description", this.GetDescriptionImpl, out pResult)) ? pResult : GetDescriptionImpl();
            }
            set
            {
                // The setter mirrors the getter. SetInterceptor receives the new value together
                // with SetDescriptionImpl as a delegate, and the value is written directly only
                // when SetInterceptor returns false.
                if (!this.SetInterceptor<string>("Description", value , this.SetDescriptionImpl)) SetDescriptionImpl(value);
            }
        }

        private string GetDescriptionImpl()
        {
          // This is the only getter in the class that passes true, matching the true fourth
          // argument of DescriptionEntityColumn. A null return passes through the string cast as
          // null rather than throwing.
          return (string) GetColumnValue(DescriptionColumn, typeof(string), true);
        }

        private void SetDescriptionImpl(string value)
        {
          // Writes to the same column that GetDescriptionImpl reads, so a later get returns this
          // value unless an interceptor supplies another.
          SetColumnValue(DescriptionColumn, value);
        }
    #endregion

        #region - IsImportColumn -
        /// <summary>
        /// Gets the DataColumn for IsImport
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsImportColumn => TypedTable.IsImportColumn;

        /// <summary>
        /// The four flag columns are non-nullable bools with no setters, and each is backed by a
        /// ReadOnly EntityColumn.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsImport
        {
            get
            {
                bool pResult;
                return (this.GetInterceptor<bool>("IsImport", this.GetIsImportImpl, out pResult)) ? pResult : GetIsImportImpl();
            }
        }

        private bool GetIsImportImpl()
        {
          // Unboxes to bool, so the column must hold a boolean; a null result would throw here.
          return (bool) GetColumnValue(IsImportColumn, typeof(bool), false);
        }
    #endregion

        #region - IsExportColumn -
        /// <summary>
        /// Gets the DataColumn for IsExport
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsExportColumn => TypedTable.IsExportColumn;

        [DBDataType(typeof(bool))]
        public virtual bool IsExport
        {
            get
            {
                bool pResult;
                return (this.GetInterceptor<bool>("IsExport", this.GetIsExportImpl, out pResult)) ? pResult : GetIsExportImpl();
            }
        }

        private bool GetIsExportImpl()
        {
          return (bool) GetColumnValue(IsExportColumn, typeof(bool), false);
        }
    #endregion

        #region - IsHeaderLevelColumn -
        /// <summary>
        /// Gets the DataColumn for IsHeaderLevel
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsHeaderLevelColumn => TypedTable.IsHeaderLevelColumn;

        [DBDataType(typeof(bool))]
        public virtual bool IsHeaderLevel
        {
            get
            {
                bool pResult;
                return (this.GetInterceptor<bool>("IsHeaderLevel", this.GetIsHeaderLevelImpl, out pResult)) ? pResult : GetIsHeaderLevelImpl();
            }
        }

        private bool GetIsHeaderLevelImpl()
        {
          return (bool) GetColumnValue(IsHeaderLevelColumn, typeof(bool), false);
        }
    #endregion

        #region - IsItemLevelColumn -
        /// <summary>
        /// Gets the DataColumn for IsItemLevel
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsItemLevelColumn => TypedTable.IsItemLevelColumn;

        [DBDataType(typeof(bool))]
        public virtual bool IsItemLevel
        {
            get
            {
                bool pResult;
                return (this.GetInterceptor<bool>("IsItemLevel", this.GetIsItemLevelImpl, out pResult)) ? pResult : GetIsItemLevelImpl();
            }
        }

        private bool GetIsItemLevelImpl()
        {
          return (bool) GetColumnValue(IsItemLevelColumn, typeof(bool), false);
        }
    #endregion

        #region - Entity Property Definitions -
        /// <summary>
        /// The constructor arguments are, in order: the owning entity type, the column name, the
        /// CLR type, a flag that is true only for Description (the one column whose getter passes
        /// true to GetColumnValue), a flag set only on this ID column, a flag that is false for
        /// every column, and the access mode.
        /// </summary>
        public static readonly EntityColumn AIStatementCodeIDEntityColumn = new EntityColumn(typeof(AIStatementCode),"AIStatementCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(AIStatementCode),"Code", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(AIStatementCode),"Name", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
        /// <summary>
        /// This is the only ReadWrite entry, matching the fact that Description is the only
        /// property with a setter.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(AIStatementCode),"Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(AIStatementCode),"IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(AIStatementCode),"IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn IsHeaderLevelEntityColumn = new EntityColumn(typeof(AIStatementCode),"IsHeaderLevel", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn IsItemLevelEntityColumn = new EntityColumn(typeof(AIStatementCode),"IsItemLevel", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);

        #endregion

    }
}
