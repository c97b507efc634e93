/*
 * Carries a caller's session id and optional client name as a WCF data contract, and formats both
 * for log output.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class ServicePrincipal : IServicePrincipal
    {
        #region Implementation of IServicePrincipal

        [DataMember]
        public Guid SessionId { get; set; }

        [DataMember]
        public string ClientName { get; set; }
        
        #endregion

        public override string ToString()
        {
            // A null or empty client name is left out, so the text is just the SpId part with the
            // session id.
            if (!string.IsNullOrEmpty(ClientName))
            {
                return string.Format("SpId:[{0}], ClientName:[{1}]", SessionId, ClientName);    
            }

            return string.Format("SpId:[{0}]", SessionId);
        }
    }
}
