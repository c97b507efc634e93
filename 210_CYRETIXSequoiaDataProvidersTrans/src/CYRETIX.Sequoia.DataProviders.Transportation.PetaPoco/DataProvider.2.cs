using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    public partial class DataProvider : ITransportationDataProvider
    {
    }
}
