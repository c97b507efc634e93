/*
 * WCF data contract that answers a system information request by adding a single FileVersion
 * string to WcfObject.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Common;


namespace CYRETIX.Sequoia.BusinessObjectModel.SystemInformationQuery
{
    [DataContract]
    [Serializable]
    public class SystemInformationResponse : WcfObject
    {
        public String FileVersion{ get; set; }
    }
}
