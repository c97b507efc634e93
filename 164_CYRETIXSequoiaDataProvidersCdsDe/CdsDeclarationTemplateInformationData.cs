/*
 * Carries a short summary of a declaration template as a serializable object with no logic: key,
 * name, type key, optional account, creator and description. CreatedBy is a string here, not the
 * Guid used on the full template.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [Serializable]
    internal class CdsDeclarationTemplateInformationData : ICdsDeclarationTemplateInformationData
    {
        public Guid CdsDeclarationTemplateId { get; set; }
        public string Name { get; set; }
        public Guid CdsInternalDeclarationTypeId { get; set; }
        public Guid? AccountId { get; set; }
        public string CreatedBy { get; set; }
        public string TemplateDescription { get; set; }
    }
}
