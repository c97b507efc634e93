using System;
using System.Collections.Generic;

namespace CYRETIX.Archiving.DataProvider.Contracts
{
    // The archiving data provider contracts are not in the first commit: written from DataProvider and its callers.
    public interface ISequoiaDataWarehouseDataProvider
    {
        string ConnectionString { get; set; }

        void DeleteDeclarations(IList<Guid> declarationIds);
    }
}
