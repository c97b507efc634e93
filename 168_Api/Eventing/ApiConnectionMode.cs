/*
 * Defines two connection modes, Single and Dual, pinned to values 0 and 1.
 */
namespace CYRETIX.Sequoia.Api.Eventing
{
	public enum ApiConnectionMode
	{
		Single = 0,
		Dual = 1
	}
}
