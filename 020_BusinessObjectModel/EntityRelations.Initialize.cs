using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// This class declares and creates all EntityRelations for this namespace.
  /// </summary>
  public partial class EntityRelations {
    public static void Initialize() {
    }
  }
}
