using System;
using System.Data;
using FensaFen.Persistence;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class NctsRole : NctsRoleDataRow, IRole
	{
		#region Object Construction
		/// <exclude/>
		private NctsRole()
			:this(null)
		{
		}

		/// <summary>
		/// Constructor, if you are implementing the Factory override,
		/// you should expose this constructor as <b>public</b>.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder for the base DataRow.</param>
		public NctsRole(DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}
		#endregion
		#region IRole Members
		PersistenceManager IRole.PersistenceManager
		{
			get { return this.PersistenceManager; }
		}

		#endregion

	}
}
