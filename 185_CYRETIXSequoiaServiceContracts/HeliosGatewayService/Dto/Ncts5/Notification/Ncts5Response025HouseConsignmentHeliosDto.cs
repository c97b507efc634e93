/*
 * One house consignment in a type 025 response, with a nullable sequence number and release type
 * and its list of goods items.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
	public class Ncts5Response025HouseConsignmentHeliosDto
	{
		public int? SequenceNumber { get; set; }

		public int? ReleaseType { get; set; }

		public List<Ncts5Response025HouseConsignmentItemHeliosDto> Items { get; set; }
	}
}
