using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects
{
	/// <summary>
	/// Represents the view object that encapsulates the Transport Charges Method Of Payment object
	/// </summary>
	public class TransportChargesMethodOfPaymentViewObject
	{
		private readonly ICdsTransportChargesMethodOfPayment m_WrappedEntity;
		public string TransportChargesMethodOfPaymentDisplayValue => $"{m_WrappedEntity.Code} - {m_WrappedEntity.Description}";
		public string Code => m_WrappedEntity.Code;

		public TransportChargesMethodOfPaymentViewObject(ICdsTransportChargesMethodOfPayment transportCharges)
		{
			m_WrappedEntity = transportCharges;
		}

		public override string ToString()
		{
			return this.TransportChargesMethodOfPaymentDisplayValue;
		}
	}
}
