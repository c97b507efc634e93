/*
 * Maps the [Declaration].[RebuildDataWarehouseCriteria] table, with a caller-supplied Guid key and
 * one PvaPopulated flag, for PetaPoco reads and writes.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.DataWarehouse.PetaPoco.Pocos {
    [TableName("[Declaration].[RebuildDataWarehouseCriteria]")]
    [PrimaryKey("RebuildDataWarehouseCriteriaID", autoIncrement = false)]
    public class RebuildDataWarehouseCriteriaPoco {
        [Column("RebuildDataWarehouseCriteriaID")]
        public Guid RebuildDataWarehouseCriteriaId { get; set; }

        [Column("PvaPopulated")]
        public bool PvaPopulated { get; set; }
    }
}
