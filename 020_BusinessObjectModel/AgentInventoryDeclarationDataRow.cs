using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public abstract class AgentInventoryDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Constructs an AgentInventoryDeclarationDataRow object.
        /// </summary>
        /// <param name="pRowBuilder">The row builder is passed in by the DataRow constructor and should just be passed unchanged to the
        /// base DataRow constructor.</param>
        protected AgentInventoryDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        /// <summary>
        /// Gets the AgentInventoryDeclarationDataTable object that holds this AgentInventoryDeclarationDataRow object.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new AgentInventoryDeclarationDataTable TypedTable { get { return (AgentInventoryDeclarationDataTable) Table; }}

        /// <summary>
        /// Returns the underlying <see cref="Type"/> used to build the <see cref="PersistenceManager "/> table.  For internal use.
        /// </summary>
        /// <returns><see cref="Type"/> - The underlying <see cref="Type"/> for the <see cref="AgentInventoryDeclarationDataTable"/>.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(AgentInventoryDeclarationDataTable);
        }

        /// <summary>
        /// Gets or sets an optional whereclause to be included in every query for this row type when materialized from the database.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return "";}
        }

        /// <summary>
        /// Gets a determination as to whether or not to add a 'distinct' clause to the generated Sql Select statement for this row type
        /// when materialized from the database.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false;}
        }

        /// <summary>
        /// Returns or sets the parent <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventory"/> object that is
        /// associated with this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> object through the 
        /// <see cref="AgentInventory_AgentInventoryDeclaration"/> data relation.
        /// </summary>
        [RelationProperty("AgentInventory_AgentInventoryDeclaration", QueryDirection.ParentQuery)]
        public virtual AgentInventory AgentInventory {
            get {
                if (GetInterceptor<AgentInventory>("AgentInventory", GetAgentInventoryImpl, out AgentInventory entity))
                    return entity;
                return GetAgentInventoryImpl();
            }
            set {
                if (!SetInterceptor("AgentInventory", value, SetAgentInventoryImpl))
                    SetAgentInventoryImpl(value);
            }
        }

        /// <summary>
        /// Expression-based variant of the property getter method. Bypasses any interceptors.
        /// </summary>
        private AgentInventory GetAgentInventoryImpl() {
            return GetParent<AgentInventory>(EntityRelations.AgentInventory_AgentInventoryDeclaration, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Expression-based variant of the property setter method. Bypasses any interceptors.
        /// </summary>
        private void SetAgentInventoryImpl(AgentInventory value) {
            if(value == null) {
                SetNull(AgentInventoryIDColumn);            
            } else {
                SetColumnValue(AgentInventoryIDColumn, value, value.AgentInventoryIDColumn);
            }
			OnPropertyChanged(new PropertyChangedEventArgs("AgentInventory"));
        }

        /// <summary>
        /// Returns or sets the parent <see cref="CYRETIX.Sequoia.BusinessObjectModel.Declaration"/> object that is
        /// associated with this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> object through the 
        /// <see cref="Declaration_AgentInventoryDeclaration"/> data relation.
        /// </summary>
        [RelationProperty("Declaration_AgentInventoryDeclaration", QueryDirection.ParentQuery)]
        public virtual Declaration Declaration {
            get {
                if (GetInterceptor<Declaration>("Declaration", GetDeclarationImpl, out Declaration entity))
                    return entity;
                return GetDeclarationImpl();
            }
            set {
                if (!SetInterceptor("Declaration", value, SetDeclarationImpl))
                    SetDeclarationImpl(value);
            }
        }

        /// <summary>
        /// Expression-based variant of the property getter method. Bypasses any interceptors.
        /// </summary>
        private Declaration GetDeclarationImpl() {
            return GetParent<Declaration>(EntityRelations.Declaration_AgentInventoryDeclaration, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Expression-based variant of the property setter method. Bypasses any interceptors.
        /// </summary>
        private void SetDeclarationImpl(Declaration value) {
            if(value == null) {
                SetNull(DeclarationIDColumn);            
            } else {
                SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
            }
			OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
        }

        /// <summary>
        /// Returns a <see cref="DataColumn "/> which is used to retrieve or set the value of the <see cref="AgentInventoryDeclarationDataRow.AgentInventoryDeclarationID"/> property
        /// on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn AgentInventoryDeclarationIDColumn {
            get { return TypedTable.AgentInventoryDeclarationIDColumn; }
        }

        /// <summary>
        /// Returns or sets the agentInventoryDeclarationID property value on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> object.
        /// The value is returned from the <see cref="AgentInventoryDeclarationIDColumn"/> column in the underlying row object.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AgentInventoryDeclarationID {
            get {
                if (GetInterceptor<System.Guid>("AgentInventoryDeclarationID", GetAgentInventoryDeclarationIDImpl, out System.Guid value))
                    return value;
                return GetAgentInventoryDeclarationIDImpl();
            }
        }

        /// <summary>
        /// Expression-based variant of the property getter method. Bypasses any interceptors.
        /// </summary>
        private System.Guid GetAgentInventoryDeclarationIDImpl() {
            return ((System.Guid)(GetColumnValue(AgentInventoryDeclarationIDColumn, typeof(System.Guid), false)));
        }

        /// <summary>
        /// Returns a <see cref="DataColumn "/> which is used to retrieve or set the value of the <see cref="AgentInventoryDeclarationDataRow.AgentInventoryID"/> property
        /// on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn AgentInventoryIDColumn {
            get { return TypedTable.AgentInventoryIDColumn; }
        }

        /// <summary>
        /// Returns or sets the agentInventoryID property value on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> object.
        /// The value is returned from the <see cref="AgentInventoryIDColumn"/> column in the underlying row object.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AgentInventoryID {
            get {
                if (GetInterceptor<System.Guid>("AgentInventoryID", GetAgentInventoryIDImpl, out System.Guid value))
                    return value;
                return GetAgentInventoryIDImpl();
            }
            set {
                if (!SetInterceptor("AgentInventoryID", value, SetAgentInventoryIDImpl))
                    SetAgentInventoryIDImpl(value);
            }
        }

        /// <summary>
        /// Expression-based variant of the property getter method. Bypasses any interceptors.
        /// </summary>
        private System.Guid GetAgentInventoryIDImpl() {
            return ((System.Guid)(GetColumnValue(AgentInventoryIDColumn, typeof(System.Guid), false)));
        }

        /// <summary>
        /// Expression-based variant of the property setter method. Bypasses any interceptors.
        /// </summary>
        private void SetAgentInventoryIDImpl(System.Guid value) {
            SetColumnValue(AgentInventoryIDColumn, value);
        }

        /// <summary>
        /// Returns a <see cref="DataColumn "/> which is used to retrieve or set the value of the <see cref="AgentInventoryDeclarationDataRow.DeclarationID"/> property
        /// on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn DeclarationIDColumn {
            get { return TypedTable.DeclarationIDColumn; }
        }

        /// <summary>
        /// Returns or sets the declarationID property value on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> object.
        /// The value is returned from the <see cref="DeclarationIDColumn"/> column in the underlying row object.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationID {
            get {
                if (GetInterceptor<System.Guid>("DeclarationID", GetDeclarationIDImpl, out System.Guid value))
                    return value;
                return GetDeclarationIDImpl();
            }
            set {
                if (!SetInterceptor("DeclarationID", value, SetDeclarationIDImpl))
                    SetDeclarationIDImpl(value);
            }
        }

        /// <summary>
        /// Expression-based variant of the property getter method. Bypasses any interceptors.
        /// </summary>
        private System.Guid GetDeclarationIDImpl() {
            return ((System.Guid)(GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false)));
        }

        /// <summary>
        /// Expression-based variant of the property setter method. Bypasses any interceptors.
        /// </summary>
        private void SetDeclarationIDImpl(System.Guid value) {
            SetColumnValue(DeclarationIDColumn, value);
        }

        /// <summary>
        /// Returns a <see cref="DataColumn "/> which is used to retrieve or set the value of the <see cref="AgentInventoryDeclarationDataRow.IsDeleted"/> property
        /// on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn IsDeletedColumn {
            get { return TypedTable.IsDeletedColumn; }
        }

        /// <summary>
        /// Returns or sets the isDeleted property value on this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryDeclaration"/> object.
        /// The value is returned from the <see cref="IsDeletedColumn"/> column in the underlying row object.
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsDeleted {
            get {
                if (GetInterceptor<bool>("IsDeleted", GetIsDeletedImpl, out bool value))
                    return value;
                return GetIsDeletedImpl();
            }
            set {
                if (!SetInterceptor("IsDeleted", value, SetIsDeletedImpl))
                    SetIsDeletedImpl(value);
            }
        }

        /// <summary>
        /// Expression-based variant of the property getter method. Bypasses any interceptors.
        /// </summary>
        private System.Boolean GetIsDeletedImpl() {
            return ((System.Boolean)(GetColumnValue(IsDeletedColumn, typeof(System.Boolean), false)));
        }

        /// <summary>
        /// Expression-based variant of the property setter method. Bypasses any interceptors.
        /// </summary>
        private void SetIsDeletedImpl(System.Boolean value) {
            SetColumnValue(IsDeletedColumn, value);
        }

        /// <summary>
        /// Gets the <see cref="FensaFen.Persistence.EntityColumn"/> for the <see cref="AgentInventoryDeclarationDataRow.AgentInventoryDeclarationID"/> column.
        /// </summary>
        public static readonly EntityColumn AgentInventoryDeclarationIDEntityColumn = new EntityColumn(typeof(AgentInventoryDeclaration), "AgentInventoryDeclarationID", typeof(System.Guid), false, true, false, 0);

        /// <summary>
        /// Gets the <see cref="FensaFen.Persistence.EntityColumn"/> for the <see cref="AgentInventoryDeclarationDataRow.AgentInventoryID"/> column.
        /// </summary>
        public static readonly EntityColumn AgentInventoryIDEntityColumn = new EntityColumn(typeof(AgentInventoryDeclaration), "AgentInventoryID", typeof(System.Guid), false, false, false, 0);

        /// <summary>
        /// Gets the <see cref="FensaFen.Persistence.EntityColumn"/> for the <see cref="AgentInventoryDeclarationDataRow.DeclarationID"/> column.
        /// </summary>
        public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(AgentInventoryDeclaration), "DeclarationID", typeof(System.Guid), false, false, false, 0);

        /// <summary>
        /// Gets the <see cref="FensaFen.Persistence.EntityColumn"/> for the <see cref="AgentInventoryDeclarationDataRow.IsDeleted"/> column.
        /// </summary>
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(AgentInventoryDeclaration), "IsDeleted", typeof(System.Boolean), false, false, false, 0);
    }
}
