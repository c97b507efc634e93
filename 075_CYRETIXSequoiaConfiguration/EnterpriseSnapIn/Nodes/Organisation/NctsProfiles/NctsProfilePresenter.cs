using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Configuration.Properties;
using CYRETIX.Sequoia.SecurityObjectModel;
using CYRETIX.Sequoia.SecurityObjectModel.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Configuration.EnterpriseSnapIn.Nodes.Organisation.NctsProfiles
{
	[Serializable]
	class NctsProfilePresenter : INctsProfilePresenter
	{
		private BindingSource m_ProfileBindingSource;
		private IList<NctsProfileGuaranteeViewObject> m_GridViewObjects;
		private readonly NctsProfileUserControl m_View;
		private readonly IList<NctsProfileGuarantee> m_DeletedGuarantees = new List<NctsProfileGuarantee>();
		
		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="view">Interface to the view being managed by this presenter.</param>
		/// <param name="profileToManage">Nctd pofile to manage.</param>
		public NctsProfilePresenter(NctsProfileUserControl view, NctsProfile profileToManage)
		{
			m_View = view;
			m_View.Presenter = this;
			NctsProfile = profileToManage;

			SetupView();
		}

		/// <summary>
		/// Gets the NCTS Profile being managed by this presenter.
		/// </summary>
		public NctsProfile NctsProfile { get; private set; }

		/// <summary>
		/// Sets up the presenter.
		/// </summary>
		private void SetupView()
		{
			// Create the binding collection for the profile.
			m_ProfileBindingSource = new BindingSource { DataSource = new List<NctsProfile> { NctsProfile } };
			// Get the available profile guarantees
			m_GridViewObjects = NctsProfileGuaranteeViewObject.GetGuaranteeViewObjects(NctsProfile);

			// Set the Guarantee Types List and set the current item.
			SetAllGuaranteeTypes();
			// Hand to the view and bind to the controls
			m_View.SetBindings(m_ProfileBindingSource, NctsProfile.PersistenceManager);
			//Select the resulting Guarantee Type
			if(!NctsProfile.NctsGuaranteeType.IsNullEntity)
			{
				m_View.SetGuaranteeType(NctsProfile.NctsGuaranteeType);
			}
			// Set the default procedure
			m_View.SetDefaultProcedure(NctsProfile.ProcedureType);

			m_View.GuaranteeGridBindingSource.DataSource = m_GridViewObjects;
		}

		/// <summary>
		/// Gets all available Guarantee Types.
		/// </summary>
		private void SetAllGuaranteeTypes()
		{
			var viewList = new List<GuaranteeTypeViewObject> { new GuaranteeTypeViewObject(NctsProfile.PersistenceManager.GetNullEntity<NctsGuaranteeType>()) }; 
			IList<NctsGuaranteeType> typeList = DatabaseCommands.GetNctsGuaranteeTypeEntityList(NctsProfile.PersistenceManager);
			foreach (var type in typeList.OrderBy(x => x.NctsGuaranteeTypeCode))
			{
				viewList.Add(new GuaranteeTypeViewObject(type));
			}

			m_View.SetGuaranteeTypes(viewList);
		}

		/// <summary>
		/// Saves the changes to the profile and all attached guarantees to the databse.
		/// </summary>
		/// <returns><c>true</c> if the save was successfully; otherwise <c>false</c>.</returns>
		public bool SaveChanges()
		{
			if (!m_View.Validate())
			{
				return false;
			}

			UpdateGuarantees();
			UpdateBooleanValues();

			if (!BeforeSaveData())
			{
				return false;
			}

			try
			{
				var saveList = new EntityList<Entity> { ShouldRemoveDeletedEntities = false };
				saveList.Add(NctsProfile);

				foreach (var guarantee in m_GridViewObjects)
				{
					saveList.Add(guarantee.ManagedGuarantee);
				}

				foreach (var toDelete in m_DeletedGuarantees)
				{
					saveList.Add(toDelete);
				}

				return SaveEntities(saveList, NctsProfile.PersistenceManager);
			}
			catch(PersistenceManagerSaveException)
			{
				var message = string.Format(ConfigurationResources.UnableToCreateCheckForDuplicateX, "Profile Description", Environment.NewLine);
				MessageBox.Show(message, ConfigurationResources.SaveFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Updates all boolean values.
		/// </summary>
		private void UpdateBooleanValues()
		{
			NctsProfile.AuthorisedConsignee = m_View.AuthorisedConsignee;
			NctsProfile.AuthorisedConsignor = m_View.AuthorisedConsignor;
			NctsProfile.TransitArrivalsOnly = m_View.TransitArrivalsOnly;
		}

		/// <summary>
		/// Updates the guarantees for the profile.
		/// </summary>
		private void UpdateGuarantees()
		{
			foreach (var viewObject in m_GridViewObjects)
			{
				if (viewObject.ManagedGuarantee == null)
				{
					viewObject.ManagedGuarantee = NctsProfile.AddGuarantee();	
				}

				viewObject.UpdateManagedGuarantee();
			}
		}

		private bool BeforeSaveData()
		{
			IFailedValidationDetail[] errorList = NctsProfile.ValidateThis().ToArray();

			// if there are no errors then return true to continue the save
			if (errorList.Length == 0)
			{
				return true;
			}

			StringBuilder errorMessage = new StringBuilder();

			foreach (var error in errorList)
			{
				errorMessage.AppendLine(string.Format("- {0}", error.ErrorMessage));
			}

			MessageBox.Show(errorMessage.ToString(), Resources.NctsProfileInvalidCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

			return false;
		}
		
		
		/// <summary>
		/// Saved the entities to the database.
		/// </summary>
		/// <param name="entitiesToSave">Entity List to save.</param>
		/// <param name="manager">Persistence Manager to use for save.</param>
		/// <returns><c>true</c> if the save was successful, otherwise <c>false</c>.</returns>
		private static bool SaveEntities(System.Collections.IEnumerable entitiesToSave, PersistenceManager manager)
		{
			var saveOptions = new SaveOptions
			{
				IsTransactional = true,
			};
			return manager.SaveChanges(entitiesToSave, saveOptions).Ok;
		}

		public bool AddGuarantee(string type, string referenceNumber, string accessCode, string validityLimitationEc, string validityLimitationNonEc)
		{
			if (m_GridViewObjects.Count == 9)
			{
				// Limit of 9 guarantees exceeded.
				MessageBox.Show(Resources.NctsProfileMaximumGuaranteeExceededErrorMessage, Resources.NctsProfileUnableToAddGuaranteeCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			if(!ValidateGuarantee(type, referenceNumber, accessCode))
			{
				return false;
			}

			var newGuarantee = new NctsProfileGuaranteeViewObject(type, referenceNumber, accessCode)
			                   	{
			                   		EcValidatity = validityLimitationEc,
			                   		NonEcValidityLimitation = validityLimitationNonEc
			                   	};

			m_GridViewObjects.Add(newGuarantee);
			m_View.GuaranteeGridBindingSource.ResetBindings(false);
			return true;
		}

		private bool ValidateGuarantee(string type, string referenceNumber, string accessCode)
		{
			var warningMessage = new StringBuilder();

			// Check if there is a guarantee type otherwise display message.
			if (string.IsNullOrEmpty(type))
			{
				warningMessage.AppendLine(Resources.NctsProfileMandatoryGuaranteeTypeErrorMessage);
			}

			// Check for Reference Number otherwise generate message.
			if (string.IsNullOrEmpty(referenceNumber))
			{
				warningMessage.AppendLine(Resources.NctsProfileMandatoryGuaranteeReferenceNumberErrorMessage);
			}

			// Check for Access Code otherwise generate message.
			if (string.IsNullOrEmpty(accessCode))
			{
				warningMessage.AppendLine(Resources.NctsProfileMandatoryGuaranteeAccessCodeErrorMessage);
			}

			if (warningMessage.Length == 0)
			{
				return true;
			}

			MessageBox.Show(warningMessage.ToString(), Resources.NctsProfileGuaranteeInvalidCaption, MessageBoxButtons.OK,
			                MessageBoxIcon.Error);

			return false;

		}

		public void DeleteGuarantee(object guaranteeObject)
		{
			var viewObject = guaranteeObject as NctsProfileGuaranteeViewObject;
			if(viewObject == null)
			{
				return;
			}

			if(MessageBox.Show(Resources.NctsProfileGuaranteeDeletionPrompt, Resources.NctsProfileDeleteGuaranteeCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}

			if(viewObject.ManagedGuarantee != null)
			{
				NctsProfile.RemoveGuarantee(viewObject.ManagedGuarantee);
				m_DeletedGuarantees.Add(viewObject.ManagedGuarantee);
			}

			m_GridViewObjects.Remove(viewObject);
			m_View.GuaranteeGridBindingSource.ResetBindings(false);
		}
	}
}
