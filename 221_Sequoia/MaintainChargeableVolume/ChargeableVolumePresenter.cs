/*
 * Runs a dialog for editing a chargeable volume (volume code, volume conversion and a grid of
 * dimension rows) and keeps the totals up to date as the user edits. SetChargeableVolume keeps the
 * caller's entity and makes a property-copied working clone. A background worker then loads volume
 * codes and conversions, builds the view object and grid, and subscribes to its PropertyChanged.
 * Every edit, selection and row change ends in UpdateComputedFields, which recomputes gross,
 * chargeable and volume totals. Save writes the clone through the job service client, while cancel
 * or closing unsaved makes GetDialogOutput hand back the untouched original.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Regions;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Client.Job.MaintainChargeableVolume
{
    public class ChargeableVolumePresenter : IChargeableVolumePresenter
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Created lazily through the JobServiceClient property, so construction does no service
        /// work.
        /// </summary>
        private IJobServiceClient m_JobServiceClient;
        private readonly IChargeableVolumeView m_View;
        private ChargeableVolumeViewObject m_ViewObject;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// The caller's instance, returned unchanged when the dialog ends without a save.
        /// </summary>
        private IChargeableVolume m_OriginalChargeableVolume;
        /// <summary>
        /// Working clone that the dialog edits and saves.
        /// </summary>
        private IChargeableVolume m_ChargeableVolume;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IToolbarGridPresenter<ChargeableDimensionsViewObject> m_ListPresenter;
        private BindingSource m_GridBindingSource;
        /// <summary>
        /// Set on cancel, or on close without save, and read by GetDialogOutput to choose which
        /// entity to return.
        /// </summary>
        private bool m_IsCancelled;
        private bool m_DataSaved;

        private IJobServiceClient JobServiceClient
        {
            // First use happens inside the background worker in SetViewObject, so the client is
            // created on that worker thread.
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        public object View
        {
            get { return m_View; }
        }
        public IRegionManager RegionManager { get; set; }
        /// <summary>
        /// Assigned by the host. SaveCommandHandler and DialogCancelledCommandHandler call Execute
        /// on AcceptCommand and CancelCommand, so both must be set before those handlers run.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand DialogCancelledCommand { get; set; }

        public ICommand VolumeConversionSelectedCommand { get; set; }
        public ICommand AddDimensionCommand { get; set; }
        public ICommand DeleteDimensionCommand { get; set; }
        public ICommand VolumeCodeSelectedCommand { get; set; }

        public ChargeableVolumePresenter(IServiceClientFactory serviceClientFactory, IChargeableVolumeView view, IToolbarGridPresenter<ChargeableDimensionsViewObject> listPresenter, IDelegateCommandFactory delegateCommandFactory, IValidationDialogService validationDialogService, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_View = view;
            m_ListPresenter = listPresenter;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;

            CreateCommands(delegateCommandFactory);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DialogCancelledCommand = delegateCommandFactory.CreateDelegateCommand<object>(DialogCancelledCommandHandler);

            VolumeConversionSelectedCommand = delegateCommandFactory.CreateDelegateCommand<VolumeConversionViewObject>(VolumeConversionSelectedCommandHandler);
            VolumeCodeSelectedCommand = delegateCommandFactory.CreateDelegateCommand<VolumeCodeViewObject>(VolumeCodeSelectedCommandHandler);
            AddDimensionCommand = delegateCommandFactory.CreateDelegateCommand<object>(AddDimensionCommandHandler);
            DeleteDimensionCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteDimensionCommandHandler);
        }

        /// <summary>
        /// The view is not bound when this returns; binding happens later, when the background load
        /// completes.
        /// </summary>
        public void SetChargeableVolume(IChargeableVolume chargeableVolume)
        {
            m_OriginalChargeableVolume = chargeableVolume;
            m_ChargeableVolume = GetClonedChargeableVolume(chargeableVolume);
            SetViewObject();
        }

        public void HostClosing()
        {
            // Closing without a successful save counts as a cancel, so the original entity is
            // returned.
            m_IsCancelled = !m_DataSaved;
        }

        private void AddDimensionCommandHandler(Object obj)
        {
            // Adds an empty row with zero pieces for the user to fill in.
            AddNewDimensions(0);
        }

        private void DeleteDimensionCommandHandler(Object obj)
        {
            var selectedDimensions = m_ListPresenter.SelectedRows;

            // Only the first selected row is removed, even if several rows are selected.
            if (!selectedDimensions.Any()) return;

            var selectedDimension = selectedDimensions.First();

            if (m_MessageBoxService.PromptDelete("Dimensions") != PromptDeleteResult.Delete) return;

            m_ViewObject.RemoveDimension(selectedDimension);
            // The grid's binding source wraps the Dimensions list, so it is reset to re-read the
            // list after the change.
            m_GridBindingSource.ResetBindings(false);
            UpdateComputedFields(m_ViewObject.NoDimensionsAvailable);
        }

        private void VolumeConversionSelectedCommandHandler(VolumeConversionViewObject volumeConversionViewObject)
        {
            m_ViewObject.SelectedVolumeConversion = volumeConversionViewObject;
            // Both the selection and the wrapped entity are updated, because the totals divide by
            // SelectedVolumeConversion.Amount.
            m_ViewObject.WrappedEntity.VolumeConversion = volumeConversionViewObject.WrappedEntity;
            UpdateComputedFields(m_ViewObject.NoDimensionsAvailable);
        }

        private void VolumeCodeSelectedCommandHandler(VolumeCodeViewObject volumeCodeViewObject)
        {
            m_ViewObject.SelectedVolumeCode = volumeCodeViewObject;
            m_ViewObject.WrappedEntity.VolumeCode = volumeCodeViewObject.WrappedEntity;
            UpdateComputedFields(m_ViewObject.NoDimensionsAvailable);
        }

        private void UpdateComputedFields(bool noDimensionsAvailable)
        {
            // Setting the totals raises PropertyChanged, which would call back into this method
            // recursively, so the handler is detached while they are assigned and reattached
            // afterwards.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            if (noDimensionsAvailable)
            {
                // With dimensions turned off, both weights are zeroed. TotalVolume is left as it
                // was.
                m_ViewObject.TotalGrossWeight = 0.0m;
                m_ViewObject.TotalChargeableWeight = 0.0m;
            }
            else
            {
                m_ViewObject.TotalGrossWeight = m_ViewObject.WrappedEntity.Dimensions?.Sum(x => x.GrossWeight) ?? 0.0m;
                // Volumetric weight is the sum of L×W×H×pieces divided by the conversion amount,
                // rounded to 3 places. Example: one row of 100×50×40 with 2 pieces and Amount 6000
                // gives 400000/6000 = 66.666…, which rounds to 66.667.
                var chargeableWeight = Math.Round(m_ViewObject.WrappedEntity.Dimensions?.Sum(x => ((decimal)x.Length) * x.Width * x.Height * x.NumberOfPieces / m_ViewObject.SelectedVolumeConversion.Amount) ?? 0.0m, 3, MidpointRounding.AwayFromZero);
                // The heavier of the gross and volumetric weights is charged. With gross 50 and
                // volumetric 66.667, the result is 66.667.
                m_ViewObject.TotalChargeableWeight = m_ViewObject.TotalGrossWeight > chargeableWeight ? m_ViewObject.TotalGrossWeight : chargeableWeight;

                // Each side is divided by the volume code's ConversionFactor before multiplying.
                // With factor 100, a 100×50×40 row becomes 1×0.5×0.4 = 0.2, and 2 pieces give 0.4.
                var totalVolume = m_ViewObject.WrappedEntity.Dimensions?.Sum(x => ((decimal)x.Length / m_ViewObject.SelectedVolumeCode.WrappedEntity.ConversionFactor) * (x.Width / m_ViewObject.SelectedVolumeCode.WrappedEntity.ConversionFactor) * (x.Height / m_ViewObject.SelectedVolumeCode.WrappedEntity.ConversionFactor) * x.NumberOfPieces) ?? 0.0m;
                // A non-zero volume below 0.01 is raised to 0.01 so it never shows as zero, and
                // any other value is rounded to 2 places, for example 0.004 becomes 0.01 and 0.4
                // becomes 0.40. An empty list or a zero sum gives 0.
                m_ViewObject.TotalVolume = m_ViewObject.Dimensions.Any() && totalVolume != 0 ? Math.Round(totalVolume < 0.01m ? 0.01m : totalVolume, 2, MidpointRounding.AwayFromZero) : 0.0m;
            }
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            SetViewEditability();
        }

        /// <summary>
        /// Builds fresh entities through the provider and copies properties onto them with
        /// InjectFrom. VolumeCode, VolumeConversion and each dimension are rebuilt as new objects,
        /// so edits to the clone's children do not reach the original's instances.
        /// </summary>
        private IChargeableVolume GetClonedChargeableVolume(IChargeableVolume chargeableVolume)
        {
            var newChargeableVolume = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeableVolume>();
            newChargeableVolume.InjectFrom(chargeableVolume);
            if (newChargeableVolume.VolumeCode != null)
            {
                var newVolumeCode = m_DomainEntitiesProvider.CreateSequoiaEntity<IVolumeCode>();
                newVolumeCode.InjectFrom(chargeableVolume.VolumeCode);
                newChargeableVolume.VolumeCode = newVolumeCode;
            }

            if (newChargeableVolume.VolumeConversion != null)
            {
                var newVolumeConversions = m_DomainEntitiesProvider.CreateSequoiaEntity<IVolumeConversion>();
                newVolumeConversions.InjectFrom(chargeableVolume.VolumeConversion);
                newChargeableVolume.VolumeConversion = newVolumeConversions;

            }
            // Always a new list, even when the source has none, so later AddDimension calls have a
            // list to add to.
            newChargeableVolume.Dimensions = new List<IChargeableDimension>();
            if (chargeableVolume.Dimensions != null)
            {
                foreach (var cd in chargeableVolume.Dimensions)
                {
                    var newDimension = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeableDimension>();
                    if (cd.PackageKind != null)
                    {
                        var newPackageKindLookup = m_DomainEntitiesProvider.CreateSequoiaEntity<IPackageKindLookup>();
                        newPackageKindLookup.InjectFrom(cd.PackageKind);
                        newDimension.PackageKind = newPackageKindLookup;
                    }
                    // Runs after PackageKind is assigned from a fresh copy, so the dimension's own
                    // properties are copied on top of that.
                    newDimension.InjectFrom(cd);
                    newChargeableVolume.Dimensions.Add(newDimension);

                }
            }

            return newChargeableVolume;
        }

        private void SetViewObject()
        {
            // Lookups are fetched off the UI thread. The completion callback then builds and binds
            // the view.
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var worker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) =>
                {
                    var volumeCodes = JobServiceClient.GetVolumeCodes();
                    // Conversions are ordered ascending by Amount for display.
                    var volumeConversions = JobServiceClient.GetVolumeConversions().OrderBy(x => x.Amount).ToList();

                    e.Result = new ChargeableVolumeData { VolumeCodes = volumeCodes, VolumeConversions = volumeConversions };
                },
                (obj, e) =>
                {
                    // A load failure is rethrown in the completion callback, and the view is then
                    // never bound.
                    if (e.Error != null) throw e.Error;

                    var data = (ChargeableVolumeData)e.Result;

                    // The order matters here. The grid binds to m_ViewObject.Dimensions, so the
                    // view object is built first. InitialiseDimensions needs m_GridBindingSource,
                    // so it runs after SetupGrid. The PropertyChanged handler is attached last, so
                    // this setup does not trigger recalculation.
                    m_ViewObject = new ChargeableVolumeViewObject(m_ChargeableVolume, data.VolumeCodes, data.VolumeConversions, m_LookupService);
                    SetupGrid();
                    InitialiseDimensions();
                    SetViewEditability();
                    m_View.SetPresenter(this);
                    m_View.SetBinding(m_ViewObject);
                    m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                });
            worker.RunWorkerAsync();
        }

        private void InitialiseDimensions()
        {
            // Seeds one row holding all the job's pieces, but only when dimensions are enabled,
            // the list is empty and the job has more than zero pieces.
            if (m_ViewObject.NoDimensionsAvailable) return;

            if(m_ViewObject.Dimensions == null || !m_ViewObject.Dimensions.Any()) 
            {
                var totalJobPieces = m_ViewObject.WrappedEntity.TotalJobPieces;
                if (totalJobPieces == 0) return;
                AddNewDimensions(totalJobPieces);
            }
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == Utilities.GetMemberName<ChargeableVolumeViewObject>(x => x.NoDimensionsAvailable))
            {
                // Turning dimensions back on with an empty list seeds a row of TotalJobPieces, as
                // on first load.
                if (!m_ViewObject.NoDimensionsAvailable && !m_ViewObject.Dimensions.Any())
                {
                    AddNewDimensions(m_ViewObject.WrappedEntity.TotalJobPieces);
                }
            }

            if (e.PropertyName == Utilities.GetMemberName<ChargeableDimensionsViewObject>(x => x.NumberOfPieces))
            {
                var changedDimension = sender as ChargeableDimensionsViewObject;
                // Only a change to the last row's piece count tops up the pieces. Edits to earlier
                // rows only recompute the totals.
                if (m_ViewObject.Dimensions.IndexOf(changedDimension) == m_ViewObject.Dimensions.Count - 1)
                {
                    OnNumberPiecesChangedHandler();    
                }
            }

            // Every property change, including ones on dimension rows forwarded to this handler,
            // recomputes the totals and editability.
            UpdateComputedFields(m_ViewObject.NoDimensionsAvailable);
        }

        private void OnNumberPiecesChangedHandler()
        {
            if (m_ViewObject.WrappedEntity.TotalJobPieces == 0) return;
            // Example: with TotalJobPieces 10 and rows of 4 and 3, the sum is 7, so a new row of 3
            // pieces is added. When the sum already reaches the total, nothing is added.
            var sumOfAllDimensionPieces = m_ViewObject.Dimensions?.Sum(x => x.NumberOfPieces) ?? 0;
            if (sumOfAllDimensionPieces < m_ViewObject.WrappedEntity.TotalJobPieces)
            {
                AddNewDimensions(m_ViewObject.WrappedEntity.TotalJobPieces - sumOfAllDimensionPieces);
            }
        }

        private void AddNewDimensions(int noOfPieces)
        {
            // The new entity is built through the provider and added through the view object, so
            // it is wrapped like the other rows.
            var chargeableDimension = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeableDimension>();
            chargeableDimension.NumberOfPieces = noOfPieces;

            m_ViewObject.AddDimension(chargeableDimension);
            // Resets the grid so the new row appears.
            m_GridBindingSource.ResetBindings(false);
        }

        private void SetupGrid()
        {
            // The binding source is shared by the grid presenter and every add and remove handler,
            // which reset it after changing the list.
            m_GridBindingSource = new BindingSource(m_ViewObject.Dimensions, string.Empty);
            m_ListPresenter.BuildGrid("grid://chargeableDimensions");
            m_ListPresenter.DataSource = m_GridBindingSource;
            m_ListPresenter.AddStaticToolbarItem("Dimensions");
            // The numbers 10 and 20 are passed as the Add and Delete toolbar arguments, with Add
            // given the lower one.
            m_ListPresenter.AddToolbarItemOnly("Add", Resources.jobAddImage, 10, AddDimensionCommand);
            m_ListPresenter.AddToolbarItemOnly("Delete", Resources.jobDeleteImage, 20, DeleteDimensionCommand);

            m_View.HostDimensionsGridControl(m_ListPresenter.View as Control);
        }

        private void SetViewEditability()
        {
            m_View.SetEditability(m_ViewObject.NoDimensionsAvailable);
        }

        public object GetDialogOutput()
        {
            // Returns the original when cancelled, otherwise the working clone, which
            // SaveCommandHandler may have replaced with the view object's entity.
            return m_IsCancelled ? m_OriginalChargeableVolume : m_ChargeableVolume;
        }

        private void SaveCommandHandler(Object obj)
        {
            m_View.Validate();

            // The view object's wrapped entity becomes the saved instance, and the chosen code and
            // conversion entities are written onto it.
            m_ChargeableVolume = m_ViewObject.WrappedEntity;
            m_ChargeableVolume.VolumeCode = m_ViewObject.SelectedVolumeCode.WrappedEntity;
            m_ChargeableVolume.VolumeConversion = m_ViewObject.SelectedVolumeConversion.WrappedEntity;
            if (m_ViewObject.NoDimensionsAvailable)
            {
                // With dimensions turned off, every row is removed by repeatedly taking the first
                // one, so the saved entity carries no dimensions.
                while(m_ViewObject.Dimensions.Any())
                {
                    m_ViewObject.RemoveDimension(m_ViewObject.Dimensions[0]);
                }
                m_GridBindingSource.ResetBindings(false);
            }

            // On validation failure, nothing is sent and m_DataSaved stays false, so closing now
            // still counts as a cancel.
            if (!ValidateChargeableVolume()) return;

            JobServiceClient.SaveChargeableVolume(m_ChargeableVolume);
            // Set before AcceptCommand so that HostClosing, if the accept closes the host, does
            // not mark the dialog as cancelled.
            m_DataSaved = true;
            AcceptCommand.Execute(null);
        }

        private void DestroyViewObject()
        {
            m_ViewObject.TearDown();
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject = null;
        }

        private void DialogCancelledCommandHandler(Object obj)
        {
            // Guards against a repeat call. After the first call, m_ViewObject is null, and
            // tearing it down again would fail.
            if (m_IsCancelled) return;
            m_IsCancelled = true;

            DestroyViewObject();

            CancelCommand.Execute(null);
        }

        private bool ValidateChargeableVolume()
        {
            var errors = Validate();
            var result = m_ValidationDialogService.CheckAndNotify(errors);
            return result;
        }

        /// <summary>
        /// Validates the working entity at commit time, up to error level, and wraps each error
        /// message as an error-type FailedValidationResult for the dialog service.
        /// </summary>
        private IEnumerable<IFailedValidationResult> Validate()
        {
            var validationContext = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            var validatedErrors = new List<IValidationError>();

            validatedErrors.AddRange(m_ChargeableVolume.Validate(validationContext));

            return validatedErrors.Select(validationError => new FailedValidationResult
                {
                    ErrorMessage = validationError.ErrorMessage,
                    ErrorType = FailedValidationType.Error
                }).Cast<IFailedValidationResult>().ToList();
        }

        /// <summary>
        /// Carries both lookup lists from the worker thread to the completion callback through
        /// e.Result.
        /// </summary>
        private class ChargeableVolumeData
        {
            public IList<IVolumeCode> VolumeCodes { get; set; }
            public IList<IVolumeConversion> VolumeConversions { get; set; }
        }
    }
}
