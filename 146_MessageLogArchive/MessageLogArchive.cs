/*
 * Maps one row of the System.MessageLogArchive table to an object that LINQ to SQL can read,
 * insert and track. Each column has a private backing field named in its Column attribute's
 * Storage, so the data context fills and reads those fields directly, while code going through the
 * public setters raises change notifications. Each setter compares the new value with the field
 * and, only when they differ, raises PropertyChanging, stores the value, then raises
 * PropertyChanged with the property name. The change tracker relies on that order to capture the
 * old value before it is overwritten.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace CYRETIX.Sequoia.Toolbox.MessageLogArchiveAddin
{
	/// <summary>
	/// The name carries a schema prefix, so generated SQL targets table MessageLogArchive in the
	/// System schema; columns keep the default UpdateCheck.Always unless their attribute says
	/// otherwise, so updates and deletes compare their original values.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="System.MessageLogArchive")]
	public class MessageLogArchive : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so raising it allocates nothing, but listeners cannot tell from it which property
		/// is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _Id;
		
		private string _OriginalMessageId;
		
		private string _Direction;
		
		private string _Gateway;
		
		private string _ProcessUri;
		
		private string _MessageType;
		
		private string _Recipient;
		
		private string _Sender;
		
		private string _Message;
		
		private string _CharacterSet;
		
		private System.Nullable<System.Guid> _UserId;
		
		private System.Nullable<System.Guid> _EntityId;
		
		private string _EntityType;
		
		private System.Nullable<System.Guid> _WorkflowInstanceId;
		
		private string _State;
		
		/// <summary>
		/// Non-nullable, so a new entity starts at DateTime.MinValue (year 1), below the SQL Server
		/// DateTime range that begins in 1753; it has to be set before the row is inserted.
		/// </summary>
		private System.DateTime _CreatedOn;
		
		/// <summary>
		/// Same rule as _CreatedOn: set it before insert, because the NOT NULL DateTime column
		/// cannot hold DateTime.MinValue.
		/// </summary>
		private System.DateTime _ModifiedOn;
		
		private System.Nullable<System.DateTime> _SentOn;
		
		/// <summary>
		/// An ordinary nullable Int column, not flagged IsVersion, so LINQ to SQL does not treat it
		/// as a version stamp and checks it like any other column.
		/// </summary>
		private System.Nullable<int> _RowVersion;
		
		private System.Nullable<int> _MessageId;
		
		public MessageLogArchive()
		{
		}

		/// <summary>
		/// IsPrimaryKey makes Id the identity the data context uses to track entities and to
		/// address the row in UPDATE and DELETE statements.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				// Equal values return early with no events, so re-assigning the current value
				// neither notifies bindings nor marks the entity as changed.
				if ((this._Id != value))
				{
					// Must come before the field write: the data context's change tracker copies
					// the original values when this event fires.
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginalMessageId", DbType="VarChar(50)")]
		public string OriginalMessageId
		{
			get
			{
				return this._OriginalMessageId;
			}
			set
			{
				if ((this._OriginalMessageId != value))
				{
					this.SendPropertyChanging();
					this._OriginalMessageId = value;
					this.SendPropertyChanged("OriginalMessageId");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false on a VarChar(3) column: the value may not be null and holds at most
		/// three characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Direction", DbType="VarChar(3) NOT NULL", CanBeNull=false)]
		public string Direction
		{
			get
			{
				return this._Direction;
			}
			set
			{
				if ((this._Direction != value))
				{
					this.SendPropertyChanging();
					this._Direction = value;
					this.SendPropertyChanged("Direction");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gateway", DbType="VarChar(50)")]
		public string Gateway
		{
			get
			{
				return this._Gateway;
			}
			set
			{
				if ((this._Gateway != value))
				{
					this.SendPropertyChanging();
					this._Gateway = value;
					this.SendPropertyChanged("Gateway");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessUri", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string ProcessUri
		{
			get
			{
				return this._ProcessUri;
			}
			set
			{
				if ((this._ProcessUri != value))
				{
					this.SendPropertyChanging();
					this._ProcessUri = value;
					this.SendPropertyChanged("ProcessUri");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageType", DbType="VarChar(50)")]
		public string MessageType
		{
			get
			{
				return this._MessageType;
			}
			set
			{
				if ((this._MessageType != value))
				{
					this.SendPropertyChanging();
					this._MessageType = value;
					this.SendPropertyChanged("MessageType");
				}
			}
		}
		
		/// <summary>
		/// NVarChar, unlike most string columns here, so it stores Unicode text of up to 50
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recipient", DbType="NVarChar(50)")]
		public string Recipient
		{
			get
			{
				return this._Recipient;
			}
			set
			{
				if ((this._Recipient != value))
				{
					this.SendPropertyChanging();
					this._Recipient = value;
					this.SendPropertyChanged("Recipient");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sender", DbType="NVarChar(50)")]
		public string Sender
		{
			get
			{
				return this._Sender;
			}
			set
			{
				if ((this._Sender != value))
				{
					this.SendPropertyChanging();
					this._Sender = value;
					this.SendPropertyChanged("Sender");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this Text column out of the WHERE clause LINQ to SQL builds for
		/// optimistic concurrency, since SQL Server cannot compare text values with =; a concurrent
		/// change to Message alone is not detected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Message", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string Message
		{
			get
			{
				return this._Message;
			}
			set
			{
				if ((this._Message != value))
				{
					this.SendPropertyChanging();
					this._Message = value;
					this.SendPropertyChanged("Message");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CharacterSet", DbType="VarChar(50)")]
		public string CharacterSet
		{
			get
			{
				return this._CharacterSet;
			}
			set
			{
				if ((this._CharacterSet != value))
				{
					this.SendPropertyChanging();
					this._CharacterSet = value;
					this.SendPropertyChanged("CharacterSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				// The nullable comparison is lifted: null to null counts as equal and raises
				// nothing, while null to a Guid or a Guid to null counts as a change.
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntityId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> EntityId
		{
			get
			{
				return this._EntityId;
			}
			set
			{
				if ((this._EntityId != value))
				{
					this.SendPropertyChanging();
					this._EntityId = value;
					this.SendPropertyChanged("EntityId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntityType", DbType="NVarChar(256)")]
		public string EntityType
		{
			get
			{
				return this._EntityType;
			}
			set
			{
				if ((this._EntityType != value))
				{
					this.SendPropertyChanging();
					this._EntityType = value;
					this.SendPropertyChanged("EntityType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkflowInstanceId", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> WorkflowInstanceId
		{
			get
			{
				return this._WorkflowInstanceId;
			}
			set
			{
				if ((this._WorkflowInstanceId != value))
				{
					this.SendPropertyChanging();
					this._WorkflowInstanceId = value;
					this.SendPropertyChanged("WorkflowInstanceId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string State
		{
			get
			{
				return this._State;
			}
			set
			{
				if ((this._State != value))
				{
					this.SendPropertyChanging();
					this._State = value;
					this.SendPropertyChanged("State");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedOn", DbType="DateTime NOT NULL")]
		public System.DateTime ModifiedOn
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SentOn", DbType="DateTime")]
		public System.Nullable<System.DateTime> SentOn
		{
			get
			{
				return this._SentOn;
			}
			set
			{
				if ((this._SentOn != value))
				{
					this.SendPropertyChanging();
					this._SentOn = value;
					this.SendPropertyChanged("SentOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowVersion", DbType="Int")]
		public System.Nullable<int> RowVersion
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageId", DbType="Int")]
		public System.Nullable<int> MessageId
		{
			get
			{
				return this._MessageId;
			}
			set
			{
				if ((this._MessageId != value))
				{
					this.SendPropertyChanging();
					this._MessageId = value;
					this.SendPropertyChanged("MessageId");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
				
		
		/// <summary>
		/// Virtual so a subclass can change how notifications go out; every setter calls it before
		/// the field changes, and the null test skips the call when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New event args per call so each carries the name of the changed property, letting
		/// bindings refresh just that value.
		/// </summary>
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
