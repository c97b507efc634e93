/*
 * Empty ServiceStack request bound to GET /Users; it carries no parameters.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace CYRETIX.Sequoia.LicenceService.UserActivityMoniterServiceImpl
{
	[DataContract]
	[Api("This will get currently logged in users")]
	[Route("/Users", "GET")]
	public class GetLoggedInUsersRequest
	{
	}
}
