/*
 * Template for read-only API requests that must find exactly one record and return it as XML.
 * Subclasses supply the schema file name, the container key of the mapper and the query built from
 * the request. GetXmlFromBusinessObject validates the natural key, queries through a persistence
 * controller it creates and releases itself, maps the single match and strips empty elements.
 * Problems are recorded as ErrorResponse entries on the returned SequoiaApiResponse instead of
 * being thrown. Exceptions are logged under a fresh GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Common.Session.FensaFen;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
  public abstract class GetRecordFromRdbQueryBase<TBusinessObject> where TBusinessObject : CYRETIXBusinessObject
  {
    protected abstract string GetXsdFileName();

    protected abstract string GetMappingClassName();

    protected abstract RdbQuery GetQueryFromRequest(GetSpecificRecordRequest request);

    protected IUnityContainer InjectionContainer { get; set; }

    protected ILoggingService Logger { get; set; }

    /// <summary>
    /// Set at the start of every GetXmlFromBusinessObject call, so subclasses can read the current
    /// request while building the query.
    /// </summary>
    protected GetSpecificRecordRequest Request { get; private set; }

    public GetRecordFromRdbQueryBase(ILoggingService logger, IUnityContainer injectionContainer)
    {
      Logger = logger;
      InjectionContainer = injectionContainer;
    }

    internal SequoiaApiResponse GetXmlFromBusinessObject(GetSpecificRecordRequest request)
    {
      var result = new SequoiaApiResponse();
      Request = request;
      IPersistenceController dbController = null;

      var mappingClass = GetMappingClassName();
      var xsdDocumentFileName = GetXsdFileName();

      // A schema failure returns before any database work, and the validator's messages are
      // already in the response.
      if (!ValidateXmlInput(request.NaturalKey, xsdDocumentFileName, result))
      {
        return result;
      }

      var errors = new List<string>();
      try
      {
        dbController = InjectionContainer.Resolve<IPersistenceControllerProvider>().GetPersistenceController("");
        var businesses = dbController.GetEntities<TBusinessObject>(GetQueryFromRequest(request));
        // Only exactly one match is mapped: 2 or more records give the too-many message, and 0
        // gives the not-found message.
        if (businesses.Count > 1)
        {
          errors.Add(Properties.Resources.TooManyRecordsFoundErrorMessage);
        }
        else if (businesses.Count == 0)
        {
          errors.Add(Properties.Resources.NoRecordsFoundErrorMessage);
        }
        else
        {
          // The mapper is a named container registration keyed by GetMappingClassName, and it may
          // append messages to errors while still returning XML.
          var xml = InjectionContainer.Resolve<IMapBusinessObjectToXml>(mappingClass).
                  MapBusinessObjectToXml(businesses[0], errors);
          result.ReturnValue = SanitisePayload(xml);
        }
      }
      catch (AuthenticationException ex)
      {
        var errorGuid = LogError(Logger, ex);
        GenerateSingleErrorResponse(result, Properties.Resources.SessionInvalidErrorMessage,
                                    string.Format(Properties.Resources.AuthenticationFailedWithErrorCode, errorGuid),
                                    Properties.Resources.SessionIsNotAuthenticatedErrorMessage);
      }
      catch (Exception ex)
      {
        var errorGuid = LogError(Logger, ex);
        GenerateSingleErrorResponse(result, Properties.Resources.DataRetrievalErrorCaption,
                                    string.Format(Properties.Resources.RetrievalErrorMessage, errorGuid),
                                    Properties.Resources.DataRetrievalErrorText);
      }
      finally
      {
        // Runs on success and on every caught exception, clearing and then disposing the
        // controller created for this call.
        if (dbController != null)
        {
          dbController.Clear();
          dbController.Dispose();
        }
      }
      // Count problems and mapper messages are gathered into a single ErrorResponse. This can sit
      // alongside a ReturnValue that was already set.
      if (errors.Count != 0)
      {
        var errorResponse = new ErrorResponse(Properties.Resources.XmlMappingErrorsOccuredMessage);
        foreach (var error in errors)
        {
          errorResponse.AddError(error);
        }
        result.Errors.Add(errorResponse);
      }
      return result;
    }

    /// <summary>
    /// Non-XML text (empty, or not starting with '&lt;') is returned as is. Otherwise every element
    /// is removed that has no non-blank attribute, only whitespace text and no non-blank attribute
    /// anywhere below it. For example, &lt;r&gt;&lt;a/&gt;&lt;b x=""&gt;
    /// &lt;/b&gt;&lt;c&gt;1&lt;/c&gt;&lt;/r&gt; becomes &lt;r&gt;&lt;c&gt;1&lt;/c&gt;&lt;/r&gt;.
    /// </summary>
    private string SanitisePayload(string originalXml)
    {
      if (string.IsNullOrEmpty(originalXml) || !originalXml.StartsWith("<"))
      {
        return originalXml;
      }

      var xml = XDocument.Parse(originalXml);
      xml.Descendants()
        .Where(e => e.Attributes().All(a => a.IsNamespaceDeclaration || string.IsNullOrWhiteSpace(a.Value)) && string.IsNullOrWhiteSpace(e.Value) &&
         e.Descendants().SelectMany(c => c.Attributes()).All(ca => ca.IsNamespaceDeclaration || string.IsNullOrWhiteSpace(ca.Value))).Remove();
      var nakedXml = xml.ToString();
      // XDocument.ToString leaves out the XML declaration, so the declaration is put back in front
      // when the source had one.
      return xml.Declaration == null || nakedXml.StartsWith(xml.Declaration.ToString()) ? xml.ToString() : string.Format("{0}{1}", xml.Declaration, nakedXml);
    }

    /// <summary>
    /// The GUID goes into the log message so that a reported failure can be matched to its log
    /// entry.
    /// </summary>
    protected Guid LogError(ILoggingService logger, Exception ex)
    {
      var errorGuid = Guid.NewGuid();
      var message = string.Format(Properties.Resources.ExceptionOccured, errorGuid,
                                  ex.Message);
      logger.Error(message, ex);
      return errorGuid;
    }

    private static void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string caption, string errorMessage)
    {
      var errorResponse = new ErrorResponse(header);
      errorResponse.AddError(errorMessage);
      response.Errors.Add(errorResponse);
    }

    private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
    {
      var xmlDocumentValidator = InjectionContainer.Resolve<IXmlDocumentValidator>();
      var validationErrors = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);
      // The flag is true when the validator reported errors. The method returns true only for an
      // empty error list.
      bool isValid = validationErrors.Count > 0;
      if (isValid)
      {
        var errorResponse = new ErrorResponse(Properties.Resources.XmlSchemaValidationFailedTitle);
        foreach (var validationError in validationErrors)
        {
          errorResponse.AddError(validationError);
        }
        response.Errors.Add(errorResponse);
      }
      return !isValid;
    }
  }
}
