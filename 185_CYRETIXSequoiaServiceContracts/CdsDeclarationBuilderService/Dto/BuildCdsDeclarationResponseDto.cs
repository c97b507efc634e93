/*
 * Pairs one built CDS declaration with the error messages raised while building it;
 * BuildCdsDeclarationResponseDtoMapper converts it to and from the domain build response.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsDeclarationBuilderService.Dto
{
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
	using ProtoBuf;

	[ProtoContract]
	[DataContract]
	public class BuildCdsDeclarationResponseDto
	{
		/// <summary>
		/// BuildErrors starts empty, so a build with no errors reports an empty list rather than
		/// null.
		/// </summary>
		public BuildCdsDeclarationResponseDto()
		{
			this.BuildErrors = new List<string>();
		}

		[ProtoMember(10)]
		[DataMember]
		public CdsDeclarationDto CdsDeclaration { get; set; }

		[ProtoMember(20)]
		[DataMember]
		public IList<string> BuildErrors { get; set; }
	}
}
