/*
 * Minimal serializable summary of a declaration: its id, an optional authorised trader and an
 * optional reporting period date.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class FsdDeclarationSummaryDto
	{
		[DataMember, ProtoMember(5)]
		public Guid DeclarationId { get; set; }

		[DataMember, ProtoMember(10)]
		public Guid? AuthorisedTraderId { get; set; }

		[DataMember, ProtoMember(15)]
		public DateTime? ReportingPeriod { get; set; }
	}
}
