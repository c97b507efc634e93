/*
 * Presents a transport mode lookup as "Mode - Description" through ToString so list controls show
 * it, and gives empty text and a Mode of 0 when no lookup is wrapped.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

    public class SafetyAndSecurityTransportModeViewObject
    {
	    private readonly ISafetyAndSecurityTransportModeLookup m_WrappedEntity;

	    public SafetyAndSecurityTransportModeViewObject(ISafetyAndSecurityTransportModeLookup wrappedEntity)
	    {
		    m_WrappedEntity = wrappedEntity;
	    }

	    public string TransportModeDisplayValue => m_WrappedEntity != null ? $"{m_WrappedEntity.Mode} - {m_WrappedEntity.Description}" : string.Empty;

	    public int Mode => m_WrappedEntity?.Mode ?? 0;

	    public override string ToString()
	    {
		    return TransportModeDisplayValue;
	    }
	}
}
