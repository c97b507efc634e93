using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
  /// <summary>
  /// Maps business objects in xml structure.
  /// </summary>
  internal interface IMapBusinessObjectsToXml
  {
    /// <summary>
    /// Maps business objects to xml.
    /// </summary>
    /// <param name="businessObjects">
    /// The business objects.
    /// </param>
    /// <param name="errors">
    /// The errors.
    /// </param>
    /// <returns>
    /// The <see cref="string"/>.
    /// </returns>
    string MapBusinessObjectsToXml(IEnumerable<CYRETIXBusinessObject> businessObjects, List<string> errors);
  }
}
