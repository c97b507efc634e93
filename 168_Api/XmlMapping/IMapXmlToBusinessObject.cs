using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;

using FensaFen.Persistence;

using Microsoft.Practices.Unity;

using CYRETIX.Sequoia.Api.Common.Domain;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
  /// <summary>
  /// Responsible for mapping xml into business object.
  /// </summary>
  public interface IMapXmlToBusinessObject
  {
    #region Public Methods
    /// <summary>
    /// Map XML to Business Object
    /// </summary>
    /// <param name="xml">
    /// Raw xml string.
    /// </param>
    /// <param name="persistenceManager">Persistence manager instance.</param>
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
      string xml, PersistenceManager persistenceManager, IUnityContainer unityContainer, List<string> errors);

    #endregion
  }
}
