/*
 * Sets the SAD sub-division of a non-export declaration from a CRM declaration default, as a
 * defaulter with priority 70. Without a master UCR, an IFD declaration takes the
 * non-inventory-linked default. With a master UCR, an IFD declaration whose border transport mode
 * code is 1 or 3 takes the inventory-linked ocean default.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class SubDivisionDefaulter : IDeclarationDefaulter
    {
        public int Priority
        {
            get { return 70; }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            Guard.Check.ValidBusinessObject<CrmDeclarationDefault>(objectToPopulateFrom as CYRETIXBusinessObject);

            var crmDeclarationDefault = objectToPopulateFrom as CrmDeclarationDefault;

            if (crmDeclarationDefault != null)
            {
                SetBox01Value(declarationToPopulate, crmDeclarationDefault);
            }
        }

        private void SetBox01Value(Declaration declaration, CrmDeclarationDefault crmDeclarationDefault)
        {
            // Export declarations and null defaults are left unchanged. Otherwise the existing
            // sub-division is overwritten only when the matching default is set.
            if (declaration.DeclarationType.IsExport || crmDeclarationDefault.IsBusinessObjectNull())
            {
                return;
            }

            var persistenceManager = declaration.PersistenceManager;

            if (string.IsNullOrEmpty(declaration.SadHeader.MasterUcr))
            {
                if (!crmDeclarationDefault.DefaultNonInventoryLinkedSubDivision.IsBusinessObjectNull()
                    && declaration.DeclarationType == DeclarationTypeDataRow.IFD(persistenceManager))
                {
                    declaration.SadHeader.SubDivision = crmDeclarationDefault.DefaultNonInventoryLinkedSubDivision;
                }

                // Returning here keeps the master UCR rule below from applying to declarations
                // without one.
                return;
            }

            // A missing border transport mode leaves the sub-division unchanged.
            if (!declaration.SadHeader.BorderTransportMode.IsBusinessObjectNull()
                && new[] { "1", "3" }.Contains(declaration.SadHeader.BorderTransportMode.Code)
                && declaration.DeclarationType == DeclarationTypeDataRow.IFD(persistenceManager)
                && !crmDeclarationDefault.DefaultInventoryLinkedOceanSubDivision.IsBusinessObjectNull())
            {
                declaration.SadHeader.SubDivision = crmDeclarationDefault.DefaultInventoryLinkedOceanSubDivision;
            }
        }
    }
}
