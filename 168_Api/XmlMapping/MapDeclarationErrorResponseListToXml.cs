/*
 * Turns a stored declaration into an XML error-response document for the API, writing any problems
 * into the caller's errors list and returning an empty string instead of throwing.
 * MapBusinessObjectToXml checks the input, then uses GetLatestResponse to pick the newest
 * acceptance or error response on the declaration's header. It then fills a
 * DeclarationGbErrorResponse with the identity from MapDeclarationIdentity, one detail per
 * SadErrorResponse from MapErrorResponse, and the external references. Finally it serializes the
 * result.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    /// <summary>
    /// A map declaration error response list to xml.
    /// </summary>
    public class MapDeclarationErrorResponseListToXml : IMapBusinessObjectToXml
    {
        /// <summary>
        /// Maps the business object to xml.
        /// </summary>
        /// <param name="businessObject">The business object.</param>
        /// <param name="errors">The errors.</param>
        /// <returns>
        /// A string.
        /// </returns>
        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {
            // Each guard adds one message and returns an empty string, so callers must check the
            // errors list rather than the return value to detect failure.
            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            if ((businessObject is Declaration) == false)
            {
                errors.Add("BusinessObject is not Declaration");
                return string.Empty;
            }

            var declaration = (Declaration)businessObject;
            // The newest ACC or ERR response is chosen, not the newest error response, so a later
            // acceptance without error rows makes the check below fail even if an older ERR
            // response has them.
            var sadResponse = GetLatestResponse(declaration);
            if (BusinessObjectFunctions.IsBusinessObjectNull(sadResponse))
            {
                // Both "no response" and "response without error rows" report the same resource
                // message, formatted with the UCR and part number.
                errors.Add(string.Format(Properties.Resources.UnableToFindErrorResponseErrorMessage, declaration.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber));
                return string.Empty;
            }

            if (sadResponse.SadErrorResponses.Any() == false)
            {
                errors.Add(string.Format(Properties.Resources.UnableToFindErrorResponseErrorMessage, declaration.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber));
                return string.Empty;
            }

            var declarationErrorResponse = new DeclarationGbErrorResponse
                                                      {
                                                          declarationIdentity = MapDeclarationIdentity(declaration)
                                                      };

            foreach (var sadErrorResponse in sadResponse.SadErrorResponses)
            {
                declarationErrorResponse.errorResponses.Add(MapErrorResponse(sadErrorResponse));
            }

            // The external reference list is created here if the response type does not supply
            // one, so the loop below can always add to it.
            if (declarationErrorResponse.externalReferences == null)
            {
                declarationErrorResponse.externalReferences = new List<string>();
            }

            foreach (var externalDeclarationReference in declaration.ExternalDeclarationReferences)
            {
                declarationErrorResponse.externalReferences.Add(externalDeclarationReference.Reference);
            }

            // Serialization failures are caught and reduced to a generic message; the exception
            // detail is discarded and execution falls through to the empty-string return.
            try
            {
                return Utilities.SerializeObjectToXml(declarationErrorResponse);
            }
            catch (System.Exception)
            {
                errors.Add("Error generating response");
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the latest response.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <returns>
        /// A SadResponse.
        /// </returns>
        private SadResponse GetLatestResponse(Declaration declaration)
        {
            var persistenceManager = declaration.PersistenceManager;
            // The two response-type rows are fetched through the declaration's own persistence
            // manager and used as the filter set for Contains.
            var applicableResponseTypes = new[]
                                              {
                                                  ResponseTypeDataRow.ACC(persistenceManager),
                                                  ResponseTypeDataRow.ERR(persistenceManager)
                                              };
            // Responses are sorted newest first by ResponseTime. OrderByDescending is stable, so
            // for equal times the one that comes first in SadResponses wins. Example: ERR at 09:00
            // and ACC at 10:00 yields the ACC response.
            var applicableResponses =
                ((SadHeaderDataRow)declaration.SadHeader).SadResponses.Where(
                    applicableResponse => applicableResponseTypes.Contains(((SadResponseDataRow)applicableResponse).TypeOfResponse)).OrderByDescending(
                        sadResponse => sadResponse.ResponseTime);
            // With no ACC or ERR responses this returns null, which the caller's null check turns
            // into an error message.
            return applicableResponses.FirstOrDefault();
        }

        /// <summary>
        /// Maps the declaration identity.
        /// </summary>
        /// <param name="declaration">The declaration.</param>
        /// <returns>
        /// A declarationGbIdentityType.
        /// </returns>
        private static declarationGbIdentityType MapDeclarationIdentity(Declaration declaration)
        {
            var declarationIdentity = new declarationGbIdentityType
                                          {
                                              declarationUcr = declaration.SadHeader.DeclarationUcr
                                          };

            // The part number is only assigned when non-empty, so an empty value leaves the
            // identity's part number unset in the output.
            if (string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber) == false)
            {
                declarationIdentity.declarationUcrPartNumber = declaration.SadHeader.DeclartionUcrPartNumber;
            }

            return declarationIdentity;
        }

        /// <summary>
        /// Maps the error response.
        /// </summary>
        /// <param name="sadErrorResponse">The sad error response.</param>
        /// <returns>
        /// A declarationGbErrorDetail.
        /// </returns>
        private static declarationGbErrorDetail MapErrorResponse(SadErrorResponse sadErrorResponse)
        {
            var errorResponse = new declarationGbErrorDetail();
            // The Specified flags tell XmlSerializer to emit these value-type fields; without them
            // a missing element or component number would be omitted rather than written as zero.
            if (sadErrorResponse.ElementNumber != null)
            {
                errorResponse.elementNumber = sadErrorResponse.ElementNumber.Value;
                errorResponse.elementNumberSpecified = true;
            }

            if (sadErrorResponse.ComponentNumber != null)
            {
                errorResponse.componentNumber = sadErrorResponse.ComponentNumber.Value;
                errorResponse.componentNumberSpecified = true;
            }

            if (string.IsNullOrEmpty(sadErrorResponse.SegmentTag) == false)
            {
                errorResponse.segmentTag = sadErrorResponse.SegmentTag;
            }

            // The segment number is always written, converted with the invariant culture so the
            // XML text does not depend on server locale.
            errorResponse.segmentNumber = sadErrorResponse.SegmentNumber.ToString(CultureInfo.InvariantCulture);

            if (sadErrorResponse.ItemNumber != null)
            {
                // A present item number is written as invariant text, for example 3 becomes "3"; a
                // null item number leaves the field unset.
                errorResponse.itemNumber = sadErrorResponse.ItemNumber.Value.ToString(CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(sadErrorResponse.ErrorCode) == false)
            {
                errorResponse.errorCode = sadErrorResponse.ErrorCode;
            }

            if (string.IsNullOrEmpty(sadErrorResponse.ErrorText) == false)
            {
                errorResponse.errorText = sadErrorResponse.ErrorText;
            }

            return errorResponse;
        }
    }
}
