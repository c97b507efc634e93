using System;
using System.Data.SqlTypes;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// <see cref = "ErtsDelivery"/> is an entity that represents the 'ErtsDelivery' table and is mapped to the data source via the <see cref="ErtsDeliveryDataRow"/>.
	/// This is the class that is used when executing queries and saves against the DataManager (inherited from the <see cref="EntityManager"/>) for rows of type 'ErtsDelivery'."/>. 
	/// The row type can be changed during queries or fetches simply by setting the 'RowType' property.
	/// </summary>
	[Serializable()]
	public sealed class ErtsDelivery : ErtsDeliveryDataRow {

		ErtsDelivery() : this(null) {
		}

		/// <summary>
		/// Provides construction of a <see cref = "DataRow" /> by a <see cref = "EntityManager" />.
		/// </summary>
		public ErtsDelivery(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}


		/// <summary>
		/// Gets the User entity represented by the DeliveredBy database field.
		/// </summary>
		public User DeliveredByUser {
			get {return PersistenceManager.GetEntity<User>(new PrimaryKey(typeof(User), DeliveredByID));}
		}

    public static ErtsDelivery Create(PersistenceManager manager) {
      var del = CYRETIXBusinessObject.Create<ErtsDelivery>(manager);
      var sp = new StoredProcedureLibrary();
      del.Reference = sp.GetNextReferenceNumber(manager, ReferenceNumberType.Delivery);
      try {
        del.DeliveredByID = manager.GetLoggedInUserId();
      } catch (System.NullReferenceException) {
        // don't bother being logged in for unit tests
      }
      del.DeliveredOn = DateTime.Now;
      ErtsProofOfDelivery.Create(del);
      return del;
    }

    public override void BeforeSave() {
      if (RowState != DataRowState.Added && RowState != DataRowState.Modified)
        return;
      ModifiedBy = PersistenceManager.GetLoggedInUserId();
      ModifiedOn = DateTime.Now;
    }
  }

} // BusinessObjectModel
