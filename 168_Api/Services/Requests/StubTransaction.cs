using CYRETIX.Common.Transactions;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
    internal class StubTransaction : ITransaction
    {
        public void Dispose()
        {
            //nothing to dispose
        }

        public void Complete()
        {
            //nothing to do
        }

        public void RollBack()
        {
            //nothing to do
        }
    }
}
