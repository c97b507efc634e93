/*
 * Empty response message with no members, so the reply arriving is its whole content.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.WorksheetService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class DeleteWorksheetsResponse
    {
        #region Properties
        #endregion

        #region Constructors
        #endregion
    }
}
