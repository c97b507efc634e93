/*
 * Adapts one guarantee reference for an editable row. The edited text is kept in fields, and each
 * change is written through to a GuaranteeReference entity under a parent Guarantee of the
 * declaration header. The reference entity exists only while at least one of reference, other
 * reference, access code or validity-limitation text is non-empty, and ManageReferenceLifeTime
 * runs in every setter to create or remove it. Changing the guarantee type moves the reference to
 * the header's guarantee of that type, creating that guarantee if needed and removing the old one
 * once it has no references left. Validity limitations are a comma-separated list of ISO country
 * codes that are checked against stored countries and then rebuilt as child records.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{   
	/// <summary>
	/// Class NctsGuaranteeDataRowObject.
	/// </summary>

    public class NctsGuaranteeDataRowObject : INotifyPropertyChanged
	{
        #region Private Fields

        private NctsGuaranteeType m_GuaranteeType;
        private GuaranteeReference m_GuaranteeReference;
        /// <summary>
        /// These start empty rather than null because RegenerateChildValidityRecords reads the
        /// limitation text's Length and NonEcValidityLimitationCodes splits it.
        /// </summary>
        private string m_ReferenceNumber = string.Empty;
        private string m_OtherReference = string.Empty;
        private string m_AccessCode = string.Empty;
        private string m_NonEcValidityLimitation = string.Empty;
        /// <summary>
        /// Captured once at construction, so guarantees are added to and removed from this header
        /// even after ParentGuarantee changes.
        /// </summary>
        private readonly NctsDeclarationHeader m_NctsDeclarationHeader;

        #endregion Private Fields

        #region Class Properties

        protected IPersistenceController PersistenceController { get; private set; }
        protected IUnityContainer Container { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        public Guarantee ParentGuarantee { get; set; }
        public GuaranteeReference GuaranteeReference
        {
            get
            {
                // Returns the persistence layer's null entity instead of a plain null, so callers
                // can test IsBusinessObjectNull.
                if (m_GuaranteeReference.IsBusinessObjectNull())
                {
                    return PersistenceController.GetNullEntity<GuaranteeReference>();
                }
                    
                return m_GuaranteeReference; 
            }
        }

        public NctsGuaranteeType GuaranteeType
        {
            get
            {
                return m_GuaranteeType;
            }
            set
            {
                m_GuaranteeType = value;
                ManageReferenceLifeTime();

                // The row moves to another guarantee only when the type differs from the parent's;
                // setting the same type again only raises the notification.
                if (ParentGuarantee.NctsGuaranteeType != m_GuaranteeType)
                {
                    UpdateParentGuarantee();
                }

                RaisePropertyChanged(this.GetMemberName(x => x.GuaranteeType));
            }
        }
        
        public string Reference
        {
            get
            {
                return m_ReferenceNumber;
            }
            set
            {
                m_ReferenceNumber = value;
                ManageReferenceLifeTime();

                // After ManageReferenceLifeTime the entity exists whenever any text is non-empty,
                // so the write-through is skipped only when every field is empty.
                if (!m_GuaranteeReference.IsBusinessObjectNull())
                {
                    m_GuaranteeReference.ReferenceNumber = m_ReferenceNumber;
                }

                RaisePropertyChanged(this.GetMemberName(x => x.Reference));
            }
        }

        public string OtherReference
        {
            get
            {
                return m_OtherReference; 
            }
            set
            {
                m_OtherReference = value;
                ManageReferenceLifeTime();

                if (!m_GuaranteeReference.IsBusinessObjectNull())
                {
                    m_GuaranteeReference.OtherReference = m_OtherReference;
                }

                RaisePropertyChanged(this.GetMemberName(x => x.OtherReference));
            }
        }

        public string AccessCode
        {
            get
            {
                return m_AccessCode;
            }
            set
            {
                m_AccessCode = value;
                ManageReferenceLifeTime();

                if (!m_GuaranteeReference.IsBusinessObjectNull())
                {
                    m_GuaranteeReference.AccessCode = m_AccessCode;
                }
                
                RaisePropertyChanged(this.GetMemberName(x => x.AccessCode));
            }
        }

        /// <summary>
        /// Null means not stated; true and false are shown as "Yes" and "No" through NotValidForEc.
        /// </summary>
        public bool? IsNotValidForEc { get; private set; }

        public string NotValidForEc
        {
            get
            {
                return FormatNotValidForEcValue();
            }
            set
            {
                // Only the first letter is checked, ignoring case: "y" or "yes" gives true, "No"
                // gives false, and "" or "maybe" gives null.
                ParseNotValidForEcValue(value);
                ManageReferenceLifeTime();

                if (!m_GuaranteeReference.IsBusinessObjectNull())
                {
                    m_GuaranteeReference.IsNotValidForEc = IsNotValidForEc;
                }

                RaisePropertyChanged(this.GetMemberName(x => x.NotValidForEc));
            }
        }

        public string NonEcValidityLimitation
        {
            get
            {
                return m_NonEcValidityLimitation;
            }
            set
            {
                string oldValidityLimitation = m_NonEcValidityLimitation;

                // On invalid codes the old text is kept and the child records are left unchanged;
                // the validator has already shown its alert, and the notification below is still
                // raised.
                if (!ValidateNonEcValidityLimitationData(value))
                {
                    m_NonEcValidityLimitation = oldValidityLimitation;
                }
                else
                {
                    m_NonEcValidityLimitation = value;
                    // Country records are rebuilt only once the new text has been accepted.
                    RegenerateChildValidityRecords();
                }

                ManageReferenceLifeTime();
                RaisePropertyChanged(this.GetMemberName(x => x.NonEcValidityLimitation));
            }
        }

        protected string[] NonEcValidityLimitationCodes
        {
            get
            {
                // Example: "DE,,FR" yields "DE" and "FR"; spaces are not trimmed, so "DE, FR"
                // yields "DE" and " FR".
                return m_NonEcValidityLimitation.Split(new[]{','}, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        #endregion ClassProperties

        #region Constructors

        /// <summary>
        /// Builds a row with no reference entity yet; one is created when the first data is
        /// entered.
        /// </summary>
        public NctsGuaranteeDataRowObject(IUnityContainer unityContainer, IPersistenceController persistenceController, Guarantee parentGuarantee)
        {
            Container = unityContainer;
            PersistenceController = persistenceController;
            ParentGuarantee = parentGuarantee;
            // Used to alert the user about invalid validity-limitation codes.
            MessageBoxService = Container.Resolve<IMessageBoxService>();

            m_NctsDeclarationHeader = parentGuarantee.NctsDeclarationHeader;

            SetupViewObject(parentGuarantee.NctsGuaranteeType, null);
        }

        /// <summary>
        /// Builds a row from an existing reference, copying its values and country codes into the
        /// edit fields.
        /// </summary>
        public NctsGuaranteeDataRowObject(IUnityContainer unityContainer, IPersistenceController persistenceController, GuaranteeReference guaranteeReference)
        {
            Container = unityContainer;
            PersistenceController = persistenceController;
            ParentGuarantee = guaranteeReference.Guarantee;
            MessageBoxService = Container.Resolve<IMessageBoxService>();

            m_NctsDeclarationHeader = ParentGuarantee.NctsDeclarationHeader;

            SetupViewObject(guaranteeReference.Guarantee.NctsGuaranteeType, guaranteeReference);
        }

        #endregion Constructors

        #region Public API

        public void ClearViewObject()
        {
            // Also removes the parent guarantee from the header if that leaves it with no
            // references; every field is then set to null, detaching the row from the entity
            // graph.
            DeleteGuaranteeReference(ParentGuarantee, m_GuaranteeReference);

            m_GuaranteeReference = null;
            ParentGuarantee = null;
            m_GuaranteeType = null;
            m_ReferenceNumber = null;
            m_OtherReference = null;
            m_AccessCode = null;
            m_NonEcValidityLimitation = null;
        }

        public void SetParentGuarantee(Guarantee newGuarantee)
        {
            Guarantee oldGuarantee = ParentGuarantee;
            ParentGuarantee = newGuarantee;

            bool? oldNotValidForEc = this.IsNotValidForEc;

            // Removes the reference from the old guarantee, and the old guarantee from the header
            // when it becomes empty.
            DeleteGuaranteeReference(oldGuarantee, m_GuaranteeReference);

            // A row that holds no reference entity gets nothing under the new guarantee.
            if (GuaranteeReference.IsBusinessObjectNull())
            {
                return;
            }

            // The reference is re-created under the new guarantee from the row's values rather
            // than moved, and its country records are then rebuilt from the limitation text.
            m_GuaranteeReference = ParentGuarantee.AddGuaranteeReference(this.Reference, this.OtherReference, this.AccessCode, false);
            m_GuaranteeReference.IsNotValidForEc = oldNotValidForEc;
            RegenerateChildValidityRecords();
        }

        #endregion Public API

        #region Private Methods

        /// <summary>
        /// Replaces all validity-limitation children of the reference with one per code in the
        /// limitation text; the reference is created first if there are codes but no entity.
        /// </summary>
        private void RegenerateChildValidityRecords()
        {
            int currentDataSize = m_NonEcValidityLimitation.Length;

            // No codes and no entity means there is nothing to clear or write.
            if (currentDataSize == 0 && m_GuaranteeReference.IsBusinessObjectNull())
                return;

            if (currentDataSize > 0 && m_GuaranteeReference.IsBusinessObjectNull())
            {
                m_GuaranteeReference = ParentGuarantee.AddGuaranteeReference();
                m_GuaranteeReference.IsNotValidForEc = IsNotValidForEc;
            }

            // ToArray copies the collection so that removing items does not change the sequence
            // being enumerated.
            foreach(GuaranteeValidityLimitation gvl in m_GuaranteeReference.GuaranteeValidityLimitations.ToArray())
            {
                m_GuaranteeReference.RemoveGuaranteeValidityLimitation(gvl);
            }

            foreach (string countryCode in NonEcValidityLimitationCodes)
            {
                GuaranteeValidityLimitation newGvl = (GuaranteeValidityLimitation)m_GuaranteeReference.AddNewLimitation();
                // Takes the first match; the NonEcValidityLimitation setter accepts text only when
                // each code matches exactly one country.
                newGvl.Country = PersistenceController.FetchEntities<Country>(CountryQueries.GetCountryByIsoCode(countryCode))[0];
            }
        }
        
        /// <summary>
        /// Moves the row to the header's guarantee whose type matches the newly chosen type.
        /// </summary>
        private void UpdateParentGuarantee()
        {
            // A parent without a type takes the new one directly, so the search below can find the
            // current parent itself.
            if (ParentGuarantee.NctsGuaranteeType.IsBusinessObjectNull())
            {
                ParentGuarantee.NctsGuaranteeType = m_GuaranteeType;
            }

            // DefaultIfEmpty().FirstOrDefault() yields null when no guarantee has this type; that
            // case is handled below through IsBusinessObjectNull.
            Guarantee targetGuarantee = m_NctsDeclarationHeader.Guarantees.Where(x => BusinessObjectFunctions.AreRecordsTheSame(x.NctsGuaranteeType, m_GuaranteeType)).DefaultIfEmpty().FirstOrDefault();

            if (ParentGuarantee == targetGuarantee)
            {
                return;
            }

            if (targetGuarantee.IsBusinessObjectNull())
            {
                // No guarantee of this type exists on the header yet, so one is created and given
                // the type.
                targetGuarantee = m_NctsDeclarationHeader.AddGuarantee();
                targetGuarantee.NctsGuaranteeType = m_GuaranteeType;
            }

            SetParentGuarantee(targetGuarantee);
        }

        private void DeleteGuaranteeReference(Guarantee parentToMaintain, GuaranteeReference referenceToDelete)
        {
            if (!referenceToDelete.IsBusinessObjectNull())
            {
                // Runs only when there is a real reference, but the emptiness check below runs in
                // either case.
                parentToMaintain.RemoveGuaranteeReference(referenceToDelete);
            }

            if (parentToMaintain.GuaranteeReferences.Count == 0)
            {
                // Keeps the header from holding a guarantee with no references.
                m_NctsDeclarationHeader.RemoveGuarantee(parentToMaintain);
            }
        }

        /// <summary>
        /// Manages the life time of the underlying guarantee reference.
        /// 
        /// Entity objects are only created when they have some data to
        /// persist. If they are empty then remove them from the graph as
        /// to not be persisted as a new entity
        /// </summary>
        private void ManageReferenceLifeTime()
        {
            bool hasData=!(string.IsNullOrEmpty(m_ReferenceNumber) &&
                                               string.IsNullOrEmpty(m_OtherReference) &&
                                               string.IsNullOrEmpty(m_AccessCode) &&
                                               string.IsNullOrEmpty(m_NonEcValidityLimitation)
                                              );

            // Example: typing "ABC" into Reference on an empty row creates the entity with "ABC";
            // clearing it back to "" removes the entity and sets the field to null.
            if (m_GuaranteeReference.IsBusinessObjectNull() & hasData)
            {
                m_GuaranteeReference = ParentGuarantee.AddGuaranteeReference(m_ReferenceNumber, m_OtherReference, m_AccessCode, false);
                // The row's flag is copied separately because AddGuaranteeReference takes only the
                // text values.
                m_GuaranteeReference.IsNotValidForEc = IsNotValidForEc;
            }
            else if (!m_GuaranteeReference.IsBusinessObjectNull() && !hasData)
            {
                ParentGuarantee.RemoveGuaranteeReference(m_GuaranteeReference);
                m_GuaranteeReference = null;
            }
        }

        private void SetupViewObject(NctsGuaranteeType guaranteeType, GuaranteeReference guaranteeReference)
        {
            // Substitutes the null entity so GuaranteeType is never a plain null.
            m_GuaranteeType = !guaranteeType.IsBusinessObjectNull() ? guaranteeType : (NctsGuaranteeType)PersistenceController.GetNullEntity<NctsGuaranteeType>();

            if (!guaranteeReference.IsBusinessObjectNull())
            {   
                m_GuaranteeReference = guaranteeReference;
                m_ReferenceNumber = guaranteeReference.ReferenceNumber;
                m_AccessCode = guaranteeReference.AccessCode;
                m_OtherReference = guaranteeReference.OtherReference;

                IsNotValidForEc = guaranteeReference.IsNotValidForEc;

                StringBuilder sb = new StringBuilder();
                foreach (GuaranteeValidityLimitation gvl in guaranteeReference.GuaranteeValidityLimitations)
                {
                    // Example: limitations for countries with codes DE and FR give "DE,FR";
                    // records without a country are skipped.
                    if(!gvl.Country.IsBusinessObjectNull())
                    {
                        if (sb.Length > 0) 
                            sb.Append(",");

                        sb.Append(((Country)gvl.Country).IsoCode);
                    }
                }

                m_NonEcValidityLimitation = sb.ToString();
            }
            else
            {
                // A row without an existing reference starts with the null entity, and
                // ManageReferenceLifeTime creates a real one when data arrives.
                m_GuaranteeReference = PersistenceController.GetNullEntity<GuaranteeReference>();
            }
        }

        private void ParseNotValidForEcValue(string value)
        {
            if (string.IsNullOrEmpty(value) || !(value.StartsWith("Y", true, CultureInfo.InvariantCulture) || value.StartsWith("N", true, CultureInfo.InvariantCulture)))
            {
                IsNotValidForEc = null;
                return;
            }

            IsNotValidForEc = value.StartsWith("Y", true, CultureInfo.InvariantCulture);
        }

        private string FormatNotValidForEcValue()
        {
            if (!IsNotValidForEc.HasValue)
            {
                return string.Empty;
            }

            // Mirrors ParseNotValidForEcValue, so a parsed value is shown back as "Yes", "No" or
            // empty.
            return IsNotValidForEc.Value ? "Yes" : "No";
        }

        private void RaisePropertyChanged(string memberName)
        {
            if(PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(memberName));
            }
        }

        /// <summary>
        /// Validates the Non ec validity limitation field to ensure that ISO country codes entered are
        /// correct.
        /// </summary>
        /// <param name="proposedValidityLimitation">User entered value to be checked.</param>
        /// <returns>True if validation succeeds; else false.</returns>
        private bool ValidateNonEcValidityLimitationData(string proposedValidityLimitation)
        {
            StringBuilder sb = new StringBuilder();
            // Each code must match exactly one country; zero or several matches count as invalid.
            string[] countryCodes = proposedValidityLimitation.Split(new[]{','}, StringSplitOptions.RemoveEmptyEntries);

            foreach(string countryCode in countryCodes)
            {
                var countries = PersistenceController.FetchEntities<Country>(CountryQueries.GetCountryByIsoCode(countryCode));
                var country = countries.Count == 1 ? countries[0] : PersistenceController.GetNullEntity<Country>();

                if (country.IsBusinessObjectNull())
                {
                    // All invalid codes are collected so that a single alert lists them together,
                    // followed by the instruction text.
                    sb.AppendFormat(Resources.InvalidCountryCodeErrorMessage, countryCode);
                    sb.AppendLine();
                }
            }

            if(sb.Length > 0)
            {
                sb.Append(Resources.InvalidCountryCodeInstructionText);
                MessageBoxService.Alert(Resources.ValidityLimitationNonEcErrorCaption, Resources.ValidityLimitationNonEcErrorMessage, sb.ToString());
            }

            // Empty input yields no codes and passes, which then clears every limitation record.
            return sb.Length == 0;
        }
        
        #endregion Private Methods
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
