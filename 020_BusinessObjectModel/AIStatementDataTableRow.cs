/*
 * Exposes one row of the AIStatement table as a typed business object with writable text,
 * statement-code and row-version values, plus navigation to three related entities. Value and
 * relation properties route reads through GetInterceptor and writes through SetInterceptor. When
 * the interceptor does not handle the call, they fall back to private Impl methods that call
 * GetColumnValue or SetColumnValue on columns cached by AIStatementDataTable. The AIStatementCode
 * and StatementCodeID setters both write StatementCodeIDColumn, so assigning either one changes
 * the stored code ID. RowVersion is the column that the table mapping names for concurrency.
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
    public abstract class AIStatementDataRow: CYRETIXBusinessObject, IRdbEntity
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="AIStatementDataRow"/> class with a specific builder pRowBuilder.
        /// </summary>
        /// <param name="pRowBuilder">The builder.</param>
        protected AIStatementDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the typed table that this datarow object belongs to.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new AIStatementDataTable TypedTable
        {
            get
            {
                // This is the same cast as in the code entity.
                // AIStatementDataTable.NewRowFromBuilder creates AIStatement rows, and a row held
                // by any other table type would make this cast throw.
                return (AIStatementDataTable)Table;
            }
        }

        /// <summary>
        /// Gets the type of the table this EntityRow is based on.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Pairs with AIStatementDataTable.GetRowType, which returns AIStatement.
            return typeof(AIStatementDataTable);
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
                // An empty string, so there is no fixed WHERE condition; the property is virtual,
                // so a derived entity can supply one.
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
                // False here, and overridable in a derived entity.
                return false;
            }
        }

        /// <summary>
        /// Gets the AIStatementCode for this AIStatement.
        /// </summary>
        [RelationProperty("AIStatement_AIStatementCode",QueryDirection.ParentQuery)]
        public virtual AIStatementCode AIStatementCode
        {
            get
            {
                AIStatementCode pResult;
                // Uses the same interceptor pattern as the value properties, here applied to the
                // related AIStatementCode entity.
                return (this.GetInterceptor<AIStatementCode>("AIStatementCode", this.GetAIStatementCodeImpl, out pResult)) ? pResult : GetAIStatementCodeImpl();
            }
            set
            {
                if (!this.SetInterceptor<AIStatementCode>("AIStatementCode", value , this.SetAIStatementCodeImpl)) SetAIStatementCodeImpl(value);
              }
        }
        private AIStatementCode GetAIStatementCodeImpl()
        {
            // Resolves the AIStatement_AIStatementCode relation using the persistence manager's
            // default query strategy.
            return GetChild<AIStatementCode>(EntityRelations.AIStatement_AIStatementCode, this.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetAIStatementCodeImpl(AIStatementCode value)
        {
            // A null value clears the foreign key column through SetNull. Otherwise, the given
            // entity and its AIStatementCodeIDColumn are passed to SetColumnValue for
            // StatementCodeIDColumn.
            if (value == null)
                this.SetNull(StatementCodeIDColumn);
            else
                SetColumnValue(StatementCodeIDColumn, value, value.AIStatementCodeIDColumn);
            // Raised after either branch and names only AIStatementCode; this method raises no
            // separate notification for StatementCodeID.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AIStatementCode"));
          }

        /// <summary>
        /// Gets the SadHeaderAiStatement for this AIStatement.
        /// </summary>
        [RelationProperty("AIStatement_SadHeaderAiStatement",QueryDirection.ParentQuery)]
        internal virtual SadHeaderAiStatement SadHeaderAiStatement
        {
            get
            {
                SadHeaderAiStatement pResult;
                // Internal and get-only, so through this property the link can be followed but not
                // assigned.
                return (this.GetInterceptor<SadHeaderAiStatement>("SadHeaderAiStatement", this.GetSadHeaderAiStatementImpl, out pResult)) ? pResult : GetSadHeaderAiStatementImpl();
            }
        }
        private SadHeaderAiStatement GetSadHeaderAiStatementImpl()
        {
            // Resolves the AIStatement_SadHeaderAiStatement relation with the default query
            // strategy, the same way GetAIStatementCodeImpl does.
            return GetChild<SadHeaderAiStatement>(EntityRelations.AIStatement_SadHeaderAiStatement, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Gets the DeclarationItemAiStatement for this AIStatement.
        /// </summary>
        [RelationProperty("AIStatement_DeclarationItemAiStatement",QueryDirection.ParentQuery)]
        internal virtual DeclarationItemAiStatement DeclarationItemAiStatement
        {
            get
            {
                DeclarationItemAiStatement pResult;
                return (this.GetInterceptor<DeclarationItemAiStatement>("DeclarationItemAiStatement", this.GetDeclarationItemAiStatementImpl, out pResult)) ? pResult : GetDeclarationItemAiStatementImpl();
            }
        }
        private DeclarationItemAiStatement GetDeclarationItemAiStatementImpl()
        {
            // Resolves the AIStatement_DeclarationItemAiStatement relation in the same way.
            return GetChild<DeclarationItemAiStatement>(EntityRelations.AIStatement_DeclarationItemAiStatement, this.PersistenceManager.DefaultQueryStrategy);
        }

        #region - AIStatementIDColumn -
        /// <summary>
        /// Gets the DataColumn for AIStatementID
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AIStatementIDColumn => TypedTable.AIStatementIDColumn;

        /// <summary>
        /// This is the key, marked by the fifth EntityColumn argument. It has no setter, even
        /// though its EntityColumn is ReadWrite.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid AIStatementID
        {
            get
            {
                Guid pResult;
                return (this.GetInterceptor<Guid>("AIStatementID", this.GetAIStatementIDImpl, out pResult)) ? pResult : GetAIStatementIDImpl();
            }
        }

        private Guid GetAIStatementIDImpl()
        {
          return (Guid) GetColumnValue(AIStatementIDColumn, typeof(Guid), false);
        }
    #endregion

        #region - StatementCodeIDColumn -
        /// <summary>
        /// Gets the DataColumn for StatementCodeID
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn StatementCodeIDColumn => TypedTable.StatementCodeIDColumn;

        [DBDataType(typeof(Guid))]
        public virtual Guid? StatementCodeID
        {
            get
            {
                Guid? pResult;
                // Nullable, unlike the key, and null when the column holds no code ID.
                return (this.GetInterceptor<Guid?>("StatementCodeID", this.GetStatementCodeIDImpl, out pResult)) ? pResult : GetStatementCodeIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<Guid?>("StatementCodeID", value , this.SetStatementCodeIDImpl)) SetStatementCodeIDImpl(value);
            }
        }

        private Guid? GetStatementCodeIDImpl()
        {
          // typeof(Guid) names the underlying column type while the cast is to Guid?, so a null
          // result comes back as null instead of throwing.
          return (Guid?) GetColumnValue(StatementCodeIDColumn, typeof(Guid), true);
        }

        private void SetStatementCodeIDImpl(Guid? value)
        {
          // Writes only the ID; no AIStatementCode entity is looked up or checked here.
          SetColumnValue(StatementCodeIDColumn, value);
        }
    #endregion

        #region - TextColumn -
        /// <summary>
        /// Gets the DataColumn for Text
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TextColumn => TypedTable.TextColumn;

        /// <summary>
        /// Nullable, and MaxTextLength records a 70-character limit.
        /// </summary>
        [MaxTextLength(70)]
        [DBDataType(typeof(string))]
        public virtual string Text
        {
            get
            {
                string pResult;
                return (this.GetInterceptor<string>("Text", this.GetTextImpl, out pResult)) ? pResult : GetTextImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("Text", value , this.SetTextImpl)) SetTextImpl(value);
            }
        }

        private string GetTextImpl()
        {
          // Passes true, matching the nullable flag on TextEntityColumn, so a missing text comes
          // back as null.
          return (string) GetColumnValue(TextColumn, typeof(string), true);
        }

        private void SetTextImpl(string value)
        {
          SetColumnValue(TextColumn, value);
        }
    #endregion

        #region - RowVersionColumn -
        /// <summary>
        /// Gets the DataColumn for RowVersion
        /// </summary>
        [BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn => TypedTable.RowVersionColumn;

        /// <summary>
        /// The table mapping sets ConcurrencyColumnName to RowVersion, which makes this
        /// non-nullable int the row's concurrency column.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get
            {
                int pResult;
                return (this.GetInterceptor<int>("RowVersion", this.GetRowVersionImpl, out pResult)) ? pResult : GetRowVersionImpl();
            }
            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value , this.SetRowVersionImpl)) SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl()
        {
          // Unboxes to int, so the column must hold a value; a null result would throw here.
          return (int) GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl(int value)
        {
          SetColumnValue(RowVersionColumn, value);
        }
    #endregion

        #region - Entity Property Definitions -
        /// <summary>
        /// All four entries are ReadWrite, unlike the code entity, where only Description is. The
        /// fifth argument is true only for this ID column.
        /// </summary>
        public static readonly EntityColumn AIStatementIDEntityColumn = new EntityColumn(typeof(AIStatement),"AIStatementID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// The fourth argument is true for StatementCodeID and Text, the two columns whose getters
        /// pass true to GetColumnValue.
        /// </summary>
        public static readonly EntityColumn StatementCodeIDEntityColumn = new EntityColumn(typeof(AIStatement),"StatementCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TextEntityColumn = new EntityColumn(typeof(AIStatement),"Text", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(AIStatement),"RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

    }
}
