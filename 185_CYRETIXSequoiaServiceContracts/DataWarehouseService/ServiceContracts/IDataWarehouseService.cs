/*
 * Declares three one-way WCF operations. Callers send a request and continue without waiting, so
 * they get no reply and no fault showing success.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.ServiceContracts
{
    [ServiceContract]
    public interface IDataWarehouseService
    {
        [OperationContract(IsOneWay = true)]
        void ImportData(DataWarehouseImportRequest request);

        [OperationContract(IsOneWay = true)]
        void ImportAllData(DataWarehouseImportAllRequest request);

        [OperationContract(IsOneWay = true)]
        void DeleteCdsDeclaration(DeleteDataWarehouseCdsDeclarationRequest request);
    }
}
