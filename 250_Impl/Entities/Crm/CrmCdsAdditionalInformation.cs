/*
 * Plain auto-property record of additional information tied to an account through the Account
 * identifier. It carries a code, descriptions, a procedure code and an auto-insert flag, and holds
 * no logic.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Crm
{
    public class CrmCdsAdditionalInformation : ICrmCdsAdditionalInformation
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public IEntityIdentifier Account { get; set; }
        public string RecordDescription { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string ProcedureCode { get; set; }
        /// <summary>
        /// The five additional procedure codes are separate string slots rather than a list, so at
        /// most five can be held and any slot may be null.
        /// </summary>
        public string AdditionalProcedureCode1 { get; set; }
        public string AdditionalProcedureCode2 { get; set; }
        public string AdditionalProcedureCode3 { get; set; }
        public string AdditionalProcedureCode4 { get; set; }
        public string AdditionalProcedureCode5 { get; set; }
        public bool AutoInsertIntoDeclaration { get; set; }
    }
}
