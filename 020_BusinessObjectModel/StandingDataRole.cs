/*
 * Sealed concrete row type for the StandingDataRole table; it adds constructors and an explicit
 * IRole implementation over the base row class.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq.Expressions;

using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents a row of data in the 'StandingDataRole' table.
	/// </summary>
	[Serializable()]
	public sealed class StandingDataRole : StandingDataRoleDataRow, IRole {
		#region Ctor and Static Factory
		private StandingDataRole() : this (null) {
		}

		public StandingDataRole(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		#endregion
		#region Role members

		/// <summary>
		/// Exposes the base class's PersistenceManager only through the IRole interface.
		/// </summary>
		PersistenceManager IRole.PersistenceManager {
			get { return base.PersistenceManager; }
		}
		#endregion
	}
}
