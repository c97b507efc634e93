/*
 * Copies data from a JobHeader onto a Declaration, running at priority 60 in the builder. Populate
 * always links the job header to the declaration. For declaration types other than OLE, it then
 * fills the consignee and consignor parties and a range of SAD header values: packages, trader
 * reference, countries, transport mode, goods description, charges, master UCR and package lines.
 * Most fields are gated by combinations of DeclarationType and JobType. The consignee step also
 * looks up per-CPC supervising office defaults through the persistence manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder
{
    public class JobHeaderDeclarationDefaulter : IDeclarationDefaulter
    {
        /// <summary>
        /// Lower values run earlier. So this runs after the template defaulter (0) and before the
        /// shipment defaulter (70), which can overwrite fields set here.
        /// </summary>
        public int Priority
        {
            get
            {
                return 60;
            }
        }

        public void Populate(Declaration declarationToPopulate, object objectToPopulateFrom)
        {
            // Input that is not a JobHeader is ignored rather than rejected.
            if (!(objectToPopulateFrom is JobHeader))
            {
                return;
            }
            
            var jobHeader = objectToPopulateFrom as JobHeader;

            if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader))
            {
                return;
            }

            // The association is made for every declaration type, including OLE. The OLE check
            // below only gates the field copying.
            jobHeader.AddAssociationToDeclaration(declarationToPopulate);
            
            if (declarationToPopulate.DeclarationType != DeclarationTypeDataRow.OLE(declarationToPopulate.PersistenceManager))
            {
                PopulateConsignee(declarationToPopulate, jobHeader.Consignee);
                PopulateConsignor(declarationToPopulate, jobHeader.Consignor);
                // Both the consignee and consignor steps can set Representation: the consignee for
                // imports, the consignor for exports.
                PopulateDeclarationSimpleValues(declarationToPopulate, jobHeader);
            }
        }

        private static void PopulateDeclarationSimpleValues(Declaration declaration, JobHeader jobHeader)
        {
            if (declaration.DeclarationType != DeclarationTypeDataRow.ELP(declaration.PersistenceManager) 
                && declaration.DeclarationType != DeclarationTypeDataRow.ESP(declaration.PersistenceManager))
            {
                // ELP and ESP declarations leave TotalPackages unset.
                declaration.SadHeader.TotalPackages = jobHeader.Packages;
            }
            // Removes every run of characters other than uppercase A–Z, digits, hyphen and
            // parentheses. Lowercase letters are dropped, not uppercased. For example,
            // "abc/12-X(1)" becomes "12-X(1)".
            declaration.SadHeader.TraderReference = System.Text.RegularExpressions.Regex.Replace(jobHeader.JobReference, "[^A-Z0-9\\-\\(\\)]+", string.Empty);

            if (declaration.DeclarationType != DeclarationTypeDataRow.ICR(declaration.PersistenceManager) &&
                declaration.DeclarationType != DeclarationTypeDataRow.ECR(declaration.PersistenceManager))
            {
                // ICR and ECR declarations skip the dispatch country. Only exports other than ECR
                // get a destination country.
                declaration.SadHeader.DispatchCountry = jobHeader.Origin.Country;
            }

            if (declaration.DeclarationType.IsExport && 
                declaration.DeclarationType != DeclarationTypeDataRow.ECR(declaration.PersistenceManager))
            {
                declaration.SadHeader.DestinationCountry = jobHeader.Destination.Country;
            }

            PopulateBorderTransportMode(declaration, jobHeader);

            if (declaration.DeclarationType != DeclarationTypeDataRow.ESD(declaration.PersistenceManager))
            {
                // Only the first item gets the goods description, uppercased, with null treated as
                // empty. This expects the declaration to already have at least one item.
                declaration.SadHeader.DeclarationItems[0].GoodsDescription = (jobHeader.GoodsDescription ?? string.Empty).ToUpper();
            }
            
            PopulateCharges(declaration, jobHeader);

            // The job's UCR becomes the master UCR only for ocean or road import jobs that have a
            // UCR, and only on IFD, ICR or SFD declarations.
            if ((jobHeader.JobType == JobTypeDataRow.OceanImport(jobHeader.PersistenceManager) || 
                 jobHeader.JobType == JobTypeDataRow.RoadImport(jobHeader.PersistenceManager)) 
                 && !string.IsNullOrEmpty(jobHeader.UniqueConsignmentReference))
            {
                if (declaration.DeclarationType == DeclarationTypeDataRow.IFD(declaration.PersistenceManager) || 
                    declaration.DeclarationType == DeclarationTypeDataRow.ICR(declaration.PersistenceManager) ||
                    declaration.DeclarationType == DeclarationTypeDataRow.SFD(declaration.PersistenceManager))
                {
                    // Skipped when any declaration in jobHeader.Declarations already carries this
                    // UCR as its MasterUcr.
                    if (!jobHeader.Declarations.Any(existingDeclaration => existingDeclaration.SadHeader.MasterUcr == jobHeader.UniqueConsignmentReference))
                    {
                        declaration.SadHeader.MasterUcr = jobHeader.UniqueConsignmentReference;
                    }
                }
            }
            
            PopulatePackages(declaration, jobHeader);
        }

        private static void PopulatePackages(Declaration declaration, JobHeader jobHeader)
        {
            // No package lines are added for OLE declarations, or when Packages is null or 0.
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager) ||
                (!jobHeader.Packages.HasValue || jobHeader.Packages.Value == 0))
            {
                return;
            }

            // Each item gets one new package with marks and kind set. A count above 99999, such as
            // 120000, leaves NumberOfPackages unset on every package.
            foreach (var item in declaration.SadHeader.DeclarationItems)
            {
                var package = item.AddNewPackage();
                if (jobHeader.Packages.Value <= 99999)
                {
                    package.NumberOfPackages = jobHeader.Packages.Value;
                }
                package.Marks = "Addressed";
                package.PackageKind = declaration.PersistenceManager.GetEntity<PackageKind>(CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.PackageKindQueries.GetPackageKindFromCode("CT"));
            }
        }

        /// <summary>
        /// Export and SFD declarations get no freight or transport charges.
        /// </summary>
        private static void PopulateCharges(Declaration declaration, JobHeader jobHeader)
        {
            if (declaration.DeclarationType.IsExport || declaration.DeclarationType == DeclarationTypeDataRow.SFD(declaration.PersistenceManager))
            {
                return;
            }

            declaration.SadHeader.ValueBuildup.FreightChargeAmount = jobHeader.FreightCharges;
            declaration.SadHeader.ValueBuildup.FreightChargeCurr = jobHeader.Currency;
            declaration.SadHeader.ValueBuildup.AirTransportCosts = jobHeader.TransportCosts;
        }

        private static void PopulateBorderTransportMode(Declaration declaration, JobHeader jobHeader)
        {
            // ICR, ECR and SFD declarations leave BorderTransportMode unset.
            if (declaration.DeclarationType == DeclarationTypeDataRow.ICR(declaration.PersistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.ECR(declaration.PersistenceManager) ||
                declaration.DeclarationType == DeclarationTypeDataRow.SFD(declaration.PersistenceManager))
            {
                return;
            }

            TransportMode transportMode;

            // Air job types map to the air mode and road job types to the RoRo mode. Every other
            // job type, ocean or not, falls through to the ocean mode.
            if (jobHeader.JobType == JobTypeDataRow.AirExport(declaration.PersistenceManager) ||
                jobHeader.JobType == JobTypeDataRow.AirImport(declaration.PersistenceManager))
            {
                transportMode = declaration.PersistenceManager.GetEntity<TransportMode>(CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.TransportModeQueries.GetDeclarationAirTransportMode());
            }
            else if (jobHeader.JobType == JobTypeDataRow.RoadExport(declaration.PersistenceManager) ||
                jobHeader.JobType == JobTypeDataRow.RoadImport(declaration.PersistenceManager))
            {
                transportMode = declaration.PersistenceManager.GetEntity<TransportMode>(CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.TransportModeQueries.GetDeclarationRoRoTransportMode());
            }
            else 
            {
                transportMode = declaration.PersistenceManager.GetEntity<TransportMode>(CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.TransportModeQueries.GetDeclarationOceanTransportMode());
            }

            declaration.SadHeader.BorderTransportMode = transportMode;
        }

        /// <summary>
        /// Account, EORI, name and short code are copied even when there is no primary address. A
        /// missing primary address does stop the address fields, representation, deferment,
        /// currency and supervising office steps.
        /// </summary>
        private static void PopulateConsignee(Declaration declaration, Account consignee)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consignee))
            {
                return;
            }

            var declarationConsignee = declaration.SadHeader.ConsigneeParty;
            declarationConsignee.Account = consignee;
            declarationConsignee.TradersIdentityNumber = consignee.Eori;
            declarationConsignee.Name = consignee.Name;
            declarationConsignee.ShortCode = consignee.ShortCode;

            AccountAddress primaryAddress = consignee.Addresses.FirstOrDefault(address => address.IsPrimaryAddress);
            if (BusinessObjectFunctions.IsBusinessObjectNull(primaryAddress))
            {
                return;
            }

            declarationConsignee.Street = primaryAddress.Street1;
            declarationConsignee.City = primaryAddress.City;
            declarationConsignee.PostCode = primaryAddress.PostCode;
            declarationConsignee.Country = primaryAddress.Country;

            // Imports take Representation from the consignee's defaults, but only when the
            // defaults have one.
            if (declaration.DeclarationType.IsImport && !BusinessObjectFunctions.IsBusinessObjectNull(consignee.DeclarationDefaults.Representation))
            {
                declaration.SadHeader.Representation = consignee.DeclarationDefaults.Representation;
            }

            // SFD and export declarations stop here, so deferment, invoice currency and
            // supervising office are only set for other declaration types.
            if (declaration.DeclarationType == DeclarationTypeDataRow.SFD(declaration.PersistenceManager) || declaration.DeclarationType.IsExport)
            {
                return;
            }

            // Deferment is copied only when the account always uses deferment and has a DAN
            // prefix.
            if (consignee.DeclarationDefaults.AlwaysUseDeferment && !BusinessObjectFunctions.IsBusinessObjectNull(consignee.DeclarationDefaults.DanPrefix))
            {
                declaration.SadHeader.FirstDanPrefix = consignee.DeclarationDefaults.DanPrefix;
                declaration.SadHeader.FirstDefermentNumber = consignee.DeclarationDefaults.DefermentNumber;
            }

            if (!BusinessObjectFunctions.IsBusinessObjectNull(consignee.Currency))
            {
                declaration.SadHeader.InvoiceAmountCurrency = consignee.Currency;
            }

            PopulateQuasalixSupervisingOffice(declaration, consignee);
        }

        /// <summary>
        /// Loads the consignee's CPC default rows. If there are none, no item is touched.
        /// </summary>
        private static void PopulateQuasalixSupervisingOffice(Declaration declaration, Account consignee)
        {
            var manager = declaration.PersistenceManager;

            var crmCpcDefaults = manager.GetEntities<CrmCpcDefault>(
                RdbLibrary.CrmCpcDefaultQueries.GetCrmCpcDefault(consignee.AccountID));

            if (!crmCpcDefaults.Any())
            {
                return;
            }

            PopulateQuasalixSupervisingOffice(
                manager, 
                declaration.SadHeader.DeclarationItems, 
                crmCpcDefaults, 
                consignee);
        }

        /// <summary>
        /// For each item with a CPC, takes the first default whose CpcCode matches
        /// case-insensitively. It looks up the office by the default office ID when there is one,
        /// otherwise by the user office ID. The item's supervising office party is then created if
        /// missing and overwritten from that office.
        /// </summary>
        private static void PopulateQuasalixSupervisingOffice(
            PersistenceManager manager,
            IEnumerable<DeclarationItem> items,
            IList<CrmCpcDefault> crmCpcDefaults,
            Account consignee)
        {
            foreach (var item in items)
            {
                var cpcCode = item.CustomsProcedureCode;

                if (string.IsNullOrEmpty(cpcCode))
                {
                    continue;
                }

                var crmCpcDefault = crmCpcDefaults.FirstOrDefault(x => x.CpcCode.Equals(cpcCode, StringComparison.InvariantCultureIgnoreCase));

                if (BusinessObjectFunctions.IsBusinessObjectNull(crmCpcDefault))
                {
                    continue;
                }

                var supervisingOffice =
                    manager.GetEntity<QuasalixSupervisingOffice>(
                        crmCpcDefault.QuasalixSupervisingOfficeDefaultID.HasValue
                            ? RdbLibrary.QuasalixSupervisingOfficeQueries.GetSupervisingOfficeById(crmCpcDefault.QuasalixSupervisingOfficeDefaultID.Value)
                            : RdbLibrary.QuasalixSupervisingOfficeQueries.GetSupervisingOfficeById(crmCpcDefault.QuasalixSupervisingOfficeUserID.Value));

                var quasalixSupervisingOffice = item.QuasalixSupervisingOffice;

                if (BusinessObjectFunctions.IsBusinessObjectNull(quasalixSupervisingOffice))
                {
                    quasalixSupervisingOffice = QuasalixSupervisingOfficeParty.Create(item);
                }

                quasalixSupervisingOffice.Account = consignee;
                quasalixSupervisingOffice.AccountID = consignee.AccountID;
                quasalixSupervisingOffice.City = supervisingOffice.City;
                quasalixSupervisingOffice.Name = supervisingOffice.Name;
                quasalixSupervisingOffice.Street = supervisingOffice.Street;
                quasalixSupervisingOffice.PostCode = supervisingOffice.PostCode;
                quasalixSupervisingOffice.Country = supervisingOffice.Country;
                quasalixSupervisingOffice.CountryID = supervisingOffice.CountryID;
            }
        }

        /// <summary>
        /// Mirrors PopulateConsignee for the consignor party, without the deferment, currency or
        /// supervising office steps.
        /// </summary>
        private static void PopulateConsignor(Declaration declaration, Account consignor)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(consignor))
            {
                return;
            }

            var declarationConsignor = declaration.SadHeader.ConsignorParty;
            declarationConsignor.Account = consignor;
            declarationConsignor.TradersIdentityNumber = consignor.Eori;
            declarationConsignor.Name = consignor.Name;
            declarationConsignor.ShortCode = consignor.ShortCode;

            AccountAddress primaryAddress = consignor.Addresses.FirstOrDefault(address => address.IsPrimaryAddress);
            if (BusinessObjectFunctions.IsBusinessObjectNull(primaryAddress))
            {
                return;
            }

            declarationConsignor.Street = primaryAddress.Street1;
            declarationConsignor.City = primaryAddress.City;
            declarationConsignor.PostCode = primaryAddress.PostCode;
            declarationConsignor.Country = primaryAddress.Country;

            if (declaration.DeclarationType.IsExport)
            {
                // Exports take Representation from the consignor's defaults without a null check,
                // replacing any value set earlier.
                declaration.SadHeader.Representation = consignor.DeclarationDefaults.Representation;
            }
        }
    }
}
