/*
 * Turns a job header XML string into an IJobHeader domain entity. The XML has its namespaces
 * stripped and is deserialized into the generated jobHeader type. The provider then creates an
 * empty entity, and MapJobHeader fills it. Plain values are copied directly, while job type,
 * community transit, origin and destination locations and currency become Guid ids, either from
 * constants or from the lookup service. Any exception during mapping is logged and rethrown, so
 * callers still see the failure.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.JobService.Constants;
using Omu.ValueInjecter;
using PortType = CYRETIX.Sequoia.Api.Common.Domain.PortType;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.JobService.JobServiceImpl
{
    /// <summary>
    /// Xml To Job Header Mapper
    /// </summary>
    public class XmlToJobHeaderMapper
    {
        
        /// <summary>
        /// One logger is shared by all instances; it is keyed on this class's type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Supplies the Id written to the Created and Modified audit fields of every mapped header.
        /// </summary>
        private readonly ICredential m_UserCredential;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlToJobHeaderMapper"/> class.
        /// </summary>
        /// <param name="xmlSerialization">The XML serialization.</param>
        /// <param name="domainEntitiesProvider">
        /// The domain Entities Provider.
        /// </param>
        /// <param name="userCredential">The user credential.</param>
        /// <param name="lookupService"> The look up service</param>
        public XmlToJobHeaderMapper(IXmlSerialization xmlSerialization, IDomainEntitiesProvider domainEntitiesProvider, ICredential userCredential,ISequoiaEntityLookupService lookupService)
        {
            m_XmlSerialization = xmlSerialization;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_UserCredential = userCredential;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Mapping from an XML (string format) to Job Header object
        /// </summary>
        /// <param name="xml">
        /// The xml to be mapped
        /// </param>
        /// <returns>
        /// Job Header Domain Object
        /// </returns>
        public IJobHeader DoMapping(string xml)
        {
            try
            {
                // Each call builds a fresh set of overrides that sets Xmlns false for the header
                // and each nested type. The set is passed together with the namespace-free text
                // from the next step.
                var overrides = new XmlAttributeOverrides();
                overrides.Add(typeof(jobHeader), new XmlAttributes() { Xmlns = false });
                overrides.Add(typeof(account), new XmlAttributes() { Xmlns = false });
                overrides.Add(typeof(communityTransit), new XmlAttributes() { Xmlns = false });
                overrides.Add(typeof(currency), new XmlAttributes() { Xmlns = false });
                overrides.Add(typeof(unLocation), new XmlAttributes() { Xmlns = false });
                overrides.Add(typeof(PortType), new XmlAttributes() { Xmlns = false });                

                string cleanXmlString = m_XmlSerialization.RemoveAllNamespaces(xml);
                var convertedJobHeader = m_XmlSerialization.DeserializeFromXml<CYRETIX.Sequoia.Api.Common.Domain.jobHeader>(cleanXmlString, overrides);

                // A null result from deserialization is returned as null, without creating an
                // entity.
                if (convertedJobHeader == null)
                {
                    return null;
                }

                // The entity comes from the provider rather than from a constructor, and it is
                // only filled in after deserialization has succeeded.
                var job = m_DomainEntitiesProvider.CreateSequoiaEntity<IJobHeader>();
                MapJobHeader(job, convertedJobHeader);
                return job;
            }
            catch (Exception ex)
            {
                // The error is logged here and rethrown with the original stack trace, so callers
                // still have to handle it.
                Logger.Error(x => x.Message("An unexpected exception occured when mapping from JobHeader XML to a domain object").Exception(ex));
                throw;
            }
        }       

        /// <summary>
        /// Mappings from the SOAP XML job header object to an NHibernate domain object
        /// </summary>
        /// <param name="domainObject">Instance of the NHibernate domain object <see cref="IJobHeader"/> </param>
        /// <param name="job">The object from the request</param>
        private void MapJobHeader(IJobHeader domainObject, jobHeader job)
        {                       
            domainObject.JobReference = job.jobReference;
            domainObject.GoodsDescription = job.goodsDescription;
            domainObject.UniqueConsignmentReference = job.uniqueConsignmentReference;            

            // Now is read separately for each field, so it is local time and CreatedOn and
            // ModifiedOn can differ by a few ticks.
            domainObject.CreatedOn = DateTime.Now;
            domainObject.CreatedBy = m_UserCredential.Id;
            domainObject.ModifiedOn = DateTime.Now;
            domainObject.ModifiedBy = m_UserCredential.Id;            

            // handle nullable primitive types

            if (!string.IsNullOrEmpty(job.packages))
            {
                // packages is text, so a non-numeric value throws FormatException and a value
                // beyond the int range throws OverflowException. If it is empty, Packages is left
                // unset.
                domainObject.Packages = Convert.ToInt32(job.packages);
            }

            // The XxxSpecified flags show whether the element was present. An absent weight,
            // charge or cost leaves the entity's value untouched instead of setting it to zero.
            if (job.grossWeightSpecified)
            {
                domainObject.GrossWeight = Convert.ToDecimal(job.grossWeight);
            }

            if (job.freightChargesSpecified)
            {
                domainObject.FreightCharges = job.freightCharges;
            }            

            if (job.transportCostsSpecified)
            {
                domainObject.TransportCosts = job.transportCosts;
            }
            
            // These ids are resolved one after another. Every lookup except job type yields null
            // when its input is missing or matches nothing.
            domainObject.JobTypeId = GetJobType(job);
            domainObject.CommunityTransitId = GetCommunityTransit(job);
            domainObject.OriginLocationId = LookupUnLocation(job.originPort);
            domainObject.DestinationLocationId = LookupUnLocation(job.destinationPort);
            domainObject.CurrencyId = LookupCurrency(job.currency);
        }        

        private Guid? LookupCurrency(currency currency)
        {
            if (currency == null || string.IsNullOrEmpty(currency.currencyCode))
            {
                return null;
            }
            // The currency code is placed into a filter template. If no lookup matches, the method
            // returns null rather than throwing.
            var currencyLookup = m_LookupService.GetSingleLookup<ICurrencyLookup>("Code = '{0}'", currency.currencyCode);
            if (currencyLookup == null)
            {
                return null;
            }
            return currencyLookup.Id;
           
        }

        private Guid? LookupUnLocation(unLocation unLocation)
        {
            if (unLocation == null || string.IsNullOrEmpty(unLocation.portCode))
            {
                return null;
            }
            // Only the IATA port type searches IataPortCode. Every other port type searches
            // OceanPortCode.
            var portType = unLocation.portType == PortType.IATA ? "IataPortCode = '{0}'" : "OceanPortCode = '{0}'";
                      
            var unLocationLookup = m_LookupService.GetSingleLookup<IUnLocationLookup>(portType, unLocation.portCode);
            if (unLocationLookup == null)
            {
                return null;
            }
            return unLocationLookup.Id;
        }


        private Guid? GetCommunityTransit(jobHeader job)
        {
            if (job.communityTransit == null || string.IsNullOrEmpty(job.communityTransit.communityTransitCode))
            {
                return null;
            }
            // The code is right-padded to two characters before lookup. For example, "A" becomes
            // "A " while "AB" is unchanged.
            var communityTransits = m_LookupService.GetSingleLookup<ICommunityTransitLookup>("Code = '{0}'", job.communityTransit.communityTransitCode.PadRight(2, ' '));
            if (communityTransits == null)
            {
                return null;
            }
            return communityTransits.Id;
           
        }

        /// <summary>
        /// Always returns a Guid, never null. A null jobType throws from ToUpper, and DoMapping
        /// logs and rethrows that exception.
        /// </summary>
        private Guid GetJobType(jobHeader job)
        {
            // The comparison ignores case, so "ai" maps to AirImport.
            switch (job.jobType.ToUpper())
            {
                case "AI":
                    return Constants.JobType.AirImport;
                case "AE":
                    return Constants.JobType.AirExport;
                case "OI":
                    return Constants.JobType.OceanImport;
                case "RI":
                    return Constants.JobType.RoadImport;
                case "RE":
                    return Constants.JobType.RoadExport;
                // Any code not listed, such as "OE" or "XX", falls through to OceanExport.
                default:
                    return Constants.JobType.OceanExport;
            }
        }
    }
}
