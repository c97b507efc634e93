/*
 * Holds the consignor, consignee and optional gross mass gathered for a parent entity.
 */
using System;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;

namespace CYRETIX.Sequoia.CtcBuilderService
{
	public class ParentEntityData
	{
		public CtcBuilderParty Consignor { get; set; }
		public CtcBuilderParty Consignee { get; set; }
		public Decimal? GrossMass { get; set; }
	}
}
