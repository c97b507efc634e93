/*
 * Rejects an offline import declaration whose entry time lies after the current time. The current
 * time comes from an IDateTimeWrapper looked up in the Unity container passed to the constructor.
 * Registering a wrapper there lets callers supply the time the rule compares against. The rule
 * runs at edit, commit and send as an error.
 */
using System.Collections.Generic;
using CYRETIX.Common.DateTimeWrapper;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Validation.Properties;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.OfflineImport
{
	public class DateOfEntryValidationRule : OnDemandValidationRuleBase<IOfflineImportDeclaration>
	{
		private readonly IUnityContainer m_UnityContainer;
		public override IEnumerable<ValidationType> ValidationTypes { get { return new[] { ValidationType.Edit, ValidationType.Commit, ValidationType.Send }; } }
		public override ValidationLevel ValidationLevel { get { return ValidationLevel.Error; } }
		public override string ErrorMessage { get { return Resources.OliDeclarationDateOfEntryValidationRuleMessage; } }

		/// <summary>
		/// The wrapper is looked up again on every access, so a wrapper registered after
		/// construction is still used. With no registration, a new WrappedDateTime is created each
		/// time.
		/// </summary>
		public IDateTimeWrapper DateTimeWrapper
		{
			get
			{
				return m_UnityContainer.IsRegistered<IDateTimeWrapper>()
					       ? m_UnityContainer.Resolve<IDateTimeWrapper>()
					       : new WrappedDateTime();
			}
		}

		public DateOfEntryValidationRule(IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;
		}

		public override bool DoValidation(IOfflineImportDeclaration objectToValidate, IValidationContext context)
		{
			// The comparison is inclusive: an entry time equal to the current time passes.
			return objectToValidate.EntryTime <= DateTimeWrapper.Now;
		}
	}
}
