/*
 * Holds one account's CDS additional-information record as a plain property bag implementing the
 * data-provider contract, with no behaviour of its own.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CrmService.Model
{
    #region CrmCdsAdditionalInformationData

    internal class CrmCdsAdditionalInformationData : ICrmCdsAdditionalInformationData
    {
        #region Public Methods

        public Guid CdsAdditionalInformationId { get; set; }

        /// <summary>
        /// Links the record to its owning account.
        /// </summary>
        public Guid AccountId { get; set; }

        public string RecordDescription { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }

        public string ProcedureCode { get; set; }

        /// <summary>
        /// Additional procedure codes are held in five fixed, numbered slots rather than a
        /// collection.
        /// </summary>
        public string AdditionalProcedureCode1 { get; set; }

        public string AdditionalProcedureCode2 { get; set; }

        public string AdditionalProcedureCode3 { get; set; }

        public string AdditionalProcedureCode4 { get; set; }

        public string AdditionalProcedureCode5 { get; set; }

        /// <summary>
        /// Flag carried with the record for automatic insertion into declarations.
        /// </summary>
        public bool AutoInsertIntoDeclaration { get; set; }

        #endregion
    }

    #endregion
}
