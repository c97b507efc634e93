/*
 * PetaPoco row class for Sequoia.CdsCrmCfspWarehouseDefault that holds CFSP and warehouse default
 * settings linked to an AccountId. Every property except BranchReferences maps to a column of the
 * same name. BranchReferences carries [Ignore], so PetaPoco neither loads nor saves the list with
 * this row, and it stays null after a fetch unless it is set separately.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsCrmCfspWarehouseDefault")]
    [PrimaryKey("CdsCrmCfspWarehouseDefaultId", AutoIncrement = false)]
    internal class CdsCrmCfspWarehouseDefaultData : ICdsCrmCfspWarehouseDefaultData
    {
        public Guid CdsCrmCfspWarehouseDefaultId { get; set; }

        public Guid AccountId { get; set; }

        public bool IsCfspTrader { get; set; }

        public bool RequiresSupplementaryDeclarations { get; set; }

        /// <summary>
        /// These nullable Guid properties store NULL when they are unset.
        /// </summary>
        public Guid? SupplementaryBadgeId { get; set; }

        public Guid? WarehouseIdentityId { get; set; }

        public Guid? WarehouseSiteId { get; set; }

        public Guid? RemovalCustomerId { get; set; }

        public bool RequiresFinalSupplementaryDeclarations { get; set; }

        public string CfspAuthorisationNumber { get; set; }

        public string DefaultWarehouseIdentity { get; set; }

        public string DefaultWarehouseSite { get; set; }

        [Ignore]
        public IList<ICdsCrmCfspWarehouseDefaultBranchReferenceData> BranchReferences { get; set; }
    }
}
