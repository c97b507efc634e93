using System;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Common;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
///////////////////////////////////////////////////////////////////////////////
///<summary>
/// W A R N I N G - THIS FILE HAS BEEN CUSTOMISED
/// 
/// Notes:
/// This class is here so that you can extend AgentInventoryCdsDeclaration.
/// If you regenerate the code, this class will <b>NOT</b> be overwritten
///</summary>
///////////////////////////////////////////////////////////////////////////////
//<generation time="2010/06/11 07:52:10"/>
#pragma warning disable 109
namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region AgentInventoryCdsDeclaration

	[Serializable]
	public sealed class AgentInventoryCdsDeclaration : AgentInventoryCdsDeclarationDataRow {
		private AgentInventoryCdsDeclaration() : this(null) {}

		public AgentInventoryCdsDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}

	#endregion
}
#pragma warning restore 109
