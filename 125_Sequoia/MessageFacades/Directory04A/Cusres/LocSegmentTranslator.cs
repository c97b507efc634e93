/*
 * Copies location segment data from CUSRES, CUSRES report and UKCRES messages onto a
 * SadAcceptanceResponse, or writes it as XML elements under a header. Each location part is
 * optional and is handled only when present, so an absent part leaves its target untouched. In the
 * response overloads, the last three characters of the goods location code serve as a shed code,
 * which is resolved to a Shed through the response's own PersistenceManager. EPU number and EPS
 * identity are combined into one response property, but they are written as two separate XML
 * elements.
 */
namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    using FensaFen.Persistence;

    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;

    using System.Xml.Linq;

    internal static class LocSegmentTranslator
    {
        /// <summary>
        /// For a CUSRES message, the customs location where the entry was submitted fills
        /// EntryEpuNumber. The report overload puts that same location into GoodsLocationEpuNumber
        /// instead.
        /// </summary>
        internal static void HandleLocSegments(SadAcceptanceResponse sadAcceptanceResponse, CusresMessage message)
        {
            if (message.LocGoodsLocation != null)
            {
                sadAcceptanceResponse.GoodsLocationCode = message.LocGoodsLocation.Code;
                // For example, the code "ABC123" gives the shed code "123".
                sadAcceptanceResponse.Shed = GetShedFromCode(
                    sadAcceptanceResponse.GoodsLocationCode.Substring(sadAcceptanceResponse.GoodsLocationCode.Length - 3),
                    sadAcceptanceResponse.PersistenceManager);
            }

            if (message.LocOfficeOfImportExport != null)
            {
                sadAcceptanceResponse.AcceptanceEpuNumber = message.LocOfficeOfImportExport.EpuNumber + message.LocOfficeOfImportExport.EpsIdentity;
            }

            if (message.LocCustomsLocationWhereEntrySubmitted != null)
            {
                sadAcceptanceResponse.EntryEpuNumber = message.LocCustomsLocationWhereEntrySubmitted.EpuNumber + message.LocCustomsLocationWhereEntrySubmitted.EpsIdentity;
            }
        }

        internal static void HandleLocSegments(SadAcceptanceResponse sadAcceptanceResponse, CusresReportMessage message)
        {
            if (message.GoodsLocation != null)
            {
                sadAcceptanceResponse.GoodsLocationCode = message.GoodsLocation.Code;

                // A code shorter than three characters is still stored but skips the shed lookup,
                // because Substring would otherwise get a negative start index and throw.
                if (message.GoodsLocation.Code.Length >= 3)
                {
                    sadAcceptanceResponse.Shed = GetShedFromCode(
                        sadAcceptanceResponse.GoodsLocationCode.Substring(sadAcceptanceResponse.GoodsLocationCode.Length - 3),
                        sadAcceptanceResponse.PersistenceManager);
                }
            }

            if (message.OfficeOfImportExport != null)
            {
                sadAcceptanceResponse.AcceptanceEpuNumber = message.OfficeOfImportExport.EpuNumber + message.OfficeOfImportExport.EpsIdentity;
            }

            if (message.CustomsLocationWhereEntrySubmitted != null)
            {
                sadAcceptanceResponse.GoodsLocationEpuNumber = message.CustomsLocationWhereEntrySubmitted.EpuNumber + message.CustomsLocationWhereEntrySubmitted.EpsIdentity;
            }
        }

        /// <summary>
        /// Mirrors the report overload for XML: it writes the goods location code unchanged and the
        /// office EPU and EPS values as separate elements, with no shed lookup.
        /// </summary>
        internal static void HandleLocSegments(XElement header, CusresReportMessage message)
        {
            if (message.GoodsLocation != null)
            {
                XmlPopulator.PopulateElement(header, "goodsLocation", "value", message.GoodsLocation.Code);
            }

            if (message.OfficeOfImportExport != null)
            {
                XmlPopulator.PopulateElement(header, "officeOfImportExportEpu", "value", message.OfficeOfImportExport.EpuNumber);
                XmlPopulator.PopulateElement(header, "officeOfImportExportEps", "value", message.OfficeOfImportExport.EpsIdentity);
            }

            if (message.CustomsLocationWhereEntrySubmitted != null)
            {
                XmlPopulator.PopulateElement(header, "customsLocationWhereEntrySubmittedEpu", "value", message.CustomsLocationWhereEntrySubmitted.EpuNumber);
                XmlPopulator.PopulateElement(header, "customsLocationWhereEntrySubmittedEps", "value", message.CustomsLocationWhereEntrySubmitted.EpsIdentity);
            }
        }

        /// <summary>
        /// For UKCRES, GoodsLocationEpuNumber comes from the office responsible for the location of
        /// goods, and EntryEpuNumber is not set.
        /// </summary>
        internal static void HandleLocSegments(SadAcceptanceResponse sadAcceptanceResponse, UkcresMessage message)
        {
            if (message.LocGoodsLocation != null)
            {
                sadAcceptanceResponse.GoodsLocationCode = message.LocGoodsLocation.Code;
                sadAcceptanceResponse.Shed = GetShedFromCode(
                    sadAcceptanceResponse.GoodsLocationCode.Substring(sadAcceptanceResponse.GoodsLocationCode.Length - 3),
                    sadAcceptanceResponse.PersistenceManager);
            }

            if (message.LocOfficeOfImportExport != null)
            {
                sadAcceptanceResponse.AcceptanceEpuNumber = message.LocOfficeOfImportExport.EpuNumber + message.LocOfficeOfImportExport.EpsIdentity;
            }

            if (message.LocOfficeResponsibleForLocationOfGoods != null)
            {
                sadAcceptanceResponse.GoodsLocationEpuNumber = message.LocOfficeResponsibleForLocationOfGoods.EpuNumber + message.LocOfficeResponsibleForLocationOfGoods.EpsIdentity;
            }
        }

        /// <summary>
        /// Runs one query per call, and the caller assigns the result to Shed without any check.
        /// </summary>
        private static Shed GetShedFromCode(string shedLocationCode, PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<Shed>(RdbQueryLibrary.GetShedFromShedCode(shedLocationCode));
        }

        /// <summary>
        /// Uses the same element names as the report overload but reads the CUSRES message's
        /// Loc-prefixed properties, so both message kinds produce matching location elements.
        /// </summary>
        internal static void HandleLocSegments(XElement header, CusresMessage message)
        {
            if (message.LocGoodsLocation != null)
            {
                XmlPopulator.PopulateElement(header, "goodsLocation", "value", message.LocGoodsLocation.Code);
            }

            if (message.LocOfficeOfImportExport != null)
            {
                XmlPopulator.PopulateElement(header, "officeOfImportExportEpu", "value", message.LocOfficeOfImportExport.EpuNumber);
                XmlPopulator.PopulateElement(header, "officeOfImportExportEps", "value", message.LocOfficeOfImportExport.EpsIdentity);
            }

            if (message.LocCustomsLocationWhereEntrySubmitted != null)
            {
                XmlPopulator.PopulateElement(header, "customsLocationWhereEntrySubmittedEpu", "value", message.LocCustomsLocationWhereEntrySubmitted.EpuNumber);
                XmlPopulator.PopulateElement(header, "customsLocationWhereEntrySubmittedEps", "value", message.LocCustomsLocationWhereEntrySubmitted.EpsIdentity);
            }
        }
    }
}
