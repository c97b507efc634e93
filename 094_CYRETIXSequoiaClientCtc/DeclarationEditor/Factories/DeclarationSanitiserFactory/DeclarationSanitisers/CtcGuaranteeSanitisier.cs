/*
 * Rebuilds each guarantee's reference list from the view object's flat fields. It runs at priority
 * 100 and also during validation.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory.DeclarationSanitisers
{
	public class CtcGuaranteeSanitisier : ICtcDeclarationSanitiser
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

		public int Priority
		{
			get { return 100 ; }
		}

		public bool ExecuteSanitiserWhenValidating
		{
			get { return true; }
		}

		public CtcGuaranteeSanitisier(IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		public void Sanitise(CtcDeclarationViewObject viewObjectToSanitise)
		{
			// An empty Guarantees list does nothing. Repeated runs still leave exactly one
			// reference per guarantee, because the list is cleared each time.
			foreach (var guarantee in viewObjectToSanitise.Guarantees)
			{
				var guaranteeEntity = guarantee.WrappedEntity;

				// Remove base
				guaranteeEntity.GuaranteeReferences.Clear();

				// This is a fresh entity from the provider that carries the reference number,
				// currency, access code and amount copied from the view object.
				var guaranteeReference = m_DomainEntitiesProvider.CreateSequoiaEntity<Common.Domain.Entities.Ctc.Declaration.ICtcGuaranteeReference>();

				guaranteeReference.ReferenceNumber = guarantee.GuaranteeReference;
				guaranteeReference.Currency = guarantee.Currency;
				guaranteeReference.AccessCode = guarantee.AccessCode;
				guaranteeReference.AmountToBeCovered = guarantee.Amount;
				guaranteeReference.SequenceNumber = 1; // This number is not used in NCTS so should always be REF-1-TYP/TYP2/RNR

				guaranteeEntity.GuaranteeReferences.Add(guaranteeReference);
			}
		}
	}
}
