/*
 * Bindable wrapper over a CRM declaration default. Most properties read and write the wrapped
 * entity directly and raise PropertyChanged. A few live only in this object: country code and id,
 * package type display and id, the IMD flag, and the chosen inventory-linked declaration type.
 * Every notification sent through OnPropertyChanged also sets IsDirty. SetupRepresentations and
 * SetupDeclarationTypes build the choice lists and preselect the entry matching the entity, and
 * Validate stores the entity's errors and reports IsValid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
	public class DeclarationDefaultViewObject : INotifyPropertyChanged, IHasDirtyData
	{
		public ICdsCrmDeclarationDefault WrappedEntity { get; set; }

		/// <summary>
		/// Writes straight to the entity without raising PropertyChanged, so setting it neither
		/// refreshes bound controls nor sets IsDirty; the same holds for the two declaration type
		/// lookups below.
		/// </summary>
		public ICountryLookup Country
		{
			get { return WrappedEntity.Country; }
			set { WrappedEntity.Country = value; }
		}

		private string m_CountryCodeDisplayValue;

		public string CountryCodeDisplayValue
		{
			get { return m_CountryCodeDisplayValue; }
			set
			{
				// Also raises CountryNameDisplayValue so controls showing the name re-read it,
				// although the name itself comes from Country, not from this code.
				m_CountryCodeDisplayValue = value;
				OnPropertyChanged("CountryCodeDisplayValue");
				OnPropertyChanged("CountryNameDisplayValue");
			}
		}

		public string CountryNameDisplayValue
		{
			// Returns an empty string when no country is set instead of failing on a null Country.
			get { return Country == null ? String.Empty : Country.CountryName; }
		}

		private Guid m_CountryId;

		public Guid CountryId
		{
			get { return m_CountryId; }
			set
			{
				m_CountryId = value;
				OnPropertyChanged("CountryId");
			}
		}

		public ICdsDeclarationTypeLookup NonInventoryLinkedDeclarationType
		{
			get { return WrappedEntity.NonInventoryLinkedDeclarationType; }
			set { WrappedEntity.NonInventoryLinkedDeclarationType = value; }
		}

		/// <summary>
		/// Held only here, not on the entity; the constructor turns it on when the entity already
		/// has a non-inventory-linked declaration type.
		/// </summary>
		private bool m_DefaultNonInventoryLinkedIfdToUseImd;

		public bool DefaultNonInventoryLinkedIfdToUseImd
		{
			get { return m_DefaultNonInventoryLinkedIfdToUseImd; }
			set
			{
				m_DefaultNonInventoryLinkedIfdToUseImd = value;
				OnPropertyChanged("DefaultNonInventoryLinkedIfdToUseImd");
			}
		}

		public List<RepresentationViewObject> AvailableRepresentations { get; set; }

		public ICdsRepresentation Representation
		{
			get { return WrappedEntity.Representation; }
			set
			{
				WrappedEntity.Representation = value;
				OnPropertyChanged("Representation");
			}
		}


		private RepresentationViewObject m_SelectedRepresentation;

		public RepresentationViewObject SelectedRepresentation
		{
			get { return m_SelectedRepresentation; }
			set
			{
				// Setting Representation copies the choice to the entity and raises its own
				// notification; a null selection clears the entity's representation.
				m_SelectedRepresentation = value;
				Representation = value == null ? null : value.WrappedEntity;
				OnPropertyChanged("SelectedRepresentation");
			}
		}

		public bool IsDeclarant
		{
			get { return WrappedEntity.IsDeclarant; }
			set
			{
				WrappedEntity.IsDeclarant = value;
				OnPropertyChanged("IsDeclarant");
			}

		}

		public string DefermentNumber
		{
			get { return WrappedEntity.DefermentNumber; }
			set
			{
				WrappedEntity.DefermentNumber = value;
				OnPropertyChanged("DefermentNumber");
			}
		}

		public bool UseDefermentOnImportDeclaration
		{
			get { return WrappedEntity.UseDefermentOnImportDeclaration; }
			set
			{
				WrappedEntity.UseDefermentOnImportDeclaration = value;
				OnPropertyChanged("UseDefermentOnImportDeclaration");
			}
		}

		public bool UseEoriOnImportDeclaration
		{
			get { return WrappedEntity.UseEoriOnImportDeclaration; }
			set
			{
				WrappedEntity.UseEoriOnImportDeclaration = value;
				OnPropertyChanged("UseEoriOnImportDeclaration");
			}
		}

		public bool UseEoriOnExportDeclaration
		{
			get { return WrappedEntity.UseEoriOnExportDeclaration; }
			set
			{
				WrappedEntity.UseEoriOnExportDeclaration = value;
				OnPropertyChanged("UseEoriOnExportDeclaration");
			}
		}

		public bool UseInsurancePercentage
		{
			get { return WrappedEntity.UseInsurancePercentage; }
			set
			{
				WrappedEntity.UseInsurancePercentage = value;
				OnPropertyChanged("UseInsurancePercentage");
			}
		}

		public decimal? InsurancePercentage
		{
			get { return WrappedEntity.InsurancePercentage; }
			set
			{
				WrappedEntity.InsurancePercentage = value;
				OnPropertyChanged("InsurancePercentage");
			}
		}

		public string GuaranteeReference
		{
			get { return WrappedEntity.GuaranteeReference; }
			set
			{
				WrappedEntity.GuaranteeReference = value;
				OnPropertyChanged("GuaranteeReference");
			}
		}

		public string GuaranteeType
		{
			get { return WrappedEntity.GuaranteeType; }
			set
			{
				WrappedEntity.GuaranteeType = value;
				OnPropertyChanged("GuaranteeType");
			}
		}

		public List<DeclarationTypeViewObject> AvailableDeclarationTypes { get; set; }

		public ICdsDeclarationTypeLookup InventoryLinkedOceanDeclarationType
		{
			get { return WrappedEntity.InventoryLinkedOceanDeclarationType; }
			set { WrappedEntity.InventoryLinkedOceanDeclarationType = value; }
		}


		private DeclarationTypeViewObject m_SelectedInventoryLinkedDeclarationType;

		public DeclarationTypeViewObject SelectedInventoryLinkedDeclarationType
		{
			get { return m_SelectedInventoryLinkedDeclarationType; }
			set
			{
				// Only the view-side choice is stored; InventoryLinkedOceanDeclarationType on the
				// entity is not written by this setter.
				m_SelectedInventoryLinkedDeclarationType = value;
				OnPropertyChanged("SelectedInventoryLinkedDeclarationType");
			}
		}

		public ICdsPackageTypeLookup PackageType
		{
			get { return WrappedEntity.PackageType; }
			set
			{
				WrappedEntity.PackageType = value;
				OnPropertyChanged("PackageType");
			}
		}

		/// <summary>
		/// Backing field for PackageTypeDisplayValue, separate from the entity's PackageType.
		/// </summary>
		private string m_PackageType;

		public string PackageTypeDisplayValue
		{
			get { return m_PackageType; }
			set
			{
				m_PackageType = value;
				OnPropertyChanged("PackageTypeDisplayValue");
			}
		}

		private Guid m_PackageTypeId;

		public Guid PackageTypeId
		{
			get { return m_PackageTypeId; }
			set
			{
				m_PackageTypeId = value;
				OnPropertyChanged("PackageTypeId");
			}
		}

		public string CguAuthorisationNumber
		{
			get { return WrappedEntity.CguAuthorisationNumber; }
			set
			{
				WrappedEntity.CguAuthorisationNumber = value;
				OnPropertyChanged("CguAuthorisationNumber");
			}
		}

		public string DpoAuthorisationNumber
		{
			get { return WrappedEntity.DpoAuthorisationNumber; }
			set
			{
				WrappedEntity.DpoAuthorisationNumber = value;
				OnPropertyChanged("DpoAuthorisationNumber");
			}
		}

		public string OtherGuaranteeReference
		{
			get { return WrappedEntity.OtherGuaranteeReference; }
			set
			{
				WrappedEntity.OtherGuaranteeReference = value;
				OnPropertyChanged("OtherGuaranteeReference");
			}
		}

		public bool NoUccGuarantee
		{
			get { return WrappedEntity.NoUccGuarantee; }
			set
			{
				WrappedEntity.NoUccGuarantee = value;
				OnPropertyChanged("NoUccGuarantee");
			}
		}

		public bool UsePostponedVat
		{
			get { return WrappedEntity.UsePostponedVat; }
			set
			{
				WrappedEntity.UsePostponedVat = value;
				OnPropertyChanged("UsePostponedVat");
			}
		}

		// IHasDirtyData implementation

		public bool IsDirty { get; set; }


		/// <summary>
		/// This class only reads IsValidated. While it is false, each Validate call re-runs the
		/// entity's validation. Once it is set true, the last stored ValidationErrors are returned,
		/// which is null if Validate never ran.
		/// </summary>
		public bool IsValidated { get; set; }

		public List<IValidationError> ValidationErrors { get; private set; }

		public bool IsValid { get; set; }


		public DeclarationDefaultViewObject(ICdsCrmDeclarationDefault wrappedEntity)
		{
			WrappedEntity = wrappedEntity;

			if (WrappedEntity.NonInventoryLinkedDeclarationType != null)
			{
				// Going through the property setter raises a notification, so an entity that
				// already has this declaration type yields a view object whose IsDirty is already
				// true.
				DefaultNonInventoryLinkedIfdToUseImd = true;
			}
		}

		public void SetupRepresentations(IList<ICdsRepresentation> representations)
		{
			AvailableRepresentations = new List<RepresentationViewObject>();
			// The choices are sorted by Code, and each call replaces the list.
			foreach (ICdsRepresentation representation in representations.OrderBy(x => x.Code))
			{
				AvailableRepresentations.Add(new RepresentationViewObject(representation));
			}

			if (WrappedEntity.Representation != null)
			{
				// Assigns the field rather than the property, so preselecting raises no
				// notification, sets no dirty flag and leaves the entity untouched; no matching id
				// leaves the selection null.
				m_SelectedRepresentation = AvailableRepresentations.FirstOrDefault(x => x.RepresentationId == WrappedEntity.Representation.Id);
			}
		}

		public void SetupDeclarationTypes(IList<ICdsDeclarationType> declarationTypes)
		{
			AvailableDeclarationTypes = new List<DeclarationTypeViewObject>();
			// The types are kept in their input order, unlike representations.
			AvailableDeclarationTypes.AddRange(declarationTypes.Select(x => new DeclarationTypeViewObject(x)));
			if (WrappedEntity.InventoryLinkedOceanDeclarationType != null)
			{
				// Same preselection as for representations: the field only, left null when no type
				// has the entity's id.
				m_SelectedInventoryLinkedDeclarationType = AvailableDeclarationTypes
					.FirstOrDefault(x => x.DeclarataionTypeId == WrappedEntity.InventoryLinkedOceanDeclarationType.Id);
			}
		}

		#region Validation

		public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
		{
			if (!IsValidated)
			{
				ValidationErrors = WrappedEntity.Validate(context).ToList();

				// IsValid becomes true only when the entity reported no errors.
				IsValid = !ValidationErrors.Any();
				if (PropertyChanged != null)
				{
					// The IsValid notification bypasses OnPropertyChanged, so validating never
					// marks the object dirty; with a uiContext it is handed to SafeInvokeAsync
					// instead of being raised directly.
					if (uiContext != null)
					{
						uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
					}
					else
					{
						PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
					}
				}
			}

			return ValidationErrors;
		}

		#endregion

		#region Property Changed

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			// IsDirty is set before handlers run, so they already see the object as dirty; nothing
			// in this class sets it back to false.
			IsDirty = true;
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
