using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the DataTable class for the <see cref="DeclarationPartyBase"/> entity.
	/// </summary>
	[System.Serializable, BindingBrowsable(false)]
	public class DeclarationPartyBaseDataTable : CYRETIXBusinessObjectDataTable
	{

		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationPartyBaseDataTable"/> class.
		/// </summary>
		public DeclarationPartyBaseDataTable()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationPartyBaseDataTable"/> class with serialization info.
		/// </summary>
		/// <param name="pInfo">The serialization info.</param>
		/// <param name="pContext">The streaming context.</param>
		protected DeclarationPartyBaseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}

    protected override void UpdateTableMappingInfo()
    {
      // This should always call the base implementation first
      base.UpdateTableMappingInfo();
    }

		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
		}

	}

}
