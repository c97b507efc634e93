/*
 * Wraps one additional-information entity of a CDS error for display, pairing the entity's list of
 * strings, read live on each access, with a caption that the creating code assigns.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor.ViewObjects
{
    public class CdsErrorAddInformationViewObject
    {
        private readonly ICdsErrorAdditionalInformation m_WrappedEntity;

        public string AdditionalInfoIdentifier { get; set; }

        /// <summary>
        /// Not a copy: adding to or clearing this list changes the wrapped entity's own list.
        /// </summary>
        public System.Collections.Generic.IList<string> AdditionalInformation => m_WrappedEntity.Information;

        public CdsErrorAddInformationViewObject(ICdsErrorAdditionalInformation additionalInformation)
        {
            m_WrappedEntity = additionalInformation;
        }
    }
}
