/*
 * Wire contract for a role's job costing limits; the mapper carries JobCostingRoleId to and from
 * the domain entity's Id.
 */
using ProtoBuf;
using System;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.UserService.Dto
{
    [DataContract]
    [ProtoContract]
    public class JobCostingRoleInformationDto
    {
		[DataMember]
		[ProtoMember(10)]
		public Guid JobCostingRoleId { get; set; }

		[DataMember]
		[ProtoMember(20)]
		public Guid RoleId { get; set; }

		/// <summary>
		/// The three limits are nullable, so an unset limit travels as null rather than zero.
		/// </summary>
		[DataMember]
		[ProtoMember(30)]
		public decimal? CreditNoteLimitAmount { get; set; }

		[DataMember]
		[ProtoMember(40)]
		public decimal? MaximumVarianceAllowedPercentage { get; set; }

		[DataMember]
		[ProtoMember(50)]
		public decimal? MaximumVarianceAllowed { get; set; }

		[DataMember]
		[ProtoMember(60)]
		public string RoleName { get; set; }

    }
}
