#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;
	/// <summary>
	/// Represents a strongly typed entity that is mapped to the NavigationFolderRoleType table.
	/// </summary>
	[Serializable()]
	public sealed class NavigationFolderRoleType : NavigationFolderRoleTypeDataRow
		{
		#region Private Storage for Properties

		#endregion
		
		#region PreferredCtors

		/// <summary>
		/// NavigationFolderRoleType ctor
		/// </summary>
		private NavigationFolderRoleType() : 
			this(null) {
		}
		/// <summary>
		/// NavigationFolderRoleType ctor
		/// </summary>
		/// <param name="pRowBuilder">
		/// The FensaFen.Persistence.EntityRowBuilder populated by the PersistenceManager.</param>
		public NavigationFolderRoleType(DataRowBuilder pRowBuilder) :
			base(pRowBuilder) {
		}
		/// <summary>
		/// Static factory method that returns an NavigationFolderRoleType instance.
		/// </summary>
		/// <param name="persMgr">
		/// The FensaFen.Persistence.PersistenceManager that will manage the NavigationFolderRoleType.</param>
		internal static NavigationFolderRoleType Create(FensaFen.Persistence.PersistenceManager persMgr, RoleType roleType, NavigationFolder folder) {
			// Create instance of NavigationFolderRoleType
			var entity = Create<NavigationFolderRoleType>(persMgr); 
			// initialize required parent entites
			entity.NavigationFolder = folder;
			entity.RoleType = roleType;
			return entity;
		}
		#endregion

		#region InstanceOperations
		#endregion
		#region MetadataOperations
		#endregion
	}
}
#pragma warning restore 1591
