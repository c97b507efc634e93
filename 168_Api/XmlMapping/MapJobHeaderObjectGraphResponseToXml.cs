/*
 * Converts a JobHeader business object into an instance of the serializable jobHeader class and
 * returns its XML. After validating the input, MapJobHeaderToSerializeBusinessObject copies the
 * scalar fields, chooses port codes based on the job type, sets optional values and their
 * Specified flags, and then calls MapParties and CreateParty for customer, consignee and shipper.
 * External job references are fetched through the job header's persistence manager. Any exception
 * during mapping, including a null dereference inside a party's address, is logged and reported as
 * a generic error with an empty result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapJobHeaderObjectGraphResponseToXml : IMapBusinessObjectToXml
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #region Implementation of IMapBusinessObjectToXml

        public string MapBusinessObjectToXml(CYRETIXBusinessObject businessObject, List<string> errors)
        {

            if (BusinessObjectFunctions.IsBusinessObjectNull(businessObject))
            {
                errors.Add("BusinessObject is null");
                return string.Empty;
            }

            if (!(businessObject is JobHeader))
            {
                errors.Add("BusinessObject is not JobHeader");
                return string.Empty;
            }
            try
            {
                var jobHeader = businessObject as JobHeader;
                // jobHeader (lower case) is the serializable target type, and JobHeader is the
                // persisted business object it is filled from.
                var serializeBusinessObject = new jobHeader();
                MapJobHeaderToSerializeBusinessObject(serializeBusinessObject, jobHeader);
                return CYRETIX.Common.Utilities.SerializeObjectToXml(serializeBusinessObject);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred", ex);
                errors.Add("Error generating response");
            }
            return string.Empty;
        }

        #endregion

        private static void MapJobHeaderToSerializeBusinessObject(jobHeader jobHeaderToMap, JobHeader jobHeader)
        {
            jobHeaderToMap.jobReference = jobHeader.JobReference;
            // The job type is resolved first because the port mapping below depends on its code.
            jobHeaderToMap.jobType = GetJobType(jobHeader.JobType);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Destination))
            {
                // Air jobs, whose codes start with "A" (AI or AE), use the IATA port code; every
                // other case, including an unrecognised type that maps to an empty string, falls
                // through to the location's Code.
                jobHeaderToMap.destinationPort = jobHeaderToMap.jobType.StartsWith("A")
                                                     ? new unLocation { portCode = jobHeader.Destination.IataPortCode }
                                                    : new unLocation { portCode = jobHeader.Destination.Code };
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Origin))
            {
                jobHeaderToMap.originPort = jobHeaderToMap.jobType.StartsWith("A")
                                                    ? new unLocation { portCode = jobHeader.Origin.IataPortCode }
                                                    : new unLocation { portCode = jobHeader.Origin.Code };
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Currency))
            {
                jobHeaderToMap.currency = new currency { currencyCode = jobHeader.Currency.Code };
            }

            if (jobHeader.Packages != null)
            {
                // InvariantCulture keeps the package count's text form independent of the server's
                // culture settings.
                jobHeaderToMap.packages = jobHeader.Packages.Value.ToString(CultureInfo.InvariantCulture);
            }
            if (jobHeader.GrossWeight != null)
            {
                // The weight is narrowed to float for the target field, and the Specified flag is
                // set alongside it so the value is treated as present.
                jobHeaderToMap.grossWeight = (float)jobHeader.GrossWeight.Value;
                jobHeaderToMap.grossWeightSpecified = true;
            }

            // Each nullable amount is copied only when it has a value, with its Specified flag set
            // at the same time; amounts that are absent leave both untouched.
            if (jobHeader.FreightCharges != null)
            {
                jobHeaderToMap.freightCharges = jobHeader.FreightCharges.Value;
                jobHeaderToMap.freightChargesSpecified = true;
            }

            if (jobHeader.TransportCosts != null)
            {
                jobHeaderToMap.transportCosts = jobHeader.TransportCosts.Value;
                jobHeaderToMap.transportCostsSpecified = true;
            }

            if (!string.IsNullOrEmpty(jobHeader.GoodsDescription))
            {
                jobHeaderToMap.goodsDescription = jobHeader.GoodsDescription;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.CommunityTransitStatus))
            {
                jobHeaderToMap.communityTransit = new communityTransit { communityTransitCode = jobHeader.CommunityTransitStatus.Code };
            }

            if (!string.IsNullOrEmpty(jobHeader.UniqueConsignmentReference))
            {
                jobHeaderToMap.uniqueConsignmentReference = jobHeader.UniqueConsignmentReference;
            }

            // Whenever Finalised is non-null, HasValue is true, so finalised is written as true
            // whenever a value exists.
            if (jobHeader.Finalised != null)
            {
                jobHeaderToMap.finalised = jobHeader.Finalised.HasValue;
                jobHeaderToMap.finalisedSpecified = true;
            }

            MapParties(jobHeaderToMap, jobHeader);

            // The Select is lazy; ToList runs the persistence query once so that Count and the
            // assignment use the same materialised list.
            var extRef = GetJobReference(jobHeader).Select(
                jobReference =>
                new reference
                    {
                        referenceNumber = jobReference.ReferenceNumber,
                        referenceTypeCode = jobReference.Code
                    }).ToList();

            // When the query returns no references, externalJobReferences is left as it was rather
            // than set to an empty list.
            if (extRef.Count > 0)
            {
                jobHeaderToMap.externalJobReferences = extRef;
            }
        }

        /// <summary>
        /// Uses the job header's own persistence manager and queries JobReference rows by
        /// JobHeaderID.
        /// </summary>
        private static IEnumerable<JobReference> GetJobReference(JobHeader jobHeader)
        {
            PersistenceManager persistenceManager = jobHeader.PersistenceManager;
            return persistenceManager.GetEntities<JobReference>(CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.JobReferenceQueries.GetJobReferenceByJobHeader(jobHeader.JobHeaderID));
        }

        /// <summary>
        /// The job type is compared in turn against the four lookup rows fetched through its own
        /// persistence manager; a type matching none of them returns an empty string, which is then
        /// assigned as jobType.
        /// </summary>
        private static string GetJobType(CYRETIX.Sequoia.BusinessObjectModel.JobType jobType)
        {

            var persistenceManager = jobType.PersistenceManager;

            if (jobType == JobTypeDataRow.AirImport(persistenceManager))
            {
                return "AI";
            }

            if (jobType == JobTypeDataRow.AirExport(persistenceManager))
            {
                return "AE";
            }

            if (jobType == JobTypeDataRow.OceanImport(persistenceManager))
            {
                return "OI";
            }

            if (jobType == JobTypeDataRow.OceanExport(persistenceManager))
            {
                return "OE";
            }

            return string.Empty;
        }

        /// <summary>
        /// Each party is mapped only when present, and the Consignor goes into the shipper element.
        /// </summary>
        private static void MapParties(jobHeader jobHeaderToMap, JobHeader jobHeader)
        {

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Customer))
            {
                jobHeaderToMap.customer = CreateParty(jobHeader.Customer);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Consignee))
            {
                jobHeaderToMap.consignee = CreateParty(jobHeader.Consignee);
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.Consignor))
            {
                jobHeaderToMap.shipper = CreateParty(jobHeader.Consignor);
            }
        }

        /// <summary>
        /// PrimaryAddress, its Country and the account's Country are dereferenced without checks,
        /// so a missing one throws and the whole mapping ends in the caller's catch.
        /// isPrimaryAddress and isCustomer are set to true for every party mapped, including
        /// consignee and shipper.
        /// </summary>
        private static account CreateParty(CYRETIX.Sequoia.BusinessObjectModel.Account accountToMapFrom)
        {
            return new account
                       {
                           shortCode = accountToMapFrom.ShortCode,
                           accountNumber = accountToMapFrom.AccountNumber,
                           name = accountToMapFrom.Name,
                           eori = accountToMapFrom.Eori,
                           address =
                               new accountAddress
                                   {
                                       street1 = accountToMapFrom.PrimaryAddress.Street1,
                                       street2 = accountToMapFrom.PrimaryAddress.Street2,
                                       street3 = accountToMapFrom.PrimaryAddress.Street3,
                                       city = accountToMapFrom.PrimaryAddress.City,
                                       postCode = accountToMapFrom.PrimaryAddress.PostCode,
                                       countryCode = accountToMapFrom.PrimaryAddress.Country.IsoCode,
                                       isPrimaryAddress = true,
                                       description = accountToMapFrom.PrimaryAddress.Description
                                   },
                           mainPhone = accountToMapFrom.MainPhone,
                           fax = accountToMapFrom.Fax,
                           website = accountToMapFrom.Website,
                           isCustomer = true,
                           countryCode = accountToMapFrom.Country.IsoCode
                       };
        }
    }
}
