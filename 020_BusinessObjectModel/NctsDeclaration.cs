namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;

	using CYRETIX.Common;
	using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
	using CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation;
	using CYRETIX.Sequoia.Common.Validation;

	/// <summary>
	/// Represents a public entity which extends it's abstract partner class. Any
	/// code added to this file will persist across code generations. To extend,
	/// consider adding helper static or other utility methods.
	/// </summary>
	[Serializable]
	public sealed class NctsDeclaration : NctsDeclarationDataRow, Validation.IValidatableBusinessObject, IEditableEntity, ICreationDetails, IBadgeCodeProvider
	{
		/// <summary>
		/// The default entity constructor which takes a .NET DataSetBuilder instance.
		/// In general, do not use this constructor; rather, create new Entity instances
		/// using the Create methods on the PersistenceManager. Failure to do so may result
		/// in entities that are not properly managed and not discoverable via
		/// PersistenceManager.CreateQuery<T>
		/// </summary>
		private NctsDeclaration()
			: this(null) {
		}

		/// <summary>
		/// The default entity constructor which takes a .NET DataSetBuilder instance.
		/// In general, do not use this constructor; rather, create new Entity instances
		/// using the Create methods on the PersistenceManager. Failure to do so may result
		/// in entities that are not properly managed and not discoverable via
		/// PersistenceManager.CreateQuery<T>
		/// </summary>
		/// <param name="pRowBuilder">A .NET DataSetBuilder instance</param>
		public NctsDeclaration(System.Data.DataRowBuilder pRowBuilder)
			: base(pRowBuilder) { }

		public event Action<object, PropertyChangedEventArgs> BusinessObjectModified;

		public string LocalReference {
			get { return BusinessObjectFunctions.IsBusinessObjectNull(NctsMovement) ? string.Empty : NctsMovement.LocalReference; }
		}

		public string MovementReference {
			get { return BusinessObjectFunctions.IsBusinessObjectNull(NctsMovement) ? string.Empty : NctsMovement.MovementReference; }
		}

		public string StatusDescription {
			get { return BusinessObjectFunctions.IsBusinessObjectNull(NctsDeclarationStatus) ? string.Empty : NctsDeclarationStatus.Description; }
		}

		public override NctsDeclarationStatus NctsDeclarationStatus {
			get { return base.NctsDeclarationStatus; }
			set {
				base.NctsDeclarationStatus = value;
				NctsDeclarationStatusDescription = null;
			}
		}

		// Added some additional business logic to the property to handle transmission failure statuses
		// and return the contents of the description field
		public string RealStatus {
			get {
				return !string.IsNullOrEmpty(NctsDeclarationStatusDescription)
									&& !BusinessObjectFunctions.IsBusinessObjectNull(NctsDeclarationStatus)
									&& StatusIndicatesTransmissionFailure(NctsDeclarationStatus)
											 ? NctsDeclarationStatusDescription
											 : NctsDeclarationStatus?.Description;
			}
		}

		/// <summary>
		/// Create a new declaration
		/// </summary>
		/// <param name="nctsMovement"></param>
		/// <param name="nctsProfile"></param>
		/// <returns></returns>
		public static NctsDeclaration CreateDeclaration(NctsMovement nctsMovement, NctsProfile nctsProfile, ProcedureType nctsProcedureType) {
			Guard.Check.ArgumentIsValidBusinessObject(nctsMovement, "nctsMovement");
			Guard.Check.ArgumentIsValidBusinessObject(nctsProcedureType, "nctsProcedureType");

			var persistenceManager = nctsMovement.PersistenceManager;

			var nctsDeclaration = Create<NctsDeclaration>(persistenceManager);
			nctsDeclaration.IsDeleted = false;
			nctsDeclaration.NctsMovement = nctsMovement;
			nctsDeclaration.NctsDeclarationStatus = NctsDeclarationStatusDataRow.DeclarationCreated(persistenceManager);

			nctsMovement.NctsStatus = NctsStatusDataRow.DeclarationCreated(persistenceManager);
			nctsMovement.StatusDateTime = DateTime.Now;
			nctsMovement.ModifiedOn = DateTime.Now;

			var nctsDeclarationHeader = NctsDeclarationHeader.Create(nctsDeclaration);
			nctsDeclarationHeader.ProcedureType = nctsProcedureType;
			nctsDeclarationHeader.SecurityIndicator = false;

            INctsItemDefaults itemDefaults = new NctsItemDefaults();
			itemDefaults.SetDefaultsFromProfile(nctsProfile);

			new NctsDeclarationBuildFromMovement().Build(nctsDeclaration, nctsMovement, itemDefaults);

			if (!BusinessObjectFunctions.IsBusinessObjectNull(nctsProfile)) {
				nctsDeclaration.NctsDeclarationHeader.AssociatedProfileDescription = nctsProfile.ProfileDescription;
				new NctsDeclarationBuildFromProfile().Build(nctsDeclaration, nctsProfile);
			}

			return nctsDeclaration;
		}

		public static NctsDeclaration CreateShellDeclaration(NctsMovement nctsMovement)
		{
			Guard.Check.ArgumentIsValidBusinessObject(nctsMovement, "nctsMovement");

			var persistenceManager = nctsMovement.PersistenceManager;

			var nctsDeclaration = Create<NctsDeclaration>(persistenceManager);
			nctsDeclaration.IsDeleted = false;
			nctsDeclaration.NctsMovement = nctsMovement;
			nctsDeclaration.NctsDeclarationStatus = NctsDeclarationStatusDataRow.DeclarationCreated(persistenceManager);

			NctsDeclarationHeader.Create(nctsDeclaration);

		    new NctsDeclarationBuildFromMovement().Build(nctsDeclaration, nctsMovement, null);
			return nctsDeclaration;
		}

		public NctsDeclarationItem AddItem() {
			return NctsDeclarationHeader.AddItem();
		}

		public IEnumerable<IFailedValidationResult> CanAddItem() {
			return NctsDeclarationHeader.CanAddItem();
		}

		public NctsErrorResponse AddErrorResponse() {
			return NctsErrorResponse.Create(this);
		}

		public void DeleteErrors() {
			foreach (var nctsErrorResponse in NctsErrorResponses.ToArray()) {
				nctsErrorResponse.Delete();
			}
		}

		public override void Delete() {
			NctsMovement.NctsStatus = NctsStatusDataRow.TransitMovementCreated(PersistenceManager);
			NctsMovement.ModifiedOn = DateTime.Now;

			if (RowState == System.Data.DataRowState.Added) {
				base.Delete();
			} else {
				IsDeleted = true;
				ModifiedOn = DateTime.Now;
			}
		}

		public void SetupForValidation() {
			NctsDeclarationHeader.SetupForValidation();

			NctsDeclarationHeader.BusinessObjectModified -= OnBusinessObjectModified;
			NctsDeclarationHeader.BusinessObjectModified += OnBusinessObjectModified;

			PropertyChanged -= OnBusinessObjectModified;
			PropertyChanged += OnBusinessObjectModified;
		}

		private void OnBusinessObjectModified(object sender, PropertyChangedEventArgs e)
		{
			if (BusinessObjectModified != null) {
				BusinessObjectModified(this, e);
			}
		}

		public override IEnumerable<IFailedValidationResult> ValidateThis()
		{
			// NOTE: The BOM and Items do not have validation here but are within the manager
			return new NctsDeclarationValidationManager()
										.PerformValidation(this,
											default(FailedValidationType),
											FailedValidationType.Error,
											FailedValidationType.Error,
											FailedValidationType.Error
										);
		}

		public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
		{
			return new NctsDeclarationValidationManager().PerformValidation(this, validationType);
		}

		public void UnbindEvents() {
			try {
				NctsDeclarationHeader.BusinessObjectModified -= OnBusinessObjectModified;
				PropertyChanged -= OnBusinessObjectModified;

				if (!BusinessObjectFunctions.IsBusinessObjectNull(NctsDeclarationHeader)) {
					NctsDeclarationHeader.UnbindEvents();
				}

				if (BusinessObjectModified != null) {
					foreach (Delegate d in BusinessObjectModified.GetInvocationList()) {
						TypeDescriptor.GetEvents(this).Find("BusinessObjectModified", true).RemoveEventHandler(this, d);
					}
				}
			} catch (Exception) {
				Console.WriteLine("Unable to unbind BusinessObjectModified");
				return;
			}
		}

		public bool CanSaveDeclaration() {
			return NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager)
					|| NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager)
					|| NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCancellationRequested(PersistenceManager)
					|| NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager);
		}

		public bool CanSendDeclaration() {
			return NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCreated(PersistenceManager)
					|| NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationRejected(PersistenceManager)
					|| NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCancellationRequested(PersistenceManager)
					|| NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationAwaitingTransmission(PersistenceManager)
					|| NctsDeclarationStatus == NctsDeclarationStatusDataRow.DeclarationCancellationRequestAwaitingTransmission(PersistenceManager);
		}

		private bool StatusIndicatesTransmissionFailure(NctsDeclarationStatus nctsDeclarationStatus)
		{
			return nctsDeclarationStatus.Equals(NctsDeclarationStatusDataRow.DeclarationTransmissionFailed(PersistenceManager))
					|| nctsDeclarationStatus.Equals(NctsDeclarationStatusDataRow.DeclarationCancellationRequestTransmissionFailed(PersistenceManager));
		}

        #region IBadgeCodeProvider

        public string SenderBadgeCode { get { return DeclarantTradersIdentity; } }

        public string RecipientBadgeCode { get { return "NCTS"; } }

        #endregion
	}
} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
