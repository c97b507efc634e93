using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
  /// <summary>
  /// Defines member to map X Sockets notification <see cref="CYRETIXBusinessObject"/> to xml contract.
  /// </summary>
  public interface IMapBusinessObjectToXml
  {
    #region Public Methods
    /// <summary>
    /// Converts the business object to XML.
    /// </summary>
    /// <param name="businessObject">Business object which has to been transformed into XML.</param>
    /// <param name="errors">
    /// List of mandatory tags missing from the XML
    /// </param>
    /// <returns>XML of supplied business object.</returns>
    string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors);

    #endregion
  }
}
