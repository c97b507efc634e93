/*
 * Stores one additional-information entry set up for an account: a code with its descriptions, a
 * procedure code, five numbered additional procedure codes, and a flag for automatic insertion
 * into a declaration.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface ICrmCdsAdditionalInformationData
    {
        Guid CdsAdditionalInformationId { get; set; }
        Guid AccountId { get; set; }
        string RecordDescription { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        string ProcedureCode { get; set; }
        /// <summary>
        /// These are five fixed numbered slots rather than a list, so a sixth code has no place
        /// without changing the interface.
        /// </summary>
        string AdditionalProcedureCode1 { get; set; }
        string AdditionalProcedureCode2 { get; set; }
        string AdditionalProcedureCode3 { get; set; }
        string AdditionalProcedureCode4 { get; set; }
        string AdditionalProcedureCode5 { get; set; }
        bool AutoInsertIntoDeclaration { get; set; }
    }
}
