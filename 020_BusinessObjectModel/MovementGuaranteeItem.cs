using System;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	///  The Entity class for the MovementGuaranteeItem table.   
	/// </summary>
	[Serializable]
	sealed public class MovementGuaranteeItem : MovementGuaranteeItemDataRow {
		#region Constructors


		/// <summary>
		/// Default public constructor. For internal use only - not intended to be used in developer code.	
		/// </summary>
		private MovementGuaranteeItem() : this((DataRowBuilder) null) {
		}
		/// <summary>
		/// Constructs and attaches a new entity.	
		/// </summary>
		public MovementGuaranteeItem(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		
		}


		#endregion
	} // End of Entity class.


}
