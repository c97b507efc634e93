/*
 * Collects per-item default values for building NCTS declaration items, drawn from an NCTS profile
 * and an agent inventory record. SetDefaultsFromProfile sets package kind and marks, and these
 * survive later calls. SetDefaultsFromAgentInventory clears the item-specific values and produced
 * documents, then sets pieces, description, gross mass and produced-document entries according to
 * the inventory's consignment category. Private helpers add produced-document entries from a
 * shipment's bills of lading, air waybills and export declaration responses. The resulting values
 * are read through INctsItemDefaults by the item builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

using Convert = System.Convert;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class NctsItemDefaults : INctsItemDefaults
    {
        public string GoodsDescription { get; private set; }

        public double? GrossMass { get; private set; }

        public string PackageKind { get; private set; }

        public string PackageMarks { get; private set; }

        public int? NumberOfPackages { get; private set; }

        /// <summary>
        /// Returns the field itself. After a reset the field holds a new list, so a reference taken
        /// earlier keeps the old entries.
        /// </summary>
        public IList<NctsProducedDocumentDefaults> ProducedDocumentValues
        {
            get { return m_ProducedDocumentValues; }
        }

        public void SetDefaultsFromProfile(NctsProfile nctsProfile)
        {
            // A null profile leaves the existing kind and marks unchanged.
            if (nctsProfile.IsBusinessObjectNull())
            {
                return;
            }

            PackageKind = nctsProfile.DefaultPackageKind;
            PackageMarks = nctsProfile.DefaultPackageMarks;
        }

        public void SetDefaultsFromAgentInventory(AgentInventory agentInventory)
        {
            // The reset runs first so that documents and values from a previous inventory are not
            // carried over. Package kind and marks are not reset, so profile defaults carry across
            // inventories.
            ResetItemSpecificValues();

            NumberOfPackages = agentInventory.PiecesExpected;
            GoodsDescription = agentInventory.GoodsDescription;

            // Without a gross weight, GrossMass stays null from the reset instead of keeping the
            // previous inventory's value.
            if (agentInventory.GrossWeight.HasValue)
            {
                GrossMass = Convert.ToDouble(agentInventory.GrossWeight.Value);
            }

            // Basic and split basic consignments add one produced document that references the
            // master air waybill as prefix-master. For example, prefix 123 and master 45678901
            // give 123-45678901. The return keeps the house branch from running.
            if (agentInventory.ConsignmentCategory
                == ConsignmentCategoryDataRow.BasicConsignment(agentInventory.PersistenceManager)
                || agentInventory.ConsignmentCategory
                   == ConsignmentCategoryDataRow.SplitBasicConsignment(agentInventory.PersistenceManager))
            {
                m_ProducedDocumentValues.Add(
                    new NctsProducedDocumentDefaults(
                        "740",
                        string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster),
                        null));

                return;
            }

            if (agentInventory.ConsignmentCategory
                == ConsignmentCategoryDataRow.HouseConsignment(agentInventory.PersistenceManager)
                || agentInventory.ConsignmentCategory
                   == ConsignmentCategoryDataRow.SplitHouseConsignment(agentInventory.PersistenceManager))
            {
                // House and split house consignments add the master reference plus a second
                // document carrying the house waybill. Any other category adds no documents.
                m_ProducedDocumentValues.Add(
                    new NctsProducedDocumentDefaults(
                        "741",
                        string.Format("{0}-{1}", agentInventory.AirWaybillPrefix, agentInventory.AirWaybillMaster),
                        null));

                m_ProducedDocumentValues.Add(new NctsProducedDocumentDefaults("703", agentInventory.AirWaybillHouse, null));
            }
        }

        private void AddProducedDocumentForExportDeclaration(Shipment shipment)
        {
            // Ocean import shipments contribute no export declaration documents.
            if (shipment.ShipmentType == ShipmentTypeDataRow.OceanImport(shipment.PersistenceManager))
            {
                return;
            }

            // Flattens the declarations of every job on the shipment and drops entries whose
            // declaration is null. ToArray materialises the sequence before any documents are
            // added.
            var declarations =
                shipment.JobHeaders
                        .SelectMany(job => job.JobDeclarations, (job, jobDeclaration) => new { jobHeader = job, jobDeclaration })
                        .Where(c => !c.jobDeclaration.Declaration.IsBusinessObjectNull())
                        .Select(c => c.jobDeclaration.Declaration);

            foreach (var declaration in declarations.ToArray())
            {
                var response = declaration.SadHeader.GetLastResponse();

                // Only declarations whose latest response carries an MRN produce a document, with
                // the MRN as reference and a fixed resource text as other information.
                if (response.IsBusinessObjectNull() || string.IsNullOrEmpty(response.Mrn))
                {
                    continue;
                }

                m_ProducedDocumentValues.Add(
                    new NctsProducedDocumentDefaults("ZZZ", response.Mrn, Resources.NctsDeclarationProducedDocumentOtherInfoChiefExportMrnText));
            }
        }

        private void AddProducedDocumentForHouseBillOfLading(Shipment shipment)
        {
            // Without a master reference, neither document is added, even if a house reference
            // exists.
            if (string.IsNullOrEmpty(shipment.Master))
            {
                return;
            }

            m_ProducedDocumentValues.Add(new NctsProducedDocumentDefaults("704", shipment.Master, null));
            m_ProducedDocumentValues.Add(new NctsProducedDocumentDefaults("714", shipment.House, null));
        }

        private void AddProducedDocumentForMasterBillOfLading(Shipment shipment)
        {
            if (string.IsNullOrEmpty(shipment.Master))
            {
                return;
            }

            m_ProducedDocumentValues.Add(new NctsProducedDocumentDefaults("705", shipment.Master, null));
        }

        private void AddProducedDocumentForHouseAirWaybill(Shipment shipment)
        {
            var formattedMasterReference = GetFormattedMasterReference(shipment);

            if (string.IsNullOrEmpty(formattedMasterReference))
            {
                return;
            }

            m_ProducedDocumentValues.Add(new NctsProducedDocumentDefaults("741", formattedMasterReference, null));
            m_ProducedDocumentValues.Add(new NctsProducedDocumentDefaults("703", shipment.House, null));
        }

        private void AddProducedDocumentForBasicAirWaybill(Shipment shipment)
        {
            var formattedMasterReference = GetFormattedMasterReference(shipment);

            if (string.IsNullOrEmpty(formattedMasterReference))
            {
                return;
            }

            m_ProducedDocumentValues.Add(new NctsProducedDocumentDefaults("740", formattedMasterReference, null));
        }

        private string GetFormattedMasterReference(Shipment shipment)
        {
            string formattedMasterReference = null;

            if (!string.IsNullOrEmpty(shipment.Master))
            {
                // An 11-character master is split after three characters, so 12345678901 becomes
                // 123-45678901. A longer master containing a dash keeps its first three characters
                // and the eight starting at index 4, so 123-45678901XY becomes 123-45678901. Any
                // other master is returned unchanged, and an empty master gives null.
                if (shipment.Master.Length == 11)
                {
                    formattedMasterReference = string.Format("{0}-{1}", shipment.Master.Substring(0, 3), shipment.Master.Substring(3, 8));
                }
                else if (shipment.Master.Length > 11 && shipment.Master.Contains("-"))
                {
                    formattedMasterReference = string.Format("{0}-{1}", shipment.Master.Substring(0, 3), shipment.Master.Substring(4, 8));
                }
                else
                {
                    formattedMasterReference = shipment.Master;
                }
            }

            return formattedMasterReference;
        }

        private void ResetItemSpecificValues()
        {
            m_ProducedDocumentValues = new List<NctsProducedDocumentDefaults>();

            GoodsDescription = string.Empty;
            NumberOfPackages = null;
            GrossMass = null;
        }

        private List<NctsProducedDocumentDefaults> m_ProducedDocumentValues = new List<NctsProducedDocumentDefaults>();
    }
}
