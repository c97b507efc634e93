/*
 * Appends an Errors element, built from a response's errors, to a given XML container. All the
 * work happens in the constructor, so creating an instance is the whole operation.
 */
using System.Xml.Linq;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;

namespace CYRETIX.Sequoia.Api.IntermediaryService.Mapping
{
    public class SequoiaApiResponseBaseToXmlMapper
    {
        public SequoiaApiResponseBaseToXmlMapper(XContainer xContainer, SequoiaApiResponseBase response)
        {
            xContainer.Add(GenerateErrorsSection(response.Errors));
        }

        XElement GenerateErrorsSection(System.Collections.Generic.List<ErrorResponse> errors)
        {
            var sectionElem = new XElement("Errors");

            // Each error becomes an ErrorResponse element with one ErrorMessage child; an empty
            // list leaves an empty Errors element.
            errors.ForEach(
                delegate(ErrorResponse errorResponse)
                    {
                        sectionElem.Add(new XElement("ErrorResponse",
                                        new XElement("ErrorMessage", errorResponse.ErrorMessage)));
                    });

            return sectionElem;
        }
    }
}
