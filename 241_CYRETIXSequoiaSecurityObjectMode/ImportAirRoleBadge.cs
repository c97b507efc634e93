using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	[Serializable]
	public sealed class ImportAirRoleBadge : ImportAirRoleBadgeDataRow
	{
        private ImportAirRoleBadge()
            : this(null)
        { }
		/// <summary>
		/// Constructor
		/// </summary>
		public ImportAirRoleBadge(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Method for creating a new ImportAirRoleBadgeRow.  It is recommended that you use 
		/// this method rather than using PersistenceManager.CreateEntity because this method 
		/// will automatically assign a unique value to the ID (primary key) property.
		/// </summary>
		/// <param name="pManager">The PersistenceManager to use for the newly created row</param>
		public static ImportAirRoleBadge Create(PersistenceManager pManager)
		{
			var newobj = pManager.CreateEntity<ImportAirRoleBadge>();
			newobj[EntityPropertyDescriptors.ImportAirRoleBadge.ImportAirRoleBadgeID.Name] = CYRETIX.Common.GuidComb.NewComb();
			newobj.CreatedOn = System.DateTime.Now;
			var userInfo = System.Security.Principal.WindowsIdentity.GetCurrent();
			if (userInfo != null)
				newobj.CreatedBy = userInfo.Name;
			newobj.AddToManager();
			return newobj;
		}
	}
}
