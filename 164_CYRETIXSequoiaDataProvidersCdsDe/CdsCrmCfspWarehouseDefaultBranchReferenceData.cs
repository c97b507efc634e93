/*
 * PetaPoco row class for Sequoia.CdsCrmCfspWarehouseDefaultBranchReference. All three Guid
 * properties carry [Ignore], so Code is the only column PetaPoco reads or writes.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsCrmCfspWarehouseDefaultBranchReference")]
    [PrimaryKey("CdsCrmCfspWarehouseDefaultBranchReferenceId", AutoIncrement = false)]
    internal class CdsCrmCfspWarehouseDefaultBranchReferenceData : ICdsCrmCfspWarehouseDefaultBranchReferenceData
    {
        [Ignore]
        public Guid CdsCrmCfspWarehouseDefaultBranchReferenceId { get; set; }

        [Ignore]
        public Guid CdsCrmCfspWarehouseDefaultId { get; set; }

        [Ignore]
        public Guid AccountId { get; set; }

        public string Code { get; set; }
    }
}
