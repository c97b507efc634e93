/*
 * Response for GET /Users; the constructor starts Users as an empty list, so callers can add to it
 * without a null check.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.Dto;

namespace CYRETIX.Sequoia.LicenceService.UserActivityMoniterServiceImpl
{
	[DataContract]
	public class GetLoggedInUsersResponse
	{
		[DataMember]
		public IList<LoggedInUserDto> Users { get; set; }

		public GetLoggedInUsersResponse()
		{
			Users = new List<LoggedInUserDto>();
		}
	}
}
