using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


using FensaFen.Util;

using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Base entity for DepHeader_DepHeaderType business entities. It is recommended that you apply any
    /// extensions to the business entity that is derived from this base entity rather than making changes
    /// to this entity directly since this entity will get replaced with new code anytime custom business
    /// entities are re-generated.
    /// </summary>
    [Serializable()]
    public abstract class DepHeaderDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        #region Constructor

        protected DepHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        #endregion

        #region Relations

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new DepHeaderDataTable TypedTable
        {
            get { return (DepHeaderDataTable) base.Table; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            return typeof (DepHeaderDataTable);
        }

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return @""; }
        }

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        [RelationProperty("DepState_DepHeader", QueryDirection.ParentQuery)]
        public virtual DepState DepState
        {
            get
            {
			    DepState value;			// declare return value variable.
                if (GetInterceptor<DepState>("DepState", GetDepStateImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetDepStateImpl();	// Interceptor is not set. Return the actual property value. 
            }
            set
            {
                if (!SetInterceptor("DepState", value, SetDepStateImpl))
                {   SetDepStateImpl(value);		// Interceptor is not set. Set the actual property value. 
                }
            }
        }

        private DepState GetDepStateImpl()
        {
            return (DepState) GetParent(EntityRelations.DepState_DepHeader, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDepStateImpl(DepState value)
        {
            // Set the local foreign key column if the related entity was not null.
            if (value == null)
            {
                this.SetNull(DepStateIDColumn);
            }
            else
            {
                SetColumnValue(DepStateIDColumn, value, value.DepStateIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DepState"));
        }

        [RelationProperty("CustomsStatus_DepHeader", QueryDirection.ParentQuery)]
        public virtual CustomsStatus CustomsStatus
        {
            get
            {
			    CustomsStatus value;			// declare return value variable.
                if (GetInterceptor<CustomsStatus>("CustomsStatus", GetCustomsStatusImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetCustomsStatusImpl();	// Interceptor is not set. Return the actual property value. 
            }
            set
            {
                if (!SetInterceptor("CustomsStatus", value, SetCustomsStatusImpl))
                {   SetCustomsStatusImpl(value);		// Interceptor is not set. Set the actual property value. 
                }
            }
        }

        private CustomsStatus GetCustomsStatusImpl()
        {
            return (CustomsStatus) GetParent(EntityRelations.CustomsStatus_DepHeader, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCustomsStatusImpl(CustomsStatus value)
        {
            // Set the local foreign key column if the related entity was not null.
            if (value == null)
            {
                this.SetNull(CustomsStatusCodeIDColumn);
            }
            else
            {
                SetColumnValue(CustomsStatusCodeIDColumn, value, value.CustomsStatusIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomsStatus"));
        }

        [RelationProperty("DepHeader_DepResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<DepResponse> DepResponses
        {
            get
            {
			    ReadOnlyEntityList<DepResponse> value;			// declare return value variable.
                if (GetInterceptor<ReadOnlyEntityList<DepResponse>>("DepResponses", GetDepResponsesImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetDepResponsesImpl();	// Interceptor is not set. Return the actual property value. 
            }
        }

        private ReadOnlyEntityList<DepResponse> GetDepResponsesImpl()
        {
            return GetManagedChildren<DepResponse>(EntityRelations.DepHeader_DepResponse);
        }
                
        [RelationProperty("Badge_DepHeader", QueryDirection.ParentQuery)]
        public virtual Badge Badge
        {
            get
            {
			    Badge value;			// declare return value variable.
                if (GetInterceptor<Badge>("Badge", GetBadgeImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetBadgeImpl();	// Interceptor is not set. Return the actual property value. 
            }
            set
            {
                if (!SetInterceptor("Badge", value, SetBadgeImpl))
                {   SetBadgeImpl(value);		// Interceptor is not set. Set the actual property value. 
                }
            }
        }

        private Badge GetBadgeImpl()
        {
            return (Badge) GetParent(EntityRelations.Badge_DepHeader, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetBadgeImpl(Badge value)
        {
            // Set the local foreign key column if the related entity was not null.
            if (value == null)
            {
                this.SetNull(BadgeIDColumn);
            }
            else
            {
                SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
        }

        [RelationProperty("DepHeader_JobTaskStatusDepHeader", QueryDirection.ParentQuery)]
        internal virtual JobTaskStatusDepHeader JobTaskStatusDepHeader
        {
            get
            {
                JobTaskStatusDepHeader value;			// declare return value variable.
                if (GetInterceptor<JobTaskStatusDepHeader>("JobTaskStatusDepHeader", GetJobTaskStatusDepHeaderImpl, out value))
                {
                    return value;		// Interceptor intercepted. Return its value.
                }

                return GetJobTaskStatusDepHeaderImpl();	// Interceptor is not set. Return the actual property value. 
            }
        }

        private JobTaskStatusDepHeader GetJobTaskStatusDepHeaderImpl()
        {
            return GetChild<JobTaskStatusDepHeader>(EntityRelations.DepHeader_JobTaskStatusDepHeader, PersistenceManager.DefaultQueryStrategy);
        }
                
        [RelationProperty("Declaration_DepHeader", QueryDirection.ParentQuery)]
        public virtual Declaration Declaration
        {
            get
            {
			    Declaration value;			// declare return value variable.
                if (GetInterceptor<Declaration>("Declaration", GetDeclarationImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetDeclarationImpl();	// Interceptor is not set. Return the actual property value. 
            }
            set
            {
                if (!SetInterceptor("Declaration", value, SetDeclarationImpl))
                {   SetDeclarationImpl(value);		// Interceptor is not set. Set the actual property value. 
                }
            }
        }

        private Declaration GetDeclarationImpl()
        {
            return (Declaration) GetParent(EntityRelations.Declaration_DepHeader, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDeclarationImpl(Declaration value)
        {
            // Set the local foreign key column if the related entity was not null.
            if (value == null)
            {
                this.SetNull(DeclarationIDColumn);
            }
            else
            {
                SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Declaration"));
        }

        [RelationProperty("CdsDeclaration_DepHeader", QueryDirection.ParentQuery)]
        public virtual CdsDeclaration CdsDeclaration
        {
            get
            {
			    CdsDeclaration value;			// declare return value variable.
                if (GetInterceptor<CdsDeclaration>("CdsDeclaration", GetCdsDeclarationImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetCdsDeclarationImpl();	// Interceptor is not set. Return the actual property value. 
            }
            set
            {
                if (!SetInterceptor("CdsDeclaration", value, SetCdsDeclarationImpl))
                {   SetCdsDeclarationImpl(value);		// Interceptor is not set. Set the actual property value. 
                }
            }
        }

        private CdsDeclaration GetCdsDeclarationImpl()
        {
            return (CdsDeclaration) GetParent(EntityRelations.CdsDeclaration_DepHeader, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCdsDeclarationImpl(CdsDeclaration value)
        {
            // Set the local foreign key column if the related entity was not null.
            if (value == null)
            {
                this.SetNull(CdsDeclarationIDColumn);
            }
            else
            {
                SetColumnValue(CdsDeclarationIDColumn, value, value.DeclarationIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CdsDeclaration"));
        }

        [RelationProperty("DepHeader_DepHeader", QueryDirection.ParentQuery)]
        public virtual DepHeader DepHeader
        {
            get
            {
			    DepHeader value;			// declare return value variable.
                if (GetInterceptor<DepHeader>("DepHeader", GetDepHeaderImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetDepHeaderImpl();	// Interceptor is not set. Return the actual property value. 
            }
            set
            {
                if (!SetInterceptor("DepHeader", value, SetDepHeaderImpl))
                {   SetDepHeaderImpl(value);		// Interceptor is not set. Set the actual property value. 
                }
            }
        }

        private DepHeader GetDepHeaderImpl()
        {
            return (DepHeader) GetParent(EntityRelations.DepHeader_DepHeader, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDepHeaderImpl(DepHeader value)
        {
            // Set the local foreign key column if the related entity was not null.
            if (value == null)
            {
                this.SetNull(DepHeaderIDColumn);
            }
            else
            {
                SetColumnValue(DepHeaderIDColumn, value, value.DepHeaderIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DepHeader"));
        }


        [RelationProperty("DepHeader_DepHeader", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<DepHeader> DepHeaders
        {
            get
            {
			    ReadOnlyEntityList<DepHeader> value;			// declare return value variable.
                if (GetInterceptor<ReadOnlyEntityList<DepHeader>>("DepHeaders", GetDepHeadersImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetDepHeadersImpl();	// Interceptor is not set. Return the actual property value. 
            }
        }

        private ReadOnlyEntityList<DepHeader> GetDepHeadersImpl()
        {
            return GetManagedChildren<DepHeader>(EntityRelations.DepHeader_DepHeader);
        }
                        
        [RelationProperty("CdsOfflineExportDeclaration_DepHeader", QueryDirection.ParentQuery)]
        public virtual CdsOfflineExportDeclaration CdsOfflineExportDeclaration
        {
            get
            {
			    CdsOfflineExportDeclaration value;			// declare return value variable.
                if (GetInterceptor<CdsOfflineExportDeclaration>("CdsOfflineExportDeclaration", GetCdsOfflineExportDeclarationImpl, out value))
			    {   return value;		// Interceptor intercepted. Return its value.
			    }

			    return GetCdsOfflineExportDeclarationImpl();	// Interceptor is not set. Return the actual property value. 
            }
            set
            {
                if (!SetInterceptor("CdsOfflineExportDeclaration", value, SetCdsOfflineExportDeclarationImpl))
                {   SetCdsOfflineExportDeclarationImpl(value);		// Interceptor is not set. Set the actual property value. 
                }
            }
        }

        private CdsOfflineExportDeclaration GetCdsOfflineExportDeclarationImpl()
        {
            return (CdsOfflineExportDeclaration) GetParent(EntityRelations.CdsOfflineExportDeclaration_DepHeader, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCdsOfflineExportDeclarationImpl(CdsOfflineExportDeclaration value)
        {
            // Set the local foreign key column if the related entity was not null.
            if (value == null)
            {
                this.SetNull(CdsOfflineExportDeclarationIDColumn);
            }
            else
            {
                SetColumnValue(CdsOfflineExportDeclarationIDColumn, value, value.CdsOfflineExportDeclarationIDColumn);
            }

            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CdsOfflineExportDeclaration"));
        }
        
        #endregion
        
        #region Columns
		
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DepHeaderIDColumn
		{
			get { return TypedTable.DepHeaderIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid DepHeaderID 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid value;							// declare return value variable.
				if (GetInterceptor("DepHeaderID", GetDepHeaderIDImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetDepHeaderIDImpl();			// Interceptor is not set. Return the actual property value.
			}
		}
		
		private Guid GetDepHeaderIDImpl()
		{
			return (Guid) GetColumnValue(DepHeaderIDColumn, typeof (Guid), false);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DeclarationIDColumn
		{
			get { return TypedTable.DeclarationIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? DeclarationID 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid? value;							// declare return value variable.
				if (GetInterceptor("DeclarationID", GetDeclarationIDImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetDeclarationIDImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("DeclarationID", value, SetDeclarationIDImpl))
                {   SetDeclarationIDImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid? GetDeclarationIDImpl()
		{
			return (Guid?) GetColumnValue(DeclarationIDColumn, typeof (Guid), true);
		}

		private void SetDeclarationIDImpl(Guid? value)
		{
			SetColumnValue(DeclarationIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DepStateIDColumn
		{
			get { return TypedTable.DepStateIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid DepStateID 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid value;							// declare return value variable.
				if (GetInterceptor("DepStateID", GetDepStateIDImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetDepStateIDImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("DepStateID", value, SetDepStateIDImpl))
                {   SetDepStateIDImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid GetDepStateIDImpl()
		{
			return (Guid) GetColumnValue(DepStateIDColumn, typeof (Guid), false);
		}

		private void SetDepStateIDImpl(Guid value)
		{
			SetColumnValue(DepStateIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn BadgeIDColumn
		{
			get { return TypedTable.BadgeIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid BadgeID 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid value;							// declare return value variable.
				if (GetInterceptor("BadgeID", GetBadgeIDImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetBadgeIDImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("BadgeID", value, SetBadgeIDImpl))
                {   SetBadgeIDImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid GetBadgeIDImpl()
		{
			return (Guid) GetColumnValue(BadgeIDColumn, typeof (Guid), false);
		}

		private void SetBadgeIDImpl(Guid value)
		{
			SetColumnValue(BadgeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusCodeIDColumn
		{
			get { return TypedTable.CustomsStatusCodeIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? CustomsStatusCodeID 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid? value;							// declare return value variable.
				if (GetInterceptor("CustomsStatusCodeID", GetCustomsStatusCodeIDImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetCustomsStatusCodeIDImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("CustomsStatusCodeID", value, SetCustomsStatusCodeIDImpl))
                {   SetCustomsStatusCodeIDImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid? GetCustomsStatusCodeIDImpl()
		{
			return (Guid?) GetColumnValue(CustomsStatusCodeIDColumn, typeof (Guid), true);
		}

		private void SetCustomsStatusCodeIDImpl(Guid? value)
		{
			SetColumnValue(CustomsStatusCodeIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ArrivalDateTimeColumn
		{
			get { return TypedTable.ArrivalDateTimeColumn; }
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ArrivalDateTime 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	DateTime? value;							// declare return value variable.
				if (GetInterceptor("ArrivalDateTime", GetArrivalDateTimeImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetArrivalDateTimeImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("ArrivalDateTime", value, SetArrivalDateTimeImpl))
                {   SetArrivalDateTimeImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private DateTime? GetArrivalDateTimeImpl()
		{
			return (DateTime?) GetColumnValue(ArrivalDateTimeColumn, typeof (DateTime), true);
		}

		private void SetArrivalDateTimeImpl(DateTime? value)
		{
			SetColumnValue(ArrivalDateTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DeclarationUcrColumn
		{
			get { return TypedTable.DeclarationUcrColumn; }
		}
		
		[MaxTextLength(35)]
		[DBDataType(typeof(String))]
		public virtual String DeclarationUcr 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	String value;							// declare return value variable.
				if (GetInterceptor("DeclarationUcr", GetDeclarationUcrImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetDeclarationUcrImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("DeclarationUcr", value, SetDeclarationUcrImpl))
                {   SetDeclarationUcrImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private String GetDeclarationUcrImpl()
		{
			return (String) GetColumnValue(DeclarationUcrColumn, typeof (String), true);
		}

		private void SetDeclarationUcrImpl(String value)
		{
			SetColumnValue(DeclarationUcrColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DeclarationUcrPartNumberColumn
		{
			get { return TypedTable.DeclarationUcrPartNumberColumn; }
		}
		
		[MaxTextLength(4)]
		[DBDataType(typeof(String))]
		public virtual String DeclarationUcrPartNumber 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	String value;							// declare return value variable.
				if (GetInterceptor("DeclarationUcrPartNumber", GetDeclarationUcrPartNumberImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetDeclarationUcrPartNumberImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("DeclarationUcrPartNumber", value, SetDeclarationUcrPartNumberImpl))
                {   SetDeclarationUcrPartNumberImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private String GetDeclarationUcrPartNumberImpl()
		{
			return (String) GetColumnValue(DeclarationUcrPartNumberColumn, typeof (String), true);
		}

		private void SetDeclarationUcrPartNumberImpl(String value)
		{
			SetColumnValue(DeclarationUcrPartNumberColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CustomsStatusDateTimeColumn
		{
			get { return TypedTable.CustomsStatusDateTimeColumn; }
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? CustomsStatusDateTime 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	DateTime? value;							// declare return value variable.
				if (GetInterceptor("CustomsStatusDateTime", GetCustomsStatusDateTimeImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetCustomsStatusDateTimeImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("CustomsStatusDateTime", value, SetCustomsStatusDateTimeImpl))
                {   SetCustomsStatusDateTimeImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private DateTime? GetCustomsStatusDateTimeImpl()
		{
			return (DateTime?) GetColumnValue(CustomsStatusDateTimeColumn, typeof (DateTime), true);
		}

		private void SetCustomsStatusDateTimeImpl(DateTime? value)
		{
			SetColumnValue(CustomsStatusDateTimeColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn MovementReferenceColumn
		{
			get { return TypedTable.MovementReferenceColumn; }
		}
		
		[MaxTextLength(25)]
		[DBDataType(typeof(String))]
		public virtual String MovementReference 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	String value;							// declare return value variable.
				if (GetInterceptor("MovementReference", GetMovementReferenceImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetMovementReferenceImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("MovementReference", value, SetMovementReferenceImpl))
                {   SetMovementReferenceImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private String GetMovementReferenceImpl()
		{
			return (String) GetColumnValue(MovementReferenceColumn, typeof (String), true);
		}

		private void SetMovementReferenceImpl(String value)
		{
			SetColumnValue(MovementReferenceColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn IsDeletedColumn
		{
			get { return TypedTable.IsDeletedColumn; }
		}
		
		[DBDataType(typeof(Boolean))]
		public virtual Boolean IsDeleted 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Boolean value;							// declare return value variable.
				if (GetInterceptor("IsDeleted", GetIsDeletedImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetIsDeletedImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("IsDeleted", value, SetIsDeletedImpl))
                {   SetIsDeletedImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Boolean GetIsDeletedImpl()
		{
			return (Boolean) GetColumnValue(IsDeletedColumn, typeof (Boolean), false);
		}

		private void SetIsDeletedImpl(Boolean value)
		{
			SetColumnValue(IsDeletedColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedOnColumn
		{
			get { return TypedTable.CreatedOnColumn; }
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	DateTime value;							// declare return value variable.
				if (GetInterceptor("CreatedOn", GetCreatedOnImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetCreatedOnImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl))
                {   SetCreatedOnImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private DateTime GetCreatedOnImpl()
		{
			return (DateTime) GetColumnValue(CreatedOnColumn, typeof (DateTime), false);
		}

		private void SetCreatedOnImpl(DateTime value)
		{
			SetColumnValue(CreatedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CreatedByColumn
		{
			get { return TypedTable.CreatedByColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid CreatedBy 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid value;							// declare return value variable.
				if (GetInterceptor("CreatedBy", GetCreatedByImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetCreatedByImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl))
                {   SetCreatedByImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid GetCreatedByImpl()
		{
			return (Guid) GetColumnValue(CreatedByColumn, typeof (Guid), false);
		}

		private void SetCreatedByImpl(Guid value)
		{
			SetColumnValue(CreatedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}
		
		[DBDataType(typeof(DateTime))]
		public virtual DateTime ModifiedOn 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	DateTime value;							// declare return value variable.
				if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetModifiedOnImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl))
                {   SetModifiedOnImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private DateTime GetModifiedOnImpl()
		{
			return (DateTime) GetColumnValue(ModifiedOnColumn, typeof (DateTime), false);
		}

		private void SetModifiedOnImpl(DateTime value)
		{
			SetColumnValue(ModifiedOnColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn
		{
			get { return TypedTable.ModifiedByColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid ModifiedBy 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid value;							// declare return value variable.
				if (GetInterceptor("ModifiedBy", GetModifiedByImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetModifiedByImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("ModifiedBy", value, SetModifiedByImpl))
                {   SetModifiedByImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid GetModifiedByImpl()
		{
			return (Guid) GetColumnValue(ModifiedByColumn, typeof (Guid), false);
		}

		private void SetModifiedByImpl(Guid value)
		{
			SetColumnValue(ModifiedByColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}
		
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Int32 value;							// declare return value variable.
				if (GetInterceptor("RowVersion", GetRowVersionImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetRowVersionImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("RowVersion", value, SetRowVersionImpl))
                {   SetRowVersionImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Int32 GetRowVersionImpl()
		{
			return (Int32) GetColumnValue(RowVersionColumn, typeof (Int32), false);
		}

		private void SetRowVersionImpl(Int32 value)
		{
			SetColumnValue(RowVersionColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CdsDeclarationIDColumn
		{
			get { return TypedTable.CdsDeclarationIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? CdsDeclarationID 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid? value;							// declare return value variable.
				if (GetInterceptor("CdsDeclarationID", GetCdsDeclarationIDImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetCdsDeclarationIDImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("CdsDeclarationID", value, SetCdsDeclarationIDImpl))
                {   SetCdsDeclarationIDImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid? GetCdsDeclarationIDImpl()
		{
			return (Guid?) GetColumnValue(CdsDeclarationIDColumn, typeof (Guid), true);
		}

		private void SetCdsDeclarationIDImpl(Guid? value)
		{
			SetColumnValue(CdsDeclarationIDColumn, value);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CdsOfflineExportDeclarationIDColumn
		{
			get { return TypedTable.CdsOfflineExportDeclarationIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid? CdsOfflineExportDeclarationID 
		{
			// Optional interceptor pattern. Remove interceptor stub code if interception is not needed.
			get
			{	Guid? value;							// declare return value variable.
				if (GetInterceptor("CdsOfflineExportDeclarationID", GetCdsOfflineExportDeclarationIDImpl, out value))
				{	return value;					// Interceptor intercepted. Return its value.
				}
				return GetCdsOfflineExportDeclarationIDImpl();			// Interceptor is not set. Return the actual property value.
			}
			set
			{
                if (!SetInterceptor("CdsOfflineExportDeclarationID", value, SetCdsOfflineExportDeclarationIDImpl))
                {   SetCdsOfflineExportDeclarationIDImpl(value);	// Interceptor is not set. Set the actual property value.
				}
			}
		}
		
		private Guid? GetCdsOfflineExportDeclarationIDImpl()
		{
			return (Guid?) GetColumnValue(CdsOfflineExportDeclarationIDColumn, typeof (Guid), true);
		}

		private void SetCdsOfflineExportDeclarationIDImpl(Guid? value)
		{
			SetColumnValue(CdsOfflineExportDeclarationIDColumn, value);
		}

		#endregion
		
		#region Column Metadata

		public static readonly EntityColumn DepHeaderIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "DepHeaderID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "DeclarationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DepStateIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "DepStateID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CustomsStatusCodeIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "CustomsStatusCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn ArrivalDateTimeEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "ArrivalDateTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "DeclarationUcr", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn DeclarationUcrPartNumberEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "DeclarationUcrPartNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CustomsStatusDateTimeEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "CustomsStatusDateTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn MovementReferenceEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "MovementReference", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "IsDeleted", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "ModifiedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CdsDeclarationIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "CdsDeclarationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn CdsOfflineExportDeclarationIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.DepHeader), "CdsOfflineExportDeclarationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
    }
}
