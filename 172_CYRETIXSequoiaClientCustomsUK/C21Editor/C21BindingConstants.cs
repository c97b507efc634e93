/*
 * Holds the string paths used to bind editor controls to declaration data. The entries that start
 * with "SadHeader." are dotted member paths that go from the bound object into its SadHeader. For
 * example, ItemCount goes three levels down to the Count of DeclarationItems. The remaining
 * entries are single names with no prefix.
 */
namespace CYRETIX.Sequoia.Client.Customs.UK.C21Editor
{
	internal static class C21BindingConstants
	{
		internal static string DeclarationUcr = "SadHeader.DeclarationUcr";
		internal static string Masterucr = "SadHeader.MasterUcr";
		internal static string ItemCount = "SadHeader.DeclarationItems.Count";
		internal static string SadResponse = "SadHeader.SadResponse";
		internal static string ConsigneeParty = "SadHeader.ConsigneeParty";
		internal static string ConsignorParty = "SadHeader.ConsignorParty";
		internal static string DeclarantParty = "SadHeader.DeclarantParty";
		internal static string GoodsLocation = "GoodsLocaton";
		internal static string GoodsLocationShed = "GoodsLocationShed";
		internal static string SubDivision = "SubDivision";
		internal static string FirstDanPrefix = "FirstDanPrefix";
		internal static string SecondDanPrefix = "SecondDanPrefix";
		internal static string Representation = "Representation";
		internal static string Badge = "Badge";
		internal static string TraderReference = "SadHeader.TraderReference";
		internal static string TransportChargesMethodOfPayment = "TransportChargesMethodOfPayment";
		internal static string SadHeader = "SadHeader";
	}
}
