using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;


namespace CYRETIX.Sequoia.Toolbox.WarehouseUpdate
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="Declaration.Declaration")]
	public class Declaration : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _DeclarationID;
		
		private System.Nullable<System.Guid> _DeclarationTypeID;
		
		private System.Nullable<System.Guid> _GatewayID;
		
		private System.Nullable<System.Guid> _DeclarationStatusID;
		
		private System.Nullable<System.Guid> _PreClearanceDeclarationStatusID;
		
		private System.Nullable<System.DateTime> _DeclarationTime;
		
		private string _StatusSummary;
		
		private System.Nullable<System.DateTime> _StatusModifiedTime;
		
		private System.Nullable<System.DateTime> _AcceptanceTime;
		
		private System.Nullable<System.DateTime> _DeclarationStatusModifiedTime;
		
		private bool _Locked;
		
		private System.Nullable<System.DateTime> _Finalised;
		
		private bool _IsDeleted;
		
		private System.DateTime _CreatedOn;
		
		private System.Guid _CreatedBy;
		
		private System.Nullable<System.DateTime> _ModifiedOn;
		
		private System.Nullable<System.Guid> _ModifiedBy;
		
		private int _RowVersion;
		
		public Declaration()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeclarationID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid DeclarationID
		{
			get
			{
				return this._DeclarationID;
			}
			set
			{
				if ((this._DeclarationID != value))
				{
					this.SendPropertyChanging();
					this._DeclarationID = value;
					this.SendPropertyChanged("DeclarationID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeclarationTypeID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> DeclarationTypeID
		{
			get
			{
				return this._DeclarationTypeID;
			}
			set
			{
				if ((this._DeclarationTypeID != value))
				{
					this.SendPropertyChanging();
					this._DeclarationTypeID = value;
					this.SendPropertyChanged("DeclarationTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GatewayID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> GatewayID
		{
			get
			{
				return this._GatewayID;
			}
			set
			{
				if ((this._GatewayID != value))
				{
					this.SendPropertyChanging();
					this._GatewayID = value;
					this.SendPropertyChanged("GatewayID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeclarationStatusID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> DeclarationStatusID
		{
			get
			{
				return this._DeclarationStatusID;
			}
			set
			{
				if ((this._DeclarationStatusID != value))
				{
					this.SendPropertyChanging();
					this._DeclarationStatusID = value;
					this.SendPropertyChanged("DeclarationStatusID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreClearanceDeclarationStatusID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> PreClearanceDeclarationStatusID
		{
			get
			{
				return this._PreClearanceDeclarationStatusID;
			}
			set
			{
				if ((this._PreClearanceDeclarationStatusID != value))
				{
					this.SendPropertyChanging();
					this._PreClearanceDeclarationStatusID = value;
					this.SendPropertyChanged("PreClearanceDeclarationStatusID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeclarationTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeclarationTime
		{
			get
			{
				return this._DeclarationTime;
			}
			set
			{
				if ((this._DeclarationTime != value))
				{
					this.SendPropertyChanging();
					this._DeclarationTime = value;
					this.SendPropertyChanged("DeclarationTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusSummary", DbType="NVarChar(50)")]
		public string StatusSummary
		{
			get
			{
				return this._StatusSummary;
			}
			set
			{
				if ((this._StatusSummary != value))
				{
					this.SendPropertyChanging();
					this._StatusSummary = value;
					this.SendPropertyChanged("StatusSummary");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StatusModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> StatusModifiedTime
		{
			get
			{
				return this._StatusModifiedTime;
			}
			set
			{
				if ((this._StatusModifiedTime != value))
				{
					this.SendPropertyChanging();
					this._StatusModifiedTime = value;
					this.SendPropertyChanged("StatusModifiedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AcceptanceTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> AcceptanceTime
		{
			get
			{
				return this._AcceptanceTime;
			}
			set
			{
				if ((this._AcceptanceTime != value))
				{
					this.SendPropertyChanging();
					this._AcceptanceTime = value;
					this.SendPropertyChanged("AcceptanceTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeclarationStatusModifiedTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeclarationStatusModifiedTime
		{
			get
			{
				return this._DeclarationStatusModifiedTime;
			}
			set
			{
				if ((this._DeclarationStatusModifiedTime != value))
				{
					this.SendPropertyChanging();
					this._DeclarationStatusModifiedTime = value;
					this.SendPropertyChanged("DeclarationStatusModifiedTime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Locked", DbType="Bit NOT NULL")]
		public bool Locked
		{
			get
			{
				return this._Locked;
			}
			set
			{
				if ((this._Locked != value))
				{
					this.SendPropertyChanging();
					this._Locked = value;
					this.SendPropertyChanged("Locked");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Finalised", DbType="DateTime")]
		public System.Nullable<System.DateTime> Finalised
		{
			get
			{
				return this._Finalised;
			}
			set
			{
				if ((this._Finalised != value))
				{
					this.SendPropertyChanging();
					this._Finalised = value;
					this.SendPropertyChanged("Finalised");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsDeleted", DbType="Bit NOT NULL")]
		public bool IsDeleted
		{
			get
			{
				return this._IsDeleted;
			}
			set
			{
				if ((this._IsDeleted != value))
				{
					this.SendPropertyChanging();
					this._IsDeleted = value;
					this.SendPropertyChanged("IsDeleted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedOn", DbType="DateTime NOT NULL")]
		public System.DateTime CreatedOn
		{
			get
			{
				return this._CreatedOn;
			}
			set
			{
				if ((this._CreatedOn != value))
				{
					this.SendPropertyChanging();
					this._CreatedOn = value;
					this.SendPropertyChanged("CreatedOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedBy", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid CreatedBy
		{
			get
			{
				return this._CreatedBy;
			}
			set
			{
				if ((this._CreatedBy != value))
				{
					this.SendPropertyChanging();
					this._CreatedBy = value;
					this.SendPropertyChanged("CreatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedOn", DbType="DateTime")]
		public System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				return this._ModifiedOn;
			}
			set
			{
				if ((this._ModifiedOn != value))
				{
					this.SendPropertyChanging();
					this._ModifiedOn = value;
					this.SendPropertyChanged("ModifiedOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedBy", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> ModifiedBy
		{
			get
			{
				return this._ModifiedBy;
			}
			set
			{
				if ((this._ModifiedBy != value))
				{
					this.SendPropertyChanging();
					this._ModifiedBy = value;
					this.SendPropertyChanged("ModifiedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowVersion", DbType="Int NOT NULL")]
		public int RowVersion
		{
			get
			{
				return this._RowVersion;
			}
			set
			{
				if ((this._RowVersion != value))
				{
					this.SendPropertyChanging();
					this._RowVersion = value;
					this.SendPropertyChanged("RowVersion");
				}
			}
		}

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	}
}
#pragma warning restore 1591
