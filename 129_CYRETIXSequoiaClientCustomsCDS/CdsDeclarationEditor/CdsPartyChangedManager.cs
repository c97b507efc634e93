/*
 * Watches the importer, exporter and declarant parties of a CDS declaration view object and runs
 * the applicable party-changed behaviours when a party's associated account id really changes.
 * Manage stores the view object, snapshots each party's current account id, lets each behaviour
 * set itself up, then subscribes to the parties' PropertyChanged events. Each handler compares the
 * new id with its snapshot, invokes the behaviours for that party type, then updates the snapshot.
 * TearDown unsubscribes the handlers from the view object given to the last Manage call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class CdsPartyChangedManager : ICdsPartyChangedManager
    {
        private CdsDeclarationViewObject m_ViewObject;
        private readonly IList<ICdsPartyChangedBehaviour> m_PartyChangedBehaviours;
        /// <summary>
        /// Account ids as of the last handled change; the handlers compare against these to ignore
        /// notifications that leave the id unchanged.
        /// </summary>
        private Guid? m_CurrentImporterAccountId;
        private Guid? m_CurrentExporterAccountId;
        private Guid? m_CurrentDeclarantAccountId;

        public CdsPartyChangedManager(ICdsPartyChangedBehaviourFactory partyChangedBehaviourFactory)
        {
            m_PartyChangedBehaviours = partyChangedBehaviourFactory.GetPartyChangedBehaviours();
        }

        public void Manage(CdsDeclarationViewObject viewObject)
        {

            m_ViewObject = viewObject;

            // Snapshots are taken before subscribing, so the first real change is measured against
            // the values already loaded.
            m_CurrentDeclarantAccountId = m_ViewObject.Declarant.AssociatedAccountId;

            m_CurrentImporterAccountId = m_ViewObject.Importer.AssociatedAccountId;
            m_CurrentExporterAccountId = m_ViewObject.Exporter.AssociatedAccountId;

            foreach (var partyChangedBehaviour in m_PartyChangedBehaviours)
            {
                // SetupBehaviour runs for every behaviour, even ones that
                // InvokePartyChangedBehaviours later skips for this declaration type.
                partyChangedBehaviour.SetupBehaviour(m_ViewObject);
            }
            var declarationType = m_ViewObject.InternalDeclarationType;
            // Importer and declarant changes are watched only for import declaration types, while
            // the exporter is watched for every type.
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(declarationType.Id))
            {
                m_ViewObject.Importer.PropertyChanged += ImporterPartyChangedHandler;
                m_ViewObject.Declarant.PropertyChanged += DeclarantPartyChangedHandler;
            }
            m_ViewObject.Exporter.PropertyChanged += ExporterPartyChangedHandler;
        }


        private void DeclarantPartyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != ViewObjectMappingNames.DeclarationParty.AssociatedAccountId)
            {
                return;
            }
            // Null-to-null and equal ids count as no change. For example, a snapshot of null and a
            // newly set id runs the behaviours, while a snapshot of G and a new value of G returns
            // early.
            if ((m_CurrentDeclarantAccountId == null && m_ViewObject.Declarant.AssociatedAccountId == null) ||
                (m_CurrentDeclarantAccountId != null && m_ViewObject.Declarant.AssociatedAccountId != null && m_CurrentDeclarantAccountId.Value == m_ViewObject.Declarant.AssociatedAccountId.Value))
            {
                return;
            }
            InvokePartyChangedBehaviours(CdsDeclarationPartyType.Declarant);
            // The snapshot is updated only after the behaviours return, so if one throws, the old
            // value stays and the next notification compares against it again.
            m_CurrentDeclarantAccountId = m_ViewObject.Declarant.AssociatedAccountId;
        }

        private void ExporterPartyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != ViewObjectMappingNames.DeclarationParty.AssociatedAccountId)
            {
                return;
            }
            if ((m_CurrentExporterAccountId == null && m_ViewObject.Exporter.AssociatedAccountId == null) ||
                (m_CurrentExporterAccountId != null && m_ViewObject.Exporter.AssociatedAccountId != null && m_CurrentExporterAccountId.Value == m_ViewObject.Exporter.AssociatedAccountId.Value))
            {
                return;
            }
            InvokePartyChangedBehaviours(CdsDeclarationPartyType.Exporter);
            m_CurrentExporterAccountId = m_ViewObject.Exporter.AssociatedAccountId;
        }

        private void ImporterPartyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != ViewObjectMappingNames.DeclarationParty.AssociatedAccountId)
            {
                return;
            }
            if ((m_CurrentImporterAccountId == null && m_ViewObject.Importer.AssociatedAccountId == null) ||
                (m_CurrentImporterAccountId != null && m_ViewObject.Importer.AssociatedAccountId != null && m_CurrentImporterAccountId.Value == m_ViewObject.Importer.AssociatedAccountId.Value))
            {
                return;
            }
            InvokePartyChangedBehaviours(CdsDeclarationPartyType.Importer);
            m_CurrentImporterAccountId = m_ViewObject.Importer.AssociatedAccountId;
        }

        private void InvokePartyChangedBehaviours(CdsDeclarationPartyType partyType)
        {
            // A fresh metadata object with an empty DeclarationDefaults dictionary is built per
            // change and passed to each applicable behaviour in list order.
            IPartyChangedMetaData metaData = new PartyChangedMetadata { DeclarationDefaults = new Dictionary<string, object>() };
            metaData.PartyTypeChanged = partyType;

            foreach (var partyChangedBehaviour in m_PartyChangedBehaviours)
            {
                // A behaviour is skipped when its NotApplicableDeclarationTypeIds contains the
                // current declaration type id.
                if (partyChangedBehaviour.NotApplicableDeclarationTypeIds.Contains(m_ViewObject.InternalDeclarationType.Id)) continue;
                partyChangedBehaviour.ManagePartyChanged(metaData);
            }
        }

        public void TearDown()
        {
            // Returns early if Manage was never called. Removing a handler that was never added,
            // such as the importer handler for a non-import type, leaves the event unchanged.
            if (m_ViewObject == null) return;

            m_ViewObject.Importer.PropertyChanged -= ImporterPartyChangedHandler;
            m_ViewObject.Declarant.PropertyChanged -= DeclarantPartyChangedHandler;
            m_ViewObject.Exporter.PropertyChanged -= ExporterPartyChangedHandler;
        }
    }
}
