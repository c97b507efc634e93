/*
 * Exposes a tariff data source loaded at runtime, along with the file version of the assembly it
 * came from.
 */
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.ServiceContracts;

namespace CYRETIX.Sequoia.DataProviders.CustomsTariff
{
	public interface ITariffDynamicAssemblyProvider
	{
		ICustomsTariffDataSourceV4 GetCustomsTariffDataSource();

		string AssemblyVersion { get; }
	}
}
