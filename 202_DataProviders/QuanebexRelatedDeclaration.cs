using System;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Transactions;


using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce{
	#region Entity Class

	/// <summary>
	/// Represents a row in the <c>QuanebexRelatedDeclaration</c> table.
	/// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    [System.SerializableAttribute()]
	public sealed class QuanebexRelatedDeclaration : QuanebexRelatedDeclarationDataRow {

		#region Constructors

		private QuanebexRelatedDeclaration() : this(null) {
		}

        /// <summary>
        /// Creates an instance using the specified DataRowBuilder.
        /// </summary>
        /// <param name="pRowBuilder">The builder used to create the underlying data row.</param>
		public QuanebexRelatedDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		#endregion 

	}

	#endregion
}
