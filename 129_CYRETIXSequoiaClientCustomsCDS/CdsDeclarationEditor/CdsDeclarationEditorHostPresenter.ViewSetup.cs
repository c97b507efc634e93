/*
 * Part of the declaration editor host presenter that loads or builds a CDS declaration on
 * background workers, chooses header and item presenters by internal declaration type, and decides
 * what happens when the editor closes. Open stores a retry action and starts
 * FetchCdsDeclarationAsync, whose worker fetches or takes the declaration, builds a view object
 * with a named builder from the Unity container, and hands it to OnOpenDeclarationCompleted. Most
 * setup methods read m_ViewObject, m_HeaderPresenter and m_ItemPresenter, so the view object must
 * be assigned before presenters are resolved and configured. Closing runs through HostClosing,
 * which may prompt, save, send an amendment and publish close events for related views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Unity;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Common.Logging;

using CYRETIX.Sequoia.Client.Infrastructure.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.HeaderViewBehaviour;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.TemplateEditor;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostPresenter : ICdsDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// Each token is checked before unsubscribing because a token is only non-null once its
        /// event was subscribed, so this is harmless to call whether or not every subscription was
        /// made.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            if (m_CdsDeclarationDeletedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Unsubscribe(m_CdsDeclarationDeletedEventSubscriptionToken);
            }

            if (m_ImportWorksheetIntoDeclarationItemEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<ImportWorksheetIntoDeclarationItemEvent>().Unsubscribe(m_ImportWorksheetIntoDeclarationItemEventSubscriptionToken);
            }

            if (m_ShowTransitionalDeclarationItemEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<ShowTransitionalDeclarationItemEvent>().Unsubscribe(m_ShowTransitionalDeclarationItemEventSubscriptionToken);
            }

            if (m_HideDeclarationStateViewEventSubscriptionToken != null)
            {
                // The token named for hiding the state view is paired with
                // CloseDeclarationStateViewEvent, so the field name and event name differ.
                m_EventAggregator.GetEvent<CloseDeclarationStateViewEvent>().Unsubscribe(m_HideDeclarationStateViewEventSubscriptionToken);
            }

            if (m_CdsDeclarationArrivalMessageTransmittedEventToken != null)
            {
                m_EventAggregator.GetEvent<CdsDeclarationArrivalMessageTransmittedEvent>().Unsubscribe(m_CdsDeclarationArrivalMessageTransmittedEventToken);
            }
        }

        private void CdsDeclarationDeletedEventHandler(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // Deletion events for any other declaration, or ones arriving before a view object
            // exists, are ignored.
            if (m_ViewObject == null || m_ViewObject.WrappedEntity.Id != cdsDeclarationIdentifier.Id)
            {
                return;
            }

            // The flag is set before the close is published because HostClosing reads m_Deleting
            // to skip the save prompt and only publish the related close events.
            m_Deleting = true;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void ValidateDeclarationCommandHandler(object obj)
        {
            // The view is validated first, then the additional commodity and procedure lists are
            // finalised, so the mapper sees the entity with these lists finalised.
            View.Validate();
            m_ViewObject.FinaliseAdditionalCommodityAndProcedureLists();
            
            var heliosSubmission = m_CdsDeclarationsMapper.MapCdsDeclaration(m_ViewObject.WrappedEntity);
            var typeOfDeclaration = m_ViewObject.WrappedEntity.InternalDeclarationType.Code;
            // Validation takes the mapped submission together with the internal declaration type
            // code, since the rules depend on the type.
            var errors = m_CdsDeclarationValidationController.Validate(heliosSubmission, typeOfDeclaration);

            // The flag is true only for a non-null, non-empty error collection; a null result
            // counts as no errors.
            m_EventAggregator.GetEvent<ShowCdsDeclarationValidationResultsEvent>().Publish(new ShowCdsDeclarationValidationResultsEventArgs() { ViewObject = m_ViewObject, ValidationErrorsDetected = (errors != null && errors.Any()) });
        }

        private void CreateDeclarationAsync(ICdsInternalDeclarationTypeLookup typeOfDeclaration, IList<IEntityIdentifier> objectsToCreateFrom, bool isTraderDressRehearsal)
        {
            // the build of the new declaration (defaults, badge, view object): built from CdsDeclarationEditor/Construction.cs
            var workContext = new NewCdsDeclarationWorkContext { typeOfDeclaration = typeOfDeclaration, objectsToCreateFrom = objectsToCreateFrom, isTraderDressRehearsal = isTraderDressRehearsal, presenter = this };
            // The work context carries the type, the source objects and the dress rehearsal flag
            // to the worker, and OnCreateDeclarationCompleted receives the outcome.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(workContext.BuildNewDeclaration, OnCreateDeclarationCompleted);

            // Busy is shown before the worker starts, so the view is already busy when background
            // work begins.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// If a supplementary simplified declaration is created, and the user doesn't already have
        /// the MCR badge selected and if they have the rights to the MCR badge then select it.
        /// </summary>
        private static bool ShouldCheckNonInventoryBadgeConfiguration(bool isTraderDressRehearsal, IBuildCdsDeclarationResponse response)
        {
            // Dress rehearsals always return false. Otherwise the result is true for export types,
            // or when the declaration has no associated agent inventory and no previous document
            // with category Z and type MCR; a null PreviousDocuments counts as having none.
            // Example: not a rehearsal, inventory null, previous documents holding only a Z/ABC
            // entry gives true; the same declaration holding Z/MCR gives false unless it is an
            // export type.
            return !isTraderDressRehearsal
                   && ((response.CdsDeclaration.AssociatedAgentInventory == null
                        && response.CdsDeclaration.PreviousDocuments?.FirstOrDefault(x => "Z".Equals(x.Category) && "MCR".Equals(x.Type)) == null)
                       || response.CdsDeclaration.InternalDeclarationType.Id.IsDeclarationExportType());
        }

        private void HandleNonInventoryBadgeUse(CdsDeclarationViewObject viewObject, bool shouldSetSelectedBadge, IMessagingBadgeLookup messagingBadge)
        {
            // All three must hold: no badge selected yet, the caller asked for it, and no
            // available badge has the same Location and Role. A matching entry that exists but is
            // not selected leaves the selection empty, and no duplicate is added.
            if (viewObject.SelectedBadge == null && shouldSetSelectedBadge && viewObject.AvailableBadgeCodes.FirstOrDefault(x => messagingBadge.Location == x.Location && messagingBadge.Role == x.Role) == null)
            {
                // Why are we creating a badge in this way?:
                // When we encounter a declaration that should use the regime generator badge, we need to:
                // 1. set the personal badge service current badge, via our view object
                // 2. add the badge to the view object badge list, and select it, because:
                //    the view object badge list needs to have this badge present so that as part of the declaration
                //    save (due to the badge property being dirty), the badge selection is reflected on the UI.
                var badge = m_DomainEntitiesProvider.CreateSequoiaEntity<IBadge>();
                // Only Location, Role and Id are copied from the messaging badge into the new
                // badge entity.
                badge.Location = messagingBadge.Location;
                badge.Role = messagingBadge.Role;
                badge.Id = messagingBadge.Id;

                var badgeViewObject = new BadgeCodeViewObject(badge);
                viewObject.AvailableBadgeCodes.Add(badgeViewObject);
                viewObject.SelectedBadge = badgeViewObject;
            }
        }

        /// <summary>
        /// Populates the <see cref="CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects.CdsDeclarationViewObject"/> collection of <see cref="CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICdsDeclarationDataElementNameLookup"/>
        /// based on if the data element name setting on the users profile is set to true.
        /// </summary>
        /// <param name="viewObject">View object being manipulated.</param>
        private void UpdateViewObjectWithDataElementNamesRelatedToInternalType(CdsDeclarationViewObject viewObject)
        {
            try
            {
                // The profile setting is stored as XML text under a view key and fetched for the
                // current user id.
                var userSettingsForDataElementLabels = UserServiceClient.GetUserValue(m_UserInfoService.UserId, "view://useCdsDeclarationDataElementNames");
                if (string.IsNullOrEmpty(userSettingsForDataElementLabels))
                {
                    // With no stored setting the method returns without touching
                    // UseDataElementLabelName or the label collection.
                    return;
                }

                var xmlSerializer = new XmlSerialization();
                var metaData = xmlSerializer.DeserializeFromXml<DataElementNameMetaData>(userSettingsForDataElementLabels);
                // bool.TryParse ignores case, so "true" or "True" enable labels, while a missing
                // value, null metadata or text such as "yes" gives false.
                viewObject.UseDataElementLabelName= (bool.TryParse(metaData?.UseDataElementName, out bool value)) 
                                                    && value;

                if (!viewObject.UseDataElementLabelName)
                {
                    return;
                }

                // Labels are added only when the setting is on; each lookup entry is keyed by its
                // Tag with ElementText as the value.
                var dataElementLabelsFromLookup = GetDataElementLabelsFromLookup(viewObject);
                foreach (var label in dataElementLabelsFromLookup)
                {
                    viewObject.DataElementsLabelNames.Add(label.Tag, label.ElementText);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and then rethrown with throw so the stack trace is kept;
                // when called from the fetch worker it surfaces in the worker result.
                Logger.Error(x => x.Message("Unexpected error occurred when fetching User sttings values").Exception(ex));
                throw;
            }
        }

        private bool IsDeclarationRegimeRequired()
        {
            // The list is rebuilt on every call; membership is tested against m_ViewObject, so
            // m_ViewObject must already be assigned.
            var regimeRequiredDeclarationTypes = new List<Guid>
            {
                new Guid("3caf18d7-577e-4196-b910-9b7244024c1f"), //import full simplified declaration: HE209A
                new Guid("1563293a-bddd-4e6a-ae8f-901578c4edc4"), //import standard supplementary declaration: HE201
                new Guid("8178f155-2e18-4b3d-ba33-a89a00885d83"), //import full supplementary declaration: HE109
                new Guid("55810589-0e65-4dcd-912c-a89a00882bc0"), //import clearance request: HE2ARA
                new Guid("5694ab74-9076-4291-91d1-f9afc3f88d65"), //export full supplementary declaration: HE107
                new Guid("8d8fb9f9-a93c-409b-acfb-b334860468af"), //import full supplementary shortform declaration: HE109SF
            };
            return regimeRequiredDeclarationTypes.Contains(m_ViewObject.InternalDeclarationType.Id);
        }
        /// <summary>
        /// Initialises the declaration options manager.
        /// </summary>
        private void SetupDeclarationRegimeManager()
        {
            // Declaration types outside the regime list get no optional data element manager at
            // all.
            if (!IsDeclarationRegimeRequired())
            {
                return;
            }

            // The manager is resolved before the export check, so a listed export type still gets
            // a manager but never runs ManageDeclarationRegime.
            m_CdsDeclarationOptionalDataElementManager = m_UnityContainer.Resolve<ICdsDeclarationOptionalDataElementManager>();
            // The as casts give null when the current presenters do not implement these
            // interfaces, and those nulls are what is passed to the manager.
            var headerPresenter = m_HeaderPresenter as IImportStandardCdsDeclarationHeaderPresenter;
            var importFullSupplementaryDeclarationItemPresenter = m_ItemPresenter as ICdsImportFullSupplementaryDeclarationItemPresenter;

            if (m_ViewObject.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                return;
            }

            m_CdsDeclarationOptionalDataElementManager.ManageDeclarationRegime(m_ViewObject, headerPresenter, importFullSupplementaryDeclarationItemPresenter, View);
        }

        private string GetViewObjectBuilderName(ICdsInternalDeclarationTypeLookup typeOfDeclaration)
        {
            // The null-conditional call means a missing factory gives null and falls through to
            // the ArgumentException, as does an empty name.
            var viewObjectBuilderName = m_ViewObjectBuilderNameFactory?.GetDeclarationViewObjectBuilderNameByType(typeOfDeclaration.Id);
            if (!string.IsNullOrEmpty(viewObjectBuilderName))
            {
                return viewObjectBuilderName;
            }

            // The exception message uses the type's Description, not its id.
            throw new ArgumentException(string.Format("Unable to load declaration type {0}", typeOfDeclaration.Description));
        }

        private void SetupSubordinatePresentersBasedOnDeclarationType(ICdsDeclaration cdsDeclaration)
        {
            // One fixed type id gets a single header presenter shown with SetC21View and returns
            // early, so no item presenter is resolved or configured for it.
            if (cdsDeclaration.InternalDeclarationType.Id.Equals(Guid.Parse("1b004f1b-acc9-400d-9a40-a89a00884f2f")))
            {
                SetupImportClearanceRequestView();
                return;
            }

            // A second fixed type id follows the same single-header route, using the eidr named
            // registration.
            if (cdsDeclaration.InternalDeclarationType.Id.Equals(Guid.Parse("c1c67329-a098-4966-bc42-9f21a7abba20")))
            {
                SetupImportClearanceRequestEidrView();
                return;
            }

            // All other types resolve header and item presenters as import or export before both
            // are configured.
            if (cdsDeclaration.InternalDeclarationType.Id.IsDeclarationImportType())
            {
                ResolveRelevantImportPresenters(cdsDeclaration.InternalDeclarationType);
            }
            else
            {
                // ResolveRelevantExportPresenters assigns presenters only when the id is an export
                // type, so this branch relies on that check passing.
                ResolveRelevantExportPresenters(cdsDeclaration.InternalDeclarationType);
            }

            // Each presenter is set up with m_ViewObject before its view is placed on the host, so
            // m_ViewObject must be set before this method runs.
            m_HeaderPresenter.SetupPresenter(m_ViewObject);
            View.SetHeaderPage(m_HeaderPresenter.View);


            m_ItemPresenter.SetupPresenter(m_ViewObject);
            View.SetItemPage(m_ItemPresenter.View);
        }
        private void SetupImportClearanceRequestEidrView()
        {
            // The header presenter is resolved by a named registration, so the string must match a
            // registration in the container.
            m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/eidr/import");
            m_HeaderPresenter.SetupPresenter(m_ViewObject);
            View.SetC21View(m_HeaderPresenter.View);
        }

        /// <summary>
        /// Returns a collection of <see cref="ICdsDeclarationDataElementNameLookup"/> based on <see cref="CdsDeclarationViewObject.InternalDeclarationType"/>
        /// </summary>
        /// <param name="viewObject"></param>
        /// <returns>Collection of <see cref="ICdsDeclarationDataElementNameLookup"/></returns>
        public IList<ICdsDeclarationDataElementNameLookup> GetDataElementLabelsFromLookup(CdsDeclarationViewObject viewObject)
        {
            // The filter compares InternalCdsDeclarationTypeId with the Guid formatted in its
            // default hyphenated form inside single quotes.
            var cdsDeclarationDataElementNameLookupQuery = new SequoiaQuery(string.Format("[InternalCdsDeclarationTypeId] = '{0}'", viewObject.WrappedEntity.InternalDeclarationType.Id));
            // Cast throws if the lookup returns anything other than
            // ICdsDeclarationDataElementNameLookup, and ToList materialises the results at once.
            return m_LookupService.Lookup(typeof(ICdsDeclarationDataElementNameLookup), cdsDeclarationDataElementNameLookupQuery).Cast<ICdsDeclarationDataElementNameLookup>().ToList();
        }

        private void SetupImportClearanceRequestView()
        {
            // Same pattern as the eidr view but with the c21 named registration; only a header
            // presenter is used.
            m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/c21/import");
            m_HeaderPresenter.SetupPresenter(m_ViewObject);
            View.SetC21View(m_HeaderPresenter.View);
        }

        private void ResolveRelevantExportPresenters(ICdsInternalDeclarationTypeLookup cdsDeclarationInternalDeclarationType)
        {
            if (!cdsDeclarationInternalDeclarationType.Id.IsDeclarationExportType())
            {
                return;
            }

            // Header and item presenters come from paired named registrations so both parts match
            // the export layout.
            m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/export");
            m_ItemPresenter = m_UnityContainer.Resolve<ICdsDeclarationItemPresenter>("presenter://cdsDeclarationItem/export");
        }

        private void ResolveRelevantImportPresenters(ICdsInternalDeclarationTypeLookup cdsDeclarationInternalDeclarationType)
        {
            // One fixed import type id gets the sfd pair of presenters; every other import type
            // gets the general import pair.
            if (cdsDeclarationInternalDeclarationType.Id.Equals(new Guid("53e23f3c-b7c8-494d-93ef-a89a0088406d")))
            {
                m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/import/sfd");
                m_ItemPresenter = m_UnityContainer.Resolve<ICdsDeclarationItemPresenter>("presenter://cdsDeclarationItem/import/sfd");
            }
            else
            {
                m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/import");
                m_ItemPresenter = m_UnityContainer.Resolve<ICdsDeclarationItemPresenter>("presenter://cdsDeclarationItem/import");
            }
        }

        private void ShowErrorView(string action)
        {
            // The action text is inserted both into the title and into the message, and the call
            // passes "Retry" as its final argument alongside the stored retry action.
            View.ShowError("810000", string.Format("{0} CDS Declaration", action), string.Format("An unexpected error occured when {0} Declaration. If this problem persists, please contact the CYRETIX Helpdesk.", action), "Retry");
        }

        /// <summary>
        /// Creates the <see cref="ICdsDeclaration"/> Service object for the specified identifier.
        /// </summary>
        /// <param name="cdsDeclarationIdentifier"><see cref="IEntityIdentifier"/> used to retrieve a <see cref="ICdsDeclaration"/>.</param>
        /// <param name="typeOfDeclaration">Declaration Type from Template properties.</param>
        /// <param name="isTraderDressRehearsal">Flag indicating if the declaration is to be acknowledged as a trader dress rehersal.</param>
        public void Open(IEntityIdentifier cdsDeclarationIdentifier, ICdsInternalDeclarationTypeLookup typeOfDeclaration, bool isTraderDressRehearsal)
        {
            // The retry action captures the same identifier, so a retry repeats the identical
            // fetch.
            m_RetryCommandAction = () =>
                                        {
                                            FetchCdsDeclarationAsync(cdsDeclarationIdentifier);
                                        };

            if (isTraderDressRehearsal)
            {
                // Dress rehearsals get a distinct skin before loading starts.
                View.SetupViewForTraderDressRehearsal(SkinNames.Office2007Green);
            }

            SetEditorCaption(typeOfDeclaration, isTraderDressRehearsal);
            FetchCdsDeclarationAsync(cdsDeclarationIdentifier);
        }

        /// <summary>
        /// Opens the specified cds declaration.
        /// </summary>
        /// <param name="cdsDeclaration">The cds declaration.</param>
        public void Open(ICdsDeclaration cdsDeclaration)
        {
            // The captured declaration object is reused on retry, so a retry re-runs the in-memory
            // path, not a service fetch.
            m_RetryCommandAction = () =>
            {
                FetchCdsDeclarationAsync(cdsDeclaration);
            };

            // Caption and dress rehearsal state come from the declaration itself rather than from
            // separate arguments.
            SetEditorCaption(cdsDeclaration.InternalDeclarationType, cdsDeclaration.IsTraderDressRehearsal);

            if (cdsDeclaration.IsTraderDressRehearsal)
            {
                View.SetupViewForTraderDressRehearsal(SkinNames.Office2007Green);
            }

            FetchCdsDeclarationAsync(cdsDeclaration);
        }
        /// <summary>
        /// Retrieves the CDS Declaration  from the service on a background thread and updates the view object.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        private void FetchCdsDeclarationAsync(ISequoiaEntity entityType)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                       {  
                           ICdsDeclaration declaration;
                           // An identifier means the declaration is fetched from the service; any
                           // other entity is taken as an in-memory declaration via an as cast and
                           // marks the declaration as replicated.
                           if (entityType is IEntityIdentifier)
                           {
                               var cdsDeclarationIdentifier = (IEntityIdentifier) entityType;
                               declaration = m_CdsDeclarationServiceClient.GetDeclaration(cdsDeclarationIdentifier);
                           }
                           else
                           {
                               declaration = entityType as ICdsDeclaration;
                               m_IsDeclarationReplicated = true;
                           }

                           // The builder name comes from the declaration's internal type, and an
                           // unknown type throws ArgumentException inside the worker.
                           var viewObjectName = GetViewObjectBuilderName(declaration?.InternalDeclarationType);
                           var viewObjectBuilder = m_UnityContainer.Resolve<ICdsDeclarationViewObjectBuilder>(viewObjectName);
                           var viewObject = viewObjectBuilder.CreateViewObject(declaration);

                           if (m_IsDeclarationReplicated)
                           {
                               // A replicated declaration gets a fresh number from the reference
                               // data service under the lrn serial key and is marked dirty, so
                               // HostClosing will prompt to save it.
                               m_LrnManager.ManageViewObject(viewObject, ReferenceDataServiceClient.GetNextNumberByKey("serial:\\\\cdsDeclaration\\lrn"));
                               viewObject.IsDirty = true;
                           }
                           else
                           {
                               // A loaded declaration is passed a null number, so the LRN manager
                               // gets no new number.
                               m_LrnManager.ManageViewObject(viewObject, default(int?));
                           }

                           // Data element labels are filled in on the worker thread, since this
                           // makes a user setting request and a lookup request.
                           UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);

                           // The finished view object is handed to OnOpenDeclarationCompleted
                           // through the worker result.
                           e.Result = viewObject;
                       },
                OnOpenDeclarationCompleted);

            // Busy is set before the worker starts, so the view shows busy while the declaration
            // loads.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void ResetBindings()
        {
            // Resetting the item bindings makes controls bound to Items reread the whole list.
            m_ViewObject.Items.ResetBindings();
        }

        private void GetDeclarationViewBehaviourAndConfigureRelatedView()
        {
            // Behaviours come from a factory keyed by internal type; each one is applied in the
            // order returned, all sharing one controller.
            var cdsDeclarationViewBehaviours = m_CdsDeclarationViewBehaviourFactory.GetBehaviours(m_ViewObject.InternalDeclarationType);

            var viewLogicBehaviourController = new ViewLogicBehaviourController(View);
            foreach (var cdsDeclarationViewBehaviour in cdsDeclarationViewBehaviours)
            {
                cdsDeclarationViewBehaviour.ConfigureView(
                    viewLogicBehaviourController,
                    m_HeaderPresenter,
                    m_ItemPresenter,
                    m_ViewObject);
            }
        }

        private void CheckIfDeclarationShouldBeLocked()
        {
            // A declaration with no status is left as it is.
            if (m_ViewObject.DeclarationStatus == null)
            {
                return;
            }

            var lockedStatues = new[]
                                    {
                                        new Guid("071ecca4-7bb2-4747-b490-a8a5009abbd8"),
                                        new Guid("180727df-221c-4ac2-8f46-a8a5009abbd6"),
                                    };

            // Only the two fixed status ids lead to the read-only state call; any other status
            // leaves the editor unchanged.
            if (lockedStatues.Contains(m_ViewObject.DeclarationStatus.Id))
            {
                SetReadOnlyState(false);
            }
        }

        /// <summary>
        /// Decides what, if anything, needs to be saved before closing the document.
        /// </summary>
        /// <param name="cancel">Set to <c>true</c> if the Save or Process Cds Declaration should be cancelled.</param>
        public void HostClosing(ref bool cancel)
        {
            // A deleted or locked declaration closes without prompting; cancel is not written
            // here, so the caller's value stands.
            if (m_Deleting || m_DeclarationLocked)
            {
                m_EventAggregator.GetEvent<CloseCdsDeclarationRelatedViewEvent>().Publish(GetCloseCdsDeclarationRelatedViewEventPayload());
                m_EventAggregator.GetEvent<CloseCdsDeclarationValidationViewEvent>().Publish(null);
                return;
            }

            // A dirty view object hands the whole decision, including cancel, to the save prompt.
            if (m_ViewObject?.IsDirty ?? false)
            {
                PromptUserToSaveAndProcess(out cancel);
                return;
            }

            // The related view close is published only when a view object exists, but the
            // validation view close is always published.
            if (m_ViewObject != null)
            {
                m_EventAggregator.GetEvent<CloseCdsDeclarationRelatedViewEvent>().Publish(GetCloseCdsDeclarationRelatedViewEventPayload());
            }

            m_EventAggregator.GetEvent<CloseCdsDeclarationValidationViewEvent>().Publish(null);
            cancel = false;
        }

        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            // The prompt has three outcomes: cancel closing, close without saving, or save.
            PromptSaveResult result = m_MessageBoxService.PromptSave();
            if (result == PromptSaveResult.CancelClosing)
            {
                // Cancelling keeps the editor open and publishes nothing.
                cancel = true;
                return;
            }

            if (result == PromptSaveResult.DontSave)
            {
                PublishRelatedCloseEditorsEvents();
                // When the editor is linked to a job task status, discarding the changes also
                // publishes a cancel for that task.
                if (m_AssociatedJobTaskStatusIdentifier != null)
                {
                    m_EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_AssociatedJobTaskStatusIdentifier.Id,typeof(JobTaskStatus)));
                }

                cancel = false;
                return;
            }

            // A declaration with no status or no movement reference number is saved normally;
            // otherwise it goes down the amendment path.
            if (m_ViewObject.WrappedEntity.DeclarationStatus == null || 
                string.IsNullOrEmpty(m_ViewObject.MovementReferenceNumber))
            {
                SaveAndCloseRelatedEditors(out cancel);
                return;
            }

            ShouldAmendedDeclarationBeSent(out cancel);
        }

        private void ShouldAmendedDeclarationBeSent(out bool cancel)
        {
            // The argument true is passed to ShouldSendAmendedDeclaration, which returns both the
            // decision and the reason for amendment.
            var shouldSendDeclarationMetaData = ShouldSendAmendedDeclaration(true);
            if (shouldSendDeclarationMetaData.ShouldTheAmendedDeclarationBeSent)
            {
                // Closing is cancelled when DoSave returns false, and the amendment is sent only
                // after a successful save.
                cancel = !DoSave();
                if (!cancel)
                {
                    DoSendAmendmentMessageToCds(shouldSendDeclarationMetaData.ReasonForAmendment);
                }

                return;
            }

            // Declining to send the amendment keeps the editor open rather than closing without
            // saving.
            cancel = true;
        }

        private void SaveAndCloseRelatedEditors(out bool cancel)
        {
            // A failed save cancels the close and leaves related editors open.
            if (!DoSave())
            {
                cancel = true;
                return;
            }

            PublishRelatedCloseEditorsEvents();
            cancel = false;
        }

        private void PublishRelatedCloseEditorsEvents()
        {
            // Both events are always published together, so the related views and the validation
            // view close with the editor.
            m_EventAggregator.GetEvent<CloseCdsDeclarationRelatedViewEvent>().Publish(GetCloseCdsDeclarationRelatedViewEventPayload());
            m_EventAggregator.GetEvent<CloseCdsDeclarationValidationViewEvent>().Publish(null);
        }
    }
}
