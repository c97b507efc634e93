using CYRETIX.Sequoia.Service.Contracts.QuanebexService.ServiceContracts;

namespace CYRETIX.Sequoia.QuanebexService
{
    public partial class QuanebexService : IQuanebexService
    {
    }
}
