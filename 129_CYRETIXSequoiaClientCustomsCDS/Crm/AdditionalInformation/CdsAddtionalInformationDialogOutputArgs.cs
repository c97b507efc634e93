/*
 * Pairs a CRM CDS additional-information entity with a flag saying whether it was changed, so both
 * travel together.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.AdditionalInformation
{
    public class CdsAddtionalInformationDialogOutputArgs
    {
        public ICrmCdsAdditionalInformation CrmCdsAdditionalInformation { get; set; }

        public bool IsDirty { get; set; }
    }
}
