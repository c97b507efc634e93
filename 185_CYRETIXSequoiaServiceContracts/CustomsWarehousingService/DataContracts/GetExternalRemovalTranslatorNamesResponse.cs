/*
 * Response message that returns translator names as strings.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts
{
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using ProtoBuf;

  [DataContract]
  [ProtoContract]
  public class GetExternalRemovalTranslatorNamesResponse
  {
    /// <summary>
    /// The list is set to an empty List&lt;string&gt;, so a reply built with no names carries an
    /// empty list instead of null.
    /// </summary>
    public GetExternalRemovalTranslatorNamesResponse()
    {
      TranslatorNames = new List<string>();
    }

    [DataMember]
    [ProtoMember(10)]
    public List<string> TranslatorNames { get; set; }
  }
}
