/*
 * Serialises a finalised worksheet event into a worksheetIdentifier XML body whose only content is
 * the worksheet reference, nested in a worksheetIdentityType.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Api.Publication
{
    public class WorksheetFinalisedEventMapper : XmlPublicationServiceEventToApiEventMapperBase<WorksheetFinalisedArgs>
    {
        #region Overrides of XmlPublicationServiceEventToApiEventMapperBase<WorksheetFinalisedArgs>

        protected override string GenerateResponseContentFromXmlMessage(WorksheetFinalisedArgs businessObject)
        {
            // Unlike the other mappers, this method has no try/catch, so serialisation errors pass
            // to the caller without being logged here.
            return Utilities.SerializeObjectToXml(new worksheetIdentifier
                {
                    WorksheetIdentity = new worksheetIdentityType
                        {
                            WorksheetReference = businessObject.WorksheetReference
                        }
                });
        }

        #endregion
    }
}
