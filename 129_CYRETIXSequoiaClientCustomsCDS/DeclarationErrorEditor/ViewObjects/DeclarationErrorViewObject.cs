/*
 * Builds the display form of one declaration error. The message is read through from the wrapped
 * error, and each additional-information group becomes a captioned child in a binding list. When
 * the error has no groups, a single placeholder child is added instead. That child has a freshly
 * created entity, an empty string list and an explanatory caption, so the child list is never
 * empty.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.DeclarationErrorEditor.ViewObjects
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using System.Collections.Generic;
    using System.Linq;

    public class DeclarationErrorViewObject
    {
        private readonly ICdsError m_WrappedEntity;

        public IList<CdsErrorAddInformationViewObject> AdditionalInformation { get; } = new System.ComponentModel.BindingList<CdsErrorAddInformationViewObject>();

        public string ErrorMessage
        {
            get { return m_WrappedEntity.ErrorMessage; }
        }

        public DeclarationErrorViewObject(ICdsError error, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_WrappedEntity = error;

            // Null and empty are handled alike, and the early return skips the group loop below.
            if (error.AdditionalInformation == null || !error.AdditionalInformation.Any())
            {
                ICdsErrorAdditionalInformation additionalInformation = domainEntitiesProvider.CreateSequoiaEntity<ICdsErrorAdditionalInformation>();
                additionalInformation.Information = new List<string>();
                CdsErrorAddInformationViewObject viewObject = new CdsErrorAddInformationViewObject(additionalInformation);
                viewObject.AdditionalInfoIdentifier = "Additional Information for errors is provided by QUASALIX. There is no additional information for this error.";
                AdditionalInformation.Add(viewObject);
                return;
            }

            for (int i = 0; i < error.AdditionalInformation.Count; i++)
            {
                CdsErrorAddInformationViewObject viewObject = new CdsErrorAddInformationViewObject(error.AdditionalInformation[i]);
                // Captions are one-based, so index 0 gives "Group 1" and index 2 gives "Group 3".
                viewObject.AdditionalInfoIdentifier = $"Group {i + 1}";
                AdditionalInformation.Add(viewObject);
            }
        }
    }
}
