using System.Collections.Generic;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
  /// <summary>
  /// Maps xml to business object.
  /// This considers that the business object already exists and should be populated only.
  /// </summary>
  public interface IMapXmlToExistingBusinessObject
  {
    #region Public Methods
    /// <summary>
    /// Map XML to Business Object
    /// </summary>
    /// <param name="xml">
    /// Raw xml string.
    /// </param>
    /// <param name="businessObject">
    /// Instanciated busines object.
    /// </param>
    /// <param name="unityContainer">
    /// Unity Container instance.
    /// </param>
    /// <param name="errors">
    /// List of mandatory tags missing from the XML
    /// </param>
    /// <returns>
    /// Business object to be processed further.
    /// </returns>
    /// <exception cref="MappingException">
    /// Mapping of business object exception.
    /// </exception>
    CYRETIXBusinessObject MapXmlToBusinessObject(
      string xml,
      CYRETIXBusinessObject businessObject,
      IUnityContainer unityContainer,
      List<string> errors);

    #endregion
  }
}
