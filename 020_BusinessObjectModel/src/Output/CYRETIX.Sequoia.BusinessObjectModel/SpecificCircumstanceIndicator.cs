/*
 * Sealed concrete row type for the SpecificCircumstanceIndicator table; its columns, child list
 * and static A–E lookups are inherited from SpecificCircumstanceIndicatorDataRow.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;

using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a row of data in the 'SpecificCircumstanceIndicator' table.
	/// </summary>
	[Serializable()]
	public sealed class SpecificCircumstanceIndicator : SpecificCircumstanceIndicatorDataRow, ISpecificCircumstanceIndicator {
		#region Ctor and Static Factory

		/// <summary>
		/// Passes a null builder to the public constructor; code outside this class must use the
		/// builder overload.
		/// </summary>
		private SpecificCircumstanceIndicator() : this(null) {
		}

		public SpecificCircumstanceIndicator(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion
	}
}
