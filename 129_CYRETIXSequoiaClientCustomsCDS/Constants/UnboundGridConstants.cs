// ReSharper disable CheckNamespace

namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	/// <summary>
	/// Names unbound grid columns, internal to this assembly; each value equals the member name
	/// with any trailing Name dropped, except the goods location one.
	/// </summary>
	public class UnboundGridConstants
	{
		internal const string UnboundCdsDeclarationDataElementHeaderItemColumnName = "UnboundCdsDeclarationDataElementHeaderItemColumn";
		/// <summary>
		/// Its value adds Address before Column.
		/// </summary>
		internal const string UnboundGoodsLocationLookupColumnName = "UnboundGoodsLocationLookupAddressColumn";
		internal const string UnboundAlertLevelColumn = "UnboundAlertLevelColumn";
		internal const string UnboundRtfConverterColumn = "UnboundRtfConverterColumn";
		internal const string UnboundValidationStatusColumn = "UnboundValidationStatusColumn";
	}
}
