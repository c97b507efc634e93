/*
 * Sealed row type that QuasalixSupervisingOfficeDefaultDataTable creates in NewRowFromBuilder; the
 * public constructor forwards the DataRowBuilder, and the private one passes null to it.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	[Serializable]
	public sealed class QuasalixSupervisingOfficeDefault : QuasalixSupervisingOfficeDefaultDataRow
	{

		#region Private Constructors ================== 

		private QuasalixSupervisingOfficeDefault() : this(null)
		{
		}

		#endregion

		#region Public Constructors ==================

		public QuasalixSupervisingOfficeDefault(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}

		#endregion // Constructors

	}
}
