/*
 * Gives an editor a bindable, change-tracked wrapper around one external job reference type. The
 * constructor clones the entity into a working copy. Every property reads and writes that copy,
 * and each write raises PropertyChanged, marks the wrapper dirty and clears the cached validation
 * result. Validate runs the entity's own rules against the working copy and caches the outcome
 * until the next edit. Commit copies the edited fields back onto the original entity and clears
 * IsDirty; until Commit runs, the original is left unchanged.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;

namespace CYRETIX.Sequoia.Client.Job.ExternalJobReferenceType
{
    public class ExternalReferenceTypeViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
    {
        /// <summary>
        /// The caller's entity; it changes only through Commit.
        /// </summary>
        private readonly IExternalJobReferenceType m_ExternalJobReferenceType;
        /// <summary>
        /// The clone that every property edits; WrappedEntity exposes it, so validation sees
        /// uncommitted edits.
        /// </summary>
        private readonly IExternalJobReferenceType m_ExternalJobReferenceTypeWorkingCopy;
        /// <summary>
        /// True only during construction, so the initial property notifications do not mark the
        /// wrapper dirty.
        /// </summary>
        private bool m_suppressDirty;

        #region ISequoiaEntityWrapper
        
        public ISequoiaEntity WrappedEntity { get { return m_ExternalJobReferenceTypeWorkingCopy; } }
        /// <summary>
        /// These state flags are plain auto-properties. Assigning them raises no PropertyChanged,
        /// and Validate notifies about IsValid explicitly.
        /// </summary>
        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public bool IsDirty { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Every setter notifies and marks the wrapper dirty even when the new value equals the old
        /// one.
        /// </summary>
        public string Code
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.Code; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.Code = value;
                OnPropertyChanged("Code");
            }
        }

        public string Description
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.Description; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.Description = value;
                OnPropertyChanged("Description");
            }
        }

        public bool IsUserDefined
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.IsUserDefined; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.IsUserDefined = value;
                OnPropertyChanged("IsUserDefined");
            }
        }

        public bool MapExternalReferenceOnInventoryLink
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MapExternalReferenceOnInventoryLink; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MapExternalReferenceOnInventoryLink = value;
                OnPropertyChanged("MapExternalReferenceOnInventoryLink");
            }
        }

        public bool MandatoryForAirImportJobs
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MandatoryForAirImportJobs; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForAirImportJobs = value;
                OnPropertyChanged("MandatoryForAirImportJobs");
            }
        }
        
        public bool MandatoryForOceanImportJobs
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MandatoryForOceanImportJobs; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForOceanImportJobs = value;
                OnPropertyChanged("MandatoryForOceanImportJobs");
            }
        }

        public bool MandatoryForRoadImportJobs
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MandatoryForRoadImportJobs; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForRoadImportJobs = value;
                OnPropertyChanged("MandatoryForRoadImportJobs");
            }
        }
        
        public bool MandatoryForAirExportJobs
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MandatoryForAirExportJobs; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForAirExportJobs = value;
                OnPropertyChanged("MandatoryForAirExportJobs");
            }
        }

        public bool MandatoryForOceanExportJobs
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MandatoryForOceanExportJobs; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForOceanExportJobs = value;
                OnPropertyChanged("MandatoryForOceanExportJobs");
            }
        }

        public bool MandatoryForRoadExportJobs
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MandatoryForRoadExportJobs; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForRoadExportJobs = value;
                OnPropertyChanged("MandatoryForRoadExportJobs");
            }
        }

        public bool MandatoryForTransitMovements
        {
            get { return m_ExternalJobReferenceTypeWorkingCopy.MandatoryForTransitMovements; }
            set
            {
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForTransitMovements = value;
                OnPropertyChanged("MandatoryForTransitMovements");
            }
        }

        #endregion

        /// <summary>
        /// Clones first, then raises notifications with dirtiness suppressed, and finally forces
        /// IsDirty to false.
        /// </summary>
        public ExternalReferenceTypeViewObject(IExternalJobReferenceType externalJobReferenceType,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_suppressDirty = true;
            m_ExternalJobReferenceType = externalJobReferenceType;
            m_ExternalJobReferenceTypeWorkingCopy = Clone(externalJobReferenceType, domainEntitiesProvider);
            // No handler can be attached yet, so the main effect here is that OnPropertyChanged
            // resets IsValidated to false and IsValid to null.
            UpdateAllProperties();
            m_suppressDirty = false;
            IsDirty = false;
        }

        /// <summary>
        /// Returns the cached error list when nothing has changed since the last run; otherwise it
        /// validates the working copy, stores the errors and sets IsValid.
        /// </summary>
        public IList<IValidationError> Validate(ValidationContext context,
            System.ComponentModel.ISynchronizeInvoke uiContext)
        {
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                // Zero errors gives IsValid true, and one or more errors gives false.
                IsValid = !ValidationErrors.Any();
                IsValidated = true;
                if (PropertyChanged != null)
                {
                    // When a UI context is given, the IsValid notification is posted through it
                    // asynchronously; otherwise the notification is raised on the calling thread.
                    if (uiContext != null)
                    {
                        uiContext.SafeInvokeAsync(x =>
                            PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    }
                    else
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
                    }
                }
            }
            // On a cached call this returns the same list as the previous run.
            return ValidationErrors;
        }

        /// <summary>
        /// Notifies for every public property found by reflection, including WrappedEntity, IsDirty
        /// and the validation flags.
        /// </summary>
        private void UpdateAllProperties()
        {
            foreach (var memberInfo in GetType().GetProperties())
            {
                OnPropertyChanged(memberInfo.Name);
            }
        }

        /// <summary>
        /// Any property change invalidates validation: IsValidated becomes false and IsValid
        /// becomes null, so the next Validate runs the rules again.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            if (!m_suppressDirty)
            {
                IsDirty = true;
            }
            IsValidated = false;
            IsValid = null;
        }

        /// <summary>
        /// Builds a new entity through the provider and copies the Id and every field, so the
        /// working copy refers to the same record as the original.
        /// </summary>
        private IExternalJobReferenceType Clone(IExternalJobReferenceType externalJobReferenceType,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var clone = domainEntitiesProvider.CreateSequoiaEntity<IExternalJobReferenceType>();
            // The Id is copied here but is never written back in Commit, because the wrapper
            // cannot change it.
            clone.Id = externalJobReferenceType.Id;
            clone.Code = externalJobReferenceType.Code;
            clone.Description = externalJobReferenceType.Description;
            clone.IsUserDefined = externalJobReferenceType.IsUserDefined;
            clone.MandatoryForAirExportJobs = externalJobReferenceType.MandatoryForAirExportJobs;
            clone.MandatoryForAirImportJobs = externalJobReferenceType.MandatoryForAirImportJobs;
            clone.MandatoryForOceanExportJobs = externalJobReferenceType.MandatoryForOceanExportJobs;
            clone.MandatoryForOceanImportJobs = externalJobReferenceType.MandatoryForOceanImportJobs;
            clone.MandatoryForRoadExportJobs = externalJobReferenceType.MandatoryForRoadExportJobs;
            clone.MandatoryForRoadImportJobs = externalJobReferenceType.MandatoryForRoadImportJobs;
            clone.MandatoryForTransitMovements = externalJobReferenceType.MandatoryForTransitMovements;
            clone.MapExternalReferenceOnInventoryLink = externalJobReferenceType.MapExternalReferenceOnInventoryLink;
            return clone;
        }

        #region Commit
        /// <summary>
        /// Writes every editable field back onto the original and clears IsDirty. It raises no
        /// notification and leaves the validation state as it was.
        /// </summary>
        public void Commit()
        {
            m_ExternalJobReferenceType.Code = m_ExternalJobReferenceTypeWorkingCopy.Code;
            m_ExternalJobReferenceType.Description = m_ExternalJobReferenceTypeWorkingCopy.Description;
            m_ExternalJobReferenceType.IsUserDefined = m_ExternalJobReferenceTypeWorkingCopy.IsUserDefined;
            m_ExternalJobReferenceType.MandatoryForAirExportJobs =
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForAirExportJobs;
            m_ExternalJobReferenceType.MandatoryForAirImportJobs =
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForAirImportJobs;
            m_ExternalJobReferenceType.MandatoryForOceanExportJobs =
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForOceanExportJobs;
            m_ExternalJobReferenceType.MandatoryForOceanImportJobs =
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForOceanImportJobs;
            m_ExternalJobReferenceType.MandatoryForRoadExportJobs =
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForRoadExportJobs;
            m_ExternalJobReferenceType.MandatoryForRoadImportJobs =
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForRoadImportJobs;
            m_ExternalJobReferenceType.MandatoryForTransitMovements =
                m_ExternalJobReferenceTypeWorkingCopy.MandatoryForTransitMovements;
            m_ExternalJobReferenceType.MapExternalReferenceOnInventoryLink =
                m_ExternalJobReferenceTypeWorkingCopy.MapExternalReferenceOnInventoryLink;
            IsDirty = false;
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
