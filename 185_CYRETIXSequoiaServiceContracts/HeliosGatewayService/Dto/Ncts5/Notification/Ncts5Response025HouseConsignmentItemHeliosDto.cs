/*
 * One goods item of a type 025 house consignment: item numbers, release type, description, CUS and
 * commodity codes, dangerous goods, masses and packaging. Each scalar is nullable, so an
 * unreported value stays null instead of zero.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response025HouseConsignmentItemHeliosDto
	{
		public int? GoodsItemNumber { get; set; }

		/// <summary>
		/// Kept separate from GoodsItemNumber, so the two numbers can differ for the same item.
		/// </summary>
		public int? DeclarationGoodsItemNumber { get; set; }

		public int? ReleaseType { get; set; }

		public string GoodsDescription { get; set; }

		public string CusCode { get; set; }

		public string CommodityCode { get; set; }

		public List<Ncts5DangerousGoodsHeliosDto> DangerousGoods { get; set; }

		public decimal? GrossMass { get; set; }

		public decimal? NetMass { get; set; }

		public List<Ncts5PackagingHeliosDto> Packaging { get; set; }
	}
}
