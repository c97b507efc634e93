/*
 * Builds worksheet row items that link worksheet rows to declaration items:
 * MakeAllTransitionalData pairs group i of the organised rows with declaration.Items[i] and
 * flattens the result in group order, while MakeTransitionalData copies one row's same-named
 * properties into a new item and then stamps identifiers and audit fields.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.WorksheetService.WorksheetImpl
{
    public class TransitionalDataBuilder
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public TransitionalDataBuilder(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Precondition: declaration.Items needs at least as many entries as there are groups; an
        /// empty group contributes no items.
        /// </summary>
        public IList<IWorksheetRowItem> MakeAllTransitionalData(IGbDeclaration declaration,
            List<List<IWorksheetRow>> organisedWorksheetRows)
        {
            List<IWorksheetRowItem> howDoYouDoIt = new List<IWorksheetRowItem>();

            // Read once, so every item from one call carries the same CreatedOn and ModifiedOn.
            DateTime now = DateTime.Now;

            for (int i = 0; i < organisedWorksheetRows.Count; i++)
            {
                IGbDeclarationItem item = declaration.Items[i];
                foreach (var worksheetRow in organisedWorksheetRows[i])
                {
                    howDoYouDoIt.Add(MakeTransitionalData(worksheetRow, item, declaration, now));    
                }
            }

            return howDoYouDoIt;
        }

        private IWorksheetRowItem MakeTransitionalData(IWorksheetRow worksheetRow, IGbDeclarationItem item,
            IGbDeclaration declaration, DateTime createdDate)
        {
            IWorksheetRowItem workSheetRowItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IWorksheetRowItem>();
            // Copying first lets the assignments below override same-named values taken from the
            // row.
            workSheetRowItem.InjectFrom(worksheetRow);
            workSheetRowItem.WorksheetRowItemID = CYRETIX.Common.GuidComb.NewComb();
            workSheetRowItem.WorksheetRowID = worksheetRow.Id;
            workSheetRowItem.DeclarationItemID = item.Id;
            workSheetRowItem.CreatedBy = declaration.CreatedBy;
            workSheetRowItem.CreatedOn = createdDate;
            // A declaration without a modifier records its creator as modifier.
            workSheetRowItem.ModifiedBy = declaration.ModifiedBy ?? declaration.CreatedBy;
            workSheetRowItem.ModifiedOn = createdDate;

            return workSheetRowItem;
        }
    }
}
