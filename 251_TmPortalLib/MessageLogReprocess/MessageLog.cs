/*
 * Maps one row of the System.MessageLog table for LINQ to SQL, with one private storage field and
 * one public property per column. Each setter first compares the new value with the field. Only
 * when it differs does it raise PropertyChanging, store the value and then raise PropertyChanged
 * with the property name. A DataContext's change tracker and any data-bound control therefore see
 * edits in that order. The Storage names in the column attributes let LINQ to SQL fill the fields
 * directly when it materializes rows.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
    /// <summary>
    /// The name includes the schema, so generated SQL addresses the table as System.MessageLog.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "System.MessageLog")]
	public class MessageLog : INotifyPropertyChanging, INotifyPropertyChanged
	{
        /// <summary>
        /// One shared args instance with an empty property name is reused for every
        /// PropertyChanging raise. Listeners learn that some property is about to change, but not
        /// which one.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to materialize rows. A new instance keeps
        /// default field values: Guid.Empty, zero, null and DateTime.MinValue.
        /// </summary>
        public MessageLog()
        {

        }

        #region Columns
        private global::System.Guid _Id;

        /// <summary>
        /// Primary key without IsDbGenerated, so the caller must assign the Guid before insert; a
        /// new object starts at Guid.Empty.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
        public global::System.Guid Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Every setter repeats this equality guard. Assigning the current value again
                // raises neither event, so the change tracker records nothing.
                if (this._Id != value)
                {
                    this.SendPropertyChanging();
                    this._Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        private int _MessageId;

        /// <summary>
        /// Identity column filled by the database. IsDbGenerated keeps any value assigned here out
        /// of the insert. AutoSync.Always makes LINQ to SQL read the server's value back after each
        /// insert and update.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MessageId", AutoSync = AutoSync.Always, DbType = "Int NOT NULL IDENTITY", IsDbGenerated = true)]
        public int MessageId
        {
            get
            {
                return this._MessageId;
            }
            set
            {
                if (this._MessageId != value)
                {
                    this.SendPropertyChanging();
                    this._MessageId = value;
                    this.SendPropertyChanged("MessageId");
                }
            }
        }

        private string _OriginalMessageId;

        /// <summary>
        /// Nothing in the class checks the 50-character limit; a longer value reaches the database
        /// unchecked.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginalMessageId", DbType="VarChar(50)")]
        public string OriginalMessageId
        {
            get
            {
                return this._OriginalMessageId;
            }
            set
            {
                if (this._OriginalMessageId != value)
                {
                    this.SendPropertyChanging();
                    this._OriginalMessageId = value;
                    this.SendPropertyChanged("OriginalMessageId");
                }
            }
        }

        private string _Direction;

        /// <summary>
        /// Not-null three-character column. QueryableDataProvider.Sent and Received compare it with
        /// "Out" and "In", so any other value appears in neither list.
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
                if (this._Direction != value)
                {
                    this.SendPropertyChanging();
                    this._Direction = value;
                    this.SendPropertyChanged("Direction");
                }
            }
        }

        private string _Gateway;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Gateway", DbType="VarChar(50)")]
        public string Gateway
        {
            get
            {
                return this._Gateway;
            }
            set
            {
                if (this._Gateway != value)
                {
                    this.SendPropertyChanging();
                    this._Gateway = value;
                    this.SendPropertyChanged("Gateway");
                }
            }
        }

        private string _ProcessUri;

        /// <summary>
        /// Not-null in the database, yet a new MessageLog leaves it null, so it has to be set
        /// before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProcessUri", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string ProcessUri
        {
            get
            {
                return this._ProcessUri;
            }
            set
            {
                if (this._ProcessUri != value)
                {
                    this.SendPropertyChanging();
                    this._ProcessUri = value;
                    this.SendPropertyChanged("ProcessUri");
                }
            }
        }

        private string _MessageType;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageType", DbType="VarChar(50)")]
        public string MessageType
        {
            get
            {
                return this._MessageType;
            }
            set
            {
                if (this._MessageType != value)
                {
                    this.SendPropertyChanging();
                    this._MessageType = value;
                    this.SendPropertyChanged("MessageType");
                }
            }
        }

        private string _Recipient;

        /// <summary>
        /// Recipient and Sender share a 26-character limit, narrower than the other text columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Recipient", DbType="VarChar(26)")]
        public string Recipient
        {
            get
            {
                return this._Recipient;
            }
            set
            {
                if (this._Recipient != value)
                {
                    this.SendPropertyChanging();
                    this._Recipient = value;
                    this.SendPropertyChanged("Recipient");
                }
            }
        }

        private string _Sender;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sender", DbType="VarChar(26)")]
        public string Sender
        {
            get
            {
                return this._Sender;
            }
            set
            {
                if (this._Sender != value)
                {
                    this.SendPropertyChanging();
                    this._Sender = value;
                    this.SendPropertyChanged("Sender");
                }
            }
        }

        private string _Message;

        /// <summary>
        /// Stored as Text with UpdateCheck.Never, so optimistic-concurrency checks on update leave
        /// this large column out of the WHERE clause.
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
                if (this._Message != value)
                {
                    this.SendPropertyChanging();
                    this._Message = value;
                    this.SendPropertyChanged("Message");
                }
            }
        }

        private string _CharacterSet;

        /// <summary>
        /// Only stores a character-set name; nothing in this class uses it to decode Message.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CharacterSet", DbType="VarChar(50)")]
        public string CharacterSet
        {
            get
            {
                return this._CharacterSet;
            }
            set
            {
                if (this._CharacterSet != value)
                {
                    this.SendPropertyChanging();
                    this._CharacterSet = value;
                    this.SendPropertyChanged("CharacterSet");
                }
            }
        }

        private System.Nullable<System.Guid> _UserId;

        /// <summary>
        /// UserId, EntityId and WorkflowInstanceId are nullable Guids. The lifted != in their
        /// setters means null to null raises nothing, while null to a value raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                if (this._UserId != value)
                {
                    this.SendPropertyChanging();
                    this._UserId = value;
                    this.SendPropertyChanged("UserId");
                }
            }
        }

        private System.Nullable<System.Guid> _EntityId;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EntityId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> EntityId
        {
            get
            {
                return this._EntityId;
            }
            set
            {
                if (this._EntityId != value)
                {
                    this.SendPropertyChanging();
                    this._EntityId = value;
                    this.SendPropertyChanged("EntityId");
                }
            }
        }

        private System.Nullable<System.Guid> _WorkflowInstanceId;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WorkflowInstanceId", DbType="UniqueIdentifier")]
        public System.Nullable<System.Guid> WorkflowInstanceId
        {
            get
            {
                return this._WorkflowInstanceId;
            }
            set
            {
                if (this._WorkflowInstanceId != value)
                {
                    this.SendPropertyChanging();
                    this._WorkflowInstanceId = value;
                    this.SendPropertyChanged("WorkflowInstanceId");
                }
            }
        }

        private string _State;

        /// <summary>
        /// Another not-null column that the constructor leaves null, like Direction and ProcessUri.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_State", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
        public string State
        {
            get
            {
                return this._State;
            }
            set
            {
                if (this._State != value)
                {
                    this.SendPropertyChanging();
                    this._State = value;
                    this.SendPropertyChanged("State");
                }
            }
        }

        private System.DateTime _CreatedOn;

        /// <summary>
        /// Not-null and defaults to DateTime.MinValue, which is below the range SQL DateTime
        /// accepts, so it needs a real value before insert. QueryableDataProvider sorts by it and
        /// uses it for its day and last-hours filters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreatedOn", DbType="DateTime NOT NULL")]
        public System.DateTime CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                if (this._CreatedOn != value)
                {
                    this.SendPropertyChanging();
                    this._CreatedOn = value;
                    this.SendPropertyChanged("CreatedOn");
                }
            }
        }

        private System.DateTime _ModifiedOn;

        /// <summary>
        /// Follows the same not-null and range rule as CreatedOn.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ModifiedOn", DbType="DateTime NOT NULL")]
        public System.DateTime ModifiedOn
        {
            get
            {
                return this._ModifiedOn;
            }
            set
            {
                if (this._ModifiedOn != value)
                {
                    this.SendPropertyChanging();
                    this._ModifiedOn = value;
                    this.SendPropertyChanged("ModifiedOn");
                }
            }
        }

        private System.Nullable<System.DateTime> _SentDateOn;

        /// <summary>
        /// The property name SentOn differs from the storage field _SentDateOn. Since the attribute
        /// gives no Name, the column name comes from the property, and the change notification also
        /// uses "SentOn".
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SentDateOn", DbType="DateTime")]
        public System.Nullable<System.DateTime> SentOn
        {
            get
            {
                return this._SentDateOn;
            }
            set
            {
                if (this._SentDateOn != value)
                {
                    this.SendPropertyChanging();
                    this._SentDateOn = value;
                    this.SendPropertyChanged("SentOn");
                }
            }
        }


        #endregion

        /// <summary>
        /// Builds a new instance on every read, so two reads never return the same reference and
        /// callers can modify the result freely.
        /// </summary>
        public static MessageLog Empty
        {
            get{return new MessageLog();}
        }

        #region Change event support
		/// <summary>
		/// LINQ to SQL can subscribe here to learn when a tracked entity is about to be edited;
		/// with no subscriber nothing is raised.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Called by each setter before the field is written, so handlers still see the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
        /// <summary>
        /// Called after the write with the property's name, building a new args object on each
        /// raise, unlike the shared changing args.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        #endregion
	}
}
