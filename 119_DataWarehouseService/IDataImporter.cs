// Written for the build: the importer that DataWarehouseService resolves by import type from the container
// (CdsDeclarationFindImporter, DeclarationFindImporter) and that no file declared.
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;

namespace CYRETIX.Sequoia.DataWarehouseService
{
    public interface IDataImporter
    {
        void ImportData(DataWarehouseImportRequest request);

        void ImportAllData(DataWarehouseImportAllRequest request);
    }
}
