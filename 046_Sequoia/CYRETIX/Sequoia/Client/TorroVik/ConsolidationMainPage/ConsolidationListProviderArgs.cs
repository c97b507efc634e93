/*
 * An empty argument type that carries no data and has only a parameterless constructor.
 */
namespace CYRETIX.Sequoia.Client.TorroVik.ConsolidationMainPage
{
	public class ConsolidationListProviderArgs
	{
		public ConsolidationListProviderArgs()
		{
		}
	}
}
