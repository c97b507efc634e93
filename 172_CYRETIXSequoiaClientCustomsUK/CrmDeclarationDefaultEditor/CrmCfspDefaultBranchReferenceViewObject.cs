/*
 * Wraps a declaration default branch reference entity for binding: Code and Customer read and
 * write the entity's AiStatementCode and Account, raising PropertyChanged on each set. The
 * customer short code display is a separate copy taken once at construction, so later Customer
 * changes leave it unchanged.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor
{
	public class CrmCfspDefaultBranchReferenceViewObject : INotifyPropertyChanged
	{
		private string m_BranchReferenceCustomerShortCodeDisplay;

		public CrmCfspDefaultBranchReferenceViewObject(CrmDeclarationDefaultBranchReference wrappedEntity)
		{
			// The wrapped entity must not be null, since its Account is read on the next step.
			WrappedEntity = wrappedEntity;
			// check if the Account is not null. It is the entity that defines the Customer object
			if (!WrappedEntity.Account.IsBusinessObjectNull())
			{
				BranchReferenceCustomerShortCodeDisplay = WrappedEntity.Account.ShortCode;
			}
		}

		public string Code
		{
			get { return WrappedEntity.AiStatementCode; }
			set
			{
				WrappedEntity.AiStatementCode = value;
				OnPropertyChanged("Code");
			}
		}

		public Account Customer
		{
			get { return WrappedEntity.Account; }
			set
			{
				WrappedEntity.Account = value;
				OnPropertyChanged("Customer");
			}
		}

		public string BranchReferenceCustomerShortCodeDisplay
		{
			get { return m_BranchReferenceCustomerShortCodeDisplay; }
			set
			{
				m_BranchReferenceCustomerShortCodeDisplay = value;
				OnPropertyChanged("BranchReferenceCustomerShortCodeDisplay");
			}
		}

		/// <summary>
		/// Replacing the entity raises no notification, so bindings keep showing the old Code and
		/// Customer values.
		/// </summary>
		public CrmDeclarationDefaultBranchReference WrappedEntity { get; set; }

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
