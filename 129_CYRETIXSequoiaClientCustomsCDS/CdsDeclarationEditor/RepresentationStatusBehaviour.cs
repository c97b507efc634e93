/*
 * Fills the declaration's representation from CRM defaults when the relevant party changes. On an
 * import-type declaration this happens when the declarant changes and the importer has an account;
 * on an export-type declaration, when the exporter changes and has an account. Defaults come from
 * the shared cache in the metadata's DeclarationDefaults, keyed by the changed party type. Both
 * the representation code and the matching display value are set; when there is no default
 * representation, the declaration is left as it is.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Enum;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public class RepresentationStatusBehaviour : ICdsPartyChangedBehaviour
    {
        #region Fields
        private readonly IUnityContainer m_UnityContainer;
        private CdsDeclarationViewObject m_ViewObject;
        #endregion

        #region Constructors
        public RepresentationStatusBehaviour(IUnityContainer unityContainer)
        {
            m_UnityContainer = unityContainer;
            // Starts empty, so no declaration type is excluded.
            NotApplicableDeclarationTypeIds = new List<Guid>();
        }
        #endregion

        #region Methods
        public void SetupBehaviour(CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            m_ViewObject = cdsDeclarationViewObject;
        }
        public IList<Guid> NotApplicableDeclarationTypeIds { get; }
        public void ManagePartyChanged(IPartyChangedMetaData partyChangedMetaData)
        {
            // The import case is tried first and returns, so at most one of the two paths runs per
            // change.
            if (CanPopulateRepresentationForImport(partyChangedMetaData, m_ViewObject))
            {
                // The defaults are looked up for the importer's account but cached under the
                // changed party type, which on this path is Declarant.
                var importerDefaults = partyChangedMetaData.DeclarationDefaults.GetPartyCrmDeclarationDefault(partyChangedMetaData.PartyTypeChanged, m_ViewObject.Importer.AssociatedAccountId.Value, m_UnityContainer);
                if (null == importerDefaults?.Representation)
                {
                    return;
                }
                m_ViewObject.Representation = importerDefaults.Representation.Code;
                // SelectedRepresentation becomes null when no available representation has the
                // default's code; Representation is still set.
                m_ViewObject.SelectedRepresentation = m_ViewObject.AvailableRepresentations.FirstOrDefault(x => x.Code.Equals(importerDefaults.Representation.Code))?.RepresentationDisplayValue;
                return;
            }
            if (CanPopulateRepresentationForExport(partyChangedMetaData, m_ViewObject))
            {
                var exporterDefaults = partyChangedMetaData.DeclarationDefaults.GetPartyCrmDeclarationDefault(partyChangedMetaData.PartyTypeChanged, m_ViewObject.Exporter.AssociatedAccountId.Value, m_UnityContainer);
                if (null == exporterDefaults?.Representation)
                {
                    return;
                }
                m_ViewObject.Representation = exporterDefaults.Representation.Code;
                m_ViewObject.SelectedRepresentation = m_ViewObject.AvailableRepresentations.FirstOrDefault(x => x.Code.Equals(exporterDefaults.Representation.Code))?.RepresentationDisplayValue;
            }
        }

        /// <summary>
        /// True only for an export-type declaration whose exporter was the changed party and has an
        /// associated account.
        /// </summary>
        private bool CanPopulateRepresentationForExport(IPartyChangedMetaData partyChangedMetaData, CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(cdsDeclarationViewObject.InternalDeclarationType.Id) && partyChangedMetaData.PartyTypeChanged == CdsDeclarationPartyType.Exporter)
            {
                // A true result here guarantees that the Value read at the call site exists.
                return cdsDeclarationViewObject.Exporter.AssociatedAccountId.HasValue;
            }
            return false;
        }

        private bool CanPopulateRepresentationForImport(IPartyChangedMetaData partyChangedMetaData, CdsDeclarationViewObject cdsDeclarationViewObject)
        {
            {
                if (CdsDeclarationTypeFunctions.IsDeclarationImportType(cdsDeclarationViewObject.InternalDeclarationType.Id) && partyChangedMetaData.PartyTypeChanged == CdsDeclarationPartyType.Declarant)
                {
                    return cdsDeclarationViewObject.Importer.AssociatedAccountId.HasValue;
                }
                return false;
            }
        }
        #endregion
    }
}
