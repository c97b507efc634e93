/*
 * Presents a transport charges method of payment as "Code - Description", with ToString returning
 * the same text so list controls display it and Code exposed for the selected value.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class SafetyAndSecurityTransportChargesMethodOfPaymentViewObject
    {
	    private readonly ICdsTransportChargesMethodOfPayment m_WrappedEntity;

	    /// <summary>
	    /// Reads the wrapped entity without a null check, so it must be built with a non-null
	    /// entity.
	    /// </summary>
	    public string TransportChargesMethodOfPaymentDisplayValue => $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}";

	    public string Code => m_WrappedEntity.Code;

	    public SafetyAndSecurityTransportChargesMethodOfPaymentViewObject(ICdsTransportChargesMethodOfPayment wrappedEntity)
	    {
		    m_WrappedEntity = wrappedEntity;
	    }

	    public override string ToString()
	    {
		    return TransportChargesMethodOfPaymentDisplayValue;
	    }
	}
}
