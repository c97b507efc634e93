using System;
using System.Data;
using System.Data.Common;
using System.Linq.Expressions;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// UnassignedJobsByDeclaration object - this is not implemented as a partial class.
	/// </summary>
	/// <remarks>
	/// <para>-------------------------------------------------------------------------------</para>
	/// <para>See <see cref="FensaFen.Persistence.Rdb.RdbEntityGenerator" /> for additional code generation comments.</para>
	/// <para>-------------------------------------------------------------------------------</para>
	/// </remarks>
	[Serializable()]
	public sealed class UnassignedJobsByDeclaration : UnassignedJobsByDeclarationDataRow {

		// Private constructor
		private UnassignedJobsByDeclaration () : this(null) {}

		/// <summary>
		/// Entity constructor.
		/// </summary>
		/// <param name="pRowBuilder">DataSet generated interface used to construct DataRow data</param>
		public UnassignedJobsByDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}
}
