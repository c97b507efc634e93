/*
 * Watches one CdsDeclarationViewObject for DeclarationType changes and reacts in two steps. First
 * it resets the selected declaration regime where the rules below require it. Then, for one
 * internal declaration type combined with type IMZ, it removes SDE authorisation holders from both
 * the entity and its bound list. Manage attaches the handler and TearDown detaches it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration
{
    public class CdsDeclarationTypeManager : ICdsDeclarationTypeManager
    {
        /// <summary>
        /// A null argument is ignored and the previous view object stays attached. Removing the
        /// handler before adding it stops a repeated Manage on the same object from subscribing
        /// twice.
        /// </summary>
        public void Manage(CdsDeclarationViewObject viewObject)
        {
            if (viewObject == null) return;
            m_CdsDeclarationViewObject = viewObject;

            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
            m_CdsDeclarationViewObject.PropertyChanged += OnPropertyChanged;
        }

        public void TearDown()
        {
            if (m_CdsDeclarationViewObject == null) return;
            m_CdsDeclarationViewObject.PropertyChanged -= OnPropertyChanged;
        }

        private void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Changes to any other property are ignored.
            if (args.PropertyName != "DeclarationType") return;
            
            SetDeclarationRegime();
            UpdateAuthorisationHolders();
        }

        private void UpdateAuthorisationHolders()
        {
            UpdateAuthorisationHolderForSuplementatryDeclaration();
        }

        private void UpdateAuthorisationHolderForSuplementatryDeclaration()
        {
            // Continues only when InternalDeclarationType has exactly this Id.
            if (m_CdsDeclarationViewObject.InternalDeclarationType.Id != Guid.Parse("8178F155-2E18-4B3D-BA33-A89A00885D83")) return;
            UpdateAuthorizeationHoldersWhereCodeIsSdeAndDeclarationTypeIsImz();
        }

        private void UpdateAuthorizeationHoldersWhereCodeIsSdeAndDeclarationTypeIsImz()
        {
            if (!"IMZ".Equals(m_CdsDeclarationViewObject.DeclarationType, StringComparison.CurrentCultureIgnoreCase)) return;

            var wrappedEntityAuthorisationHolders = m_CdsDeclarationViewObject.WrappedEntity.AuthorisationHolders;

            // An empty entity list returns early, so the binding list is left untouched as well.
            if (!wrappedEntityAuthorisationHolders.Any()) return;

            RemoveSdeAuthorizationHoldersFromWrappedEntity(wrappedEntityAuthorisationHolders);
            RemoveSdeAuthorizationHoldersFromBindingList();
        }

        private void RemoveSdeAuthorizationHoldersFromBindingList()
        {
            var bindingList = m_CdsDeclarationViewObject.AuthorisationHolders;
            // Events are suspended during removal so bound controls get one ResetBindings
            // notification instead of one per removal. ToList snapshots the matches so the list is
            // not changed while it is being enumerated.
            bindingList.RaiseListChangedEvents = false;

            foreach (var sdeAuthorisationHolder in bindingList.Where(x => x.Code == "SDE").ToList())
            {
                bindingList.Remove(sdeAuthorisationHolder);
            }

            bindingList.RaiseListChangedEvents = true;
            bindingList.ResetBindings();
        }

        private void RemoveSdeAuthorizationHoldersFromWrappedEntity(IList<Common.Domain.Entities.Cds.ICdsAuthorisationHolder> wrappedEntityAuthorisationHolders)
        {
            // Matching is exact and case-sensitive, as it is in the binding-list removal.
            var sdeAuthorisationHolders = wrappedEntityAuthorisationHolders
                                          .Where(x => "SDE".Equals(x.Code))
                                          .ToList();

            if (!sdeAuthorisationHolders.Any()) return;

            foreach (var sdeAuthorisationHolder in sdeAuthorisationHolders)
            {
                wrappedEntityAuthorisationHolders.Remove(sdeAuthorisationHolder);
            }
        }

        private void SetDeclarationRegime()
        {
            // Keeps the current regime only when one is set, the type is not in
            // m_C21DeclarationTypes, and the regime is neither "No Guidance Required" by
            // description nor the Id below; otherwise it is replaced. For example, type IMK always
            // switches to the regime with that Id, and type IMA with no regime gets "No Guidance
            // Required".
            if (m_CdsDeclarationViewObject.DeclarationRegime != null
                && !m_C21DeclarationTypes.Contains(m_CdsDeclarationViewObject.DeclarationType)
                && m_CdsDeclarationViewObject.DeclarationRegime.Description != "No Guidance Required"
                && m_CdsDeclarationViewObject.DeclarationRegime.Id != Guid.Parse("DB3419C1-C6E2-4D9E-AF44-CFA35EED5BC6")) return;

            // First throws InvalidOperationException if no regime matches. If
            // AvailableDeclarationRegimes is null, the whole chain yields null and
            // SelectedDeclarationRegime is set to null.
            m_CdsDeclarationViewObject.SelectedDeclarationRegime = m_CdsDeclarationViewObject.AvailableDeclarationRegimes?.First(x =>
                m_C21DeclarationTypes.Contains(m_CdsDeclarationViewObject.DeclarationType)
                    ? x.WrappedEntity.Id == Guid.Parse("DB3419C1-C6E2-4D9E-AF44-CFA35EED5BC6")
                    : x.DeclarationRegimeDisplayValue == "No Guidance Required").DeclarationRegimeDisplayValue;
        }

        private CdsDeclarationViewObject m_CdsDeclarationViewObject;

        /// <summary>
        /// Contains compares exactly, so lower-case codes do not match.
        /// </summary>
        private readonly string[] m_C21DeclarationTypes = { "COJ", "COK", "IMJ", "IMK" };
    }
}
