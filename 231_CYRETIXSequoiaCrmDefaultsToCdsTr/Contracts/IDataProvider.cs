/*
 * Declares the data contract for the defaults transfer. Parameterless reads return lists of Chief
 * and CRM default rows and of CDS and customs warehouse lookup tables, and per-account reads take
 * an account Guid. Insert and Update methods write CDS declaration, warehouse,
 * additional-information and document-reference records. Three methods turn a Guid identifier into
 * a single code or status string.
 */
using CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Models;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.CrmDefaultsToCdsTransfer.Contracts
{
    public interface IDataProvider
    {                
        IList<CrmDeclarationDefaultPoco> GetChiefCrmDeclarationDefaults();
        IList<CrmAiStatementPoco> GetChiefCrmAiStatementDefaults();
        IList<CrmDocumentPoco>GetChiefCrmDocumentDefaults();
        IList<CdsAdditionalInformationPoco> GetCdsAdditionalInformationDefaultDetails(Guid accountId);
        IList<CdsDocumentCertificateAuthorisationAdditionalReferencePoco> GetCdsDocumentCertificateAuthorisationAdditionalReferenceDefaultDetails(Guid accountId);
        /// <summary>
        /// Unlike the two account reads above, these return one object per account rather than a
        /// list.
        /// </summary>
        CdsDeclarationDefaultPoco GetCdsDeclarationDefaultDetails(Guid accountId);
        CdsCfspWarehouseDefaultPoco GetCdsCfspWarehouseDefaultDetails(Guid accountId);
        /// <summary>
        /// Declaration and warehouse defaults have both Update and Insert, while additional
        /// information and document references below have only Insert.
        /// </summary>
        void UpdateCdsDeclarationDefaults(CdsDeclarationDefaultPoco cdsDeclarationDefaults);
        void UpdateCdsCfspWarehouseDefaults(CdsCfspWarehouseDefaultPoco cdsCfspWarehouseDefauls);
        void InsertCdsAdditionalInformation(CdsAdditionalInformationPoco cdsAdditionalInformationDefaults);
        void InsertCdsDocumentCertificateRefenceDefaults(CdsDocumentCertificateAuthorisationAdditionalReferencePoco cdsDocumentCertificateReferenceDefaults);
        void InsertCdsDeclarationDefaults(CdsDeclarationDefaultPoco cdsDeclarationDefaults);
        void InsertCdsCfspWarehouseDefaults(CdsCfspWarehouseDefaultPoco cdsCfspWarehouseDefauls);
        IList<ChiefDeclarationSubdivisionTypePoco> GetChiefDeclarationSubdivisions();
        IList<CdsDeclarationTypePoco> GetCdsDeclarationTypes();
        IList<CustomsWarehouseAuthorisationPoco> GetCustomsWarehouseAuthorisations();
        IList<CustomsWarehouseSitePoco> GetCustomsWarehouseSites();
        IList<CdsValidAiCodePoco> GetCdsValidAiCodes();
        /// <summary>
        /// Takes a Guid identifier and returns one code as a string, not a record.
        /// </summary>
        string GetChiefAiStatementCode(Guid chiefAiSatementCodeId);
        IList<CdsValidDocumentCodePoco> GetCdsValidDocumentCodes();
        /// <summary>
        /// Takes a document type string as its argument, while the other lookup lists take none.
        /// </summary>
        IList<CdsValidDocumentStatusPoco> GetCdsValidDocumentStatusPocos(string cdsValidDocumentType);
        string GetChiefDocumentCode(Guid chiefDocumentCodeId);
        string GetChiefDocumentStatus(Guid chiefDocumentStatusId);
    }
}
