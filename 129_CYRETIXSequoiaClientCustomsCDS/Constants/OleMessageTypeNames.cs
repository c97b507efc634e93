/*
 * Holds display labels for the two directions of a message exchange, request and response.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.Constants
{
	public class OleMessageTypeNames
	{
		public const string Request = "Query submitted";
		public const string Response = "Response received";
	}
}
