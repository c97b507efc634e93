/*
 * Builds and checks departure records for goods, each created from a legacy declaration, a CDS
 * declaration or an offline CDS export declaration. Each Create overload sets the initial state,
 * arrival time, UCR, movement reference and audit fields from its source. The withdrawal and
 * retransmission checks are lazy sequences that run ordered checks, stop at the first failure and
 * so yield at most one result. BeforeSave refreshes the audit fields and fills in a missing
 * movement reference. Deleting a record also deletes its job task status and the link row that
 * joins them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Common.EntityModel;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Business object over the DepHeaderDataRow row type. Every state, type and status row it
    /// compares against is fetched through the inherited PersistenceManager.
    /// </summary>
    [Serializable]
    public sealed class DepHeader : DepHeaderDataRow
    {
        #region constructors

        /// <summary>Default constructor.</summary>
        private DepHeader() : this(null) { }

        /// <summary>
        /// Constructor used to build an instance from a DataRowBuilder. The private parameterless
        /// constructor passes null to it.
        /// </summary>
        public DepHeader(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Properties

        /// <summary>
        /// Compared with the offline CDS declaration's DeclarationStatusID in
        /// DeclarationStatePermitsResubmission. When the two match, the UCR pattern branch cannot
        /// permit resubmission.
        /// </summary>
        private Guid m_CdsOfflineExportDeclarationDucrDoesNotExistState = new Guid("A134A328-DDBE-4A9E-BB54-C150032DEF34");

        public DepHeader Self { get { return this; } }

        /// <summary>
        /// Read through the JobTaskStatusDepHeader link row. When there is no link, the persistence
        /// manager's null entity is returned rather than null, so callers test it with
        /// IsBusinessObjectNull instead of a null check.
        /// </summary>
        public JobTaskStatus JobTaskStatus
        {
            get
            {
                if (JobTaskStatusDepHeader.IsBusinessObjectNull()) return PersistenceManager.GetNullEntity<JobTaskStatus>();
                return JobTaskStatusDepHeader.JobTaskStatus;
            }
        }

        /// <summary>
        /// Returns the response with the newest ResponseDateTime. Responses with equal times keep
        /// collection order, because OrderByDescending is a stable sort. With no responses it
        /// returns the null entity, not null.
        /// </summary>
        public DepResponse LatestDepResponse
        {
            get
            {
                if (DepResponses.Count == 0) return PersistenceManager.GetNullEntity<DepResponse>();

                return DepResponses.OrderByDescending(response => response.ResponseDateTime).FirstOrDefault();
            }
        }

        /// <summary>
        /// Setting true deletes the link row to the job task status before the record is flagged.
        /// Setting false only clears the flag and does not bring the link back.
        /// </summary>
        public override bool IsDeleted { get
        {
            return base.IsDeleted;
        }
        set
        {
            if (value == true)                
            {
                JobTaskStatusDepHeader.Delete();
            }

            base.IsDeleted = value;
        } 
        }    
        #endregion

        #region Methods

        ///<summary>
        /// This creates a new DepHeader using the updated sad and offline entry xml
        ///</summary>
        public static DepHeader Create(Declaration exportDeclaration)
        {
            // create the new dep header record
            var newRecord = Create<DepHeader>(exportDeclaration.PersistenceManager);
            // Every overload starts a new record in the Created state.
            newRecord.DepState                  = DepStateDataRow.Created(exportDeclaration.PersistenceManager);
            newRecord.ArrivalDateTime           = DateTime.Now;
            newRecord.Declaration               = exportDeclaration;
            // Takes the UCR and part number from the offline entry or the SAD header, depending on
            // the declaration type.
            SetDeclarationUcr(newRecord, exportDeclaration);
            // Only this overload makes its own reference. The CDS overloads copy the MRN from
            // their declaration.
            newRecord.MovementReference         = CreateUniqueReference();
            // CreatedOn comes from a separate DateTime.Now call, so it can differ slightly from
            // ArrivalDateTime.
            newRecord.CreatedOn                 = DateTime.Now;
            newRecord.CreatedBy                 = exportDeclaration.PersistenceManager.GetLoggedInUserId();
            // The Modified fields copy the Created fields, so a new record shows no later edit
            // until BeforeSave overwrites them.
            newRecord.ModifiedOn                = newRecord.CreatedOn;
            newRecord.ModifiedBy                = newRecord.CreatedBy;

            return newRecord;
        }

        /// <summary>
        /// This creates a new DepHeader using an updated Cds xml declaration.
        /// </summary>
        public static DepHeader Create(CdsDeclaration exportDeclaration)
        {
            var newRecord = Create<DepHeader>(exportDeclaration.PersistenceManager);
            newRecord.DepState = DepStateDataRow.Created(exportDeclaration.PersistenceManager);
            newRecord.ArrivalDateTime = DateTime.Now;
            newRecord.CdsDeclaration = exportDeclaration;
            // Unlike the legacy overload, this one leaves DeclarationUcrPartNumber unset.
            newRecord.DeclarationUcr = exportDeclaration.DeclarationUcr;
            newRecord.MovementReference = exportDeclaration.MovementReferenceNumber;
            newRecord.CreatedOn = DateTime.Now;
            newRecord.CreatedBy = exportDeclaration.PersistenceManager.GetLoggedInUserId();
            newRecord.ModifiedOn = newRecord.CreatedOn;
            newRecord.ModifiedBy = newRecord.CreatedBy;

            return newRecord;
        }

        /// <summary>
        /// Offline CDS variant. It takes the UCR from UniqueConsignmentReference and copies the
        /// MRN, which may be empty; BeforeSave fills in an empty reference later.
        /// </summary>
        public static DepHeader Create(CdsOfflineExportDeclaration cdsOfflineExportDeclaration)
        {
            var newRecord = Create<DepHeader>(cdsOfflineExportDeclaration.PersistenceManager);
            newRecord.DepState = DepStateDataRow.Created(cdsOfflineExportDeclaration.PersistenceManager);
            newRecord.ArrivalDateTime = DateTime.Now;
            newRecord.CdsOfflineExportDeclaration = cdsOfflineExportDeclaration;
            newRecord.DeclarationUcr = cdsOfflineExportDeclaration.UniqueConsignmentReference;
            newRecord.MovementReference = cdsOfflineExportDeclaration.MovementReferenceNumber;
            newRecord.CreatedOn = DateTime.Now;
            newRecord.CreatedBy = cdsOfflineExportDeclaration.PersistenceManager.GetLoggedInUserId();
            newRecord.ModifiedOn = newRecord.CreatedOn;
            newRecord.ModifiedBy = newRecord.CreatedBy;

            return newRecord;
        }

        /// <summary>
        /// Builds a 25-character string from digits and uppercase letters, drawing one random byte
        /// for each character from a cryptographic generator.
        /// </summary>
        private static string CreateUniqueReference()
        {
            var sb = new StringBuilder();

            const string guidDigits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            using (var rand = RandomNumberGenerator.Create())
            {
                var buffer = new byte[1];

                for (int i = 0; i < 25; i++)
                {
                    // Bytes of 252 and above are drawn again, because 252 = 7 × 36. The kept
                    // values 0–251 map each of the 36 characters to exactly 7 byte values, so the
                    // first characters are not favoured. For example, 251 % 36 = 35 gives 'Z'.
                    do
                    {
                        rand.GetBytes(buffer);
                    } while (buffer[0] >= 252);

                    // Index 0–9 gives a digit and 10–35 gives a letter, e.g. 10 gives 'A'.
                    sb.Append(guidDigits.Substring(buffer[0] % 36, 1));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// OLE declarations take the consignment reference and part number from the offline entry.
        /// Every other type uses the SAD header.
        /// </summary>
        private static void SetDeclarationUcr(DepHeader newRecord, Declaration declaration)
        {
            if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
            {
                newRecord.DeclarationUcr        = declaration.OfflineEntry.ConsignmentReference;
                newRecord.DeclarationUcrPartNumber = declaration.OfflineEntry.PartNumber;
            }
            else
            {
                newRecord.DeclarationUcr            = declaration.SadHeader.DeclarationUcr;
                newRecord.DeclarationUcrPartNumber  = declaration.SadHeader.DeclartionUcrPartNumber;
            }
        }

        /// <summary>
        /// Hands this record to DepResponse.Create and returns the response it makes.
        /// </summary>
        public DepResponse AddResponse()
        {
            return DepResponse.Create(this);
        }

        /// <summary>
        /// Checks in order for the inland departed state, a blocking status, and a delivery date on
        /// the job linked to the legacy declaration. As an iterator, nothing runs until the
        /// sequence is enumerated. An empty sequence means withdrawal is allowed.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanWithdrawGoodsFromDep()
        {
            var results = CheckGoodsDeparted();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = CheckStatus();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = CheckDepartureDate();
            if (results != null)
            {
                yield return results;
                yield break;
            }
        }

        /// <summary>
        /// Same ordered checks, but the date is taken from the job linked to CdsDeclaration.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanWithdrawGoodsFromDepForCdsDeclaration()
        {
            var results = CheckGoodsDeparted();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = CheckStatus();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = CheckDepartureDateOnJobLinkedToCdsDeclaration();
            if (results != null)
            {
                yield return results;
                yield break;
            }
        }

        /// <summary>
        /// Same ordered checks, but the date is taken from the job linked to
        /// CdsOfflineExportDeclaration.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanWithdrawGoodsFromDepForCdsOleDeclaration()
        {
            var results = CheckGoodsDeparted();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = CheckStatus();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = CheckDepartureDateOnJobLinkedToCdsOleDeclaration();
            if (results != null)
            {
                yield return results;
                yield break;
            }
        }

        /// <summary>
        /// Only DepartedInland blocks withdrawal here; the plain Departed state is not tested.
        /// </summary>
        private IFailedValidationResult CheckGoodsDeparted()
        {
            if (DepState != DepStateDataRow.DepartedInland(PersistenceManager)) return null;

            return new FailedValidationResult
                        {
                            ErrorMessage = Resources.DepGoodsDepartedProhibitsWithdrawalMessage,
                            ErrorType = FailedValidationType.Error,
                            RuleName = "GoodsDepartedProhibitsWithdrawalRule"
                        };
        }

        /// <summary>
        /// Returns null unless the state is one of four: seized/destroyed/released, detained,
        /// queried or awaiting release. Each of those blocks withdrawal.
        /// </summary>
        private IFailedValidationResult CheckStatus()
        {
            if (DepState != DepStateDataRow.SeizedDestroyedOrReleasedToQueensWarehouse(PersistenceManager) &&
                DepState != DepStateDataRow.Detained(PersistenceManager) &&
                DepState != DepStateDataRow.Queried(PersistenceManager) &&
                DepState != DepStateDataRow.AwaitingRelease(PersistenceManager)) return null;

                    return new FailedValidationResult
                                {
                                    ErrorMessage = Resources.DepStatusProhibitsWithdrawalMessage,
                                    ErrorType = FailedValidationType.Error,
                                    RuleName = "DepStatusProhibitsWithdrawalRule"
                                };
        }

        /// <summary>
        /// Withdrawal is blocked once the shipment has a delivery destination date. If the shipment
        /// has none, a date on its consolidation blocks it instead. A job with no shipment never
        /// blocks.
        /// </summary>
        private IFailedValidationResult CheckDepartureDate()
        {
            JobHeader jobHeader = Declaration.JobHeader;

            if (jobHeader.Shipment.IsBusinessObjectNotNull())
                if (jobHeader.Shipment.DeliveryDestinationDate != null)
                    return DepartureDateProhibitsWithdrawal();

            // Reached only when the shipment has no date of its own, so the consolidation date
            // acts as a fallback.
            if (jobHeader.Shipment.IsBusinessObjectNotNull())
                if (jobHeader.Shipment.DeliveryDestinationDate == null &&
                    jobHeader.Shipment.Consolidation.IsBusinessObjectNotNull())
                    if (jobHeader.Shipment.Consolidation.DeliveryDestinationDate != null)
                        return DepartureDateProhibitsWithdrawal();

            return null;
        }

        /// <summary>
        /// Same shipment-then-consolidation rule, applied to the job of the CDS declaration.
        /// </summary>
        private IFailedValidationResult CheckDepartureDateOnJobLinkedToCdsDeclaration()
        {
            JobHeader jobHeader = CdsDeclaration.JobHeader;

            if (jobHeader.Shipment.IsBusinessObjectNotNull())
                if (jobHeader.Shipment.DeliveryDestinationDate != null)
                    return DepartureDateProhibitsWithdrawal();

            if (jobHeader.Shipment.IsBusinessObjectNotNull())
                if (jobHeader.Shipment.DeliveryDestinationDate == null &&
                    jobHeader.Shipment.Consolidation.IsBusinessObjectNotNull())
                    if (jobHeader.Shipment.Consolidation.DeliveryDestinationDate != null)
                        return DepartureDateProhibitsWithdrawal();

            return null;
        }

        /// <summary>
        /// Same rule, applied to the job of the offline CDS declaration.
        /// </summary>
        private IFailedValidationResult CheckDepartureDateOnJobLinkedToCdsOleDeclaration()
        {
            JobHeader jobHeader = CdsOfflineExportDeclaration.JobHeader;

            if (jobHeader.Shipment.IsBusinessObjectNotNull())
                if (jobHeader.Shipment.DeliveryDestinationDate != null)
                    return DepartureDateProhibitsWithdrawal();

            if (jobHeader.Shipment.IsBusinessObjectNotNull())
                if (jobHeader.Shipment.DeliveryDestinationDate == null &&
                    jobHeader.Shipment.Consolidation.IsBusinessObjectNotNull())
                    if (jobHeader.Shipment.Consolidation.DeliveryDestinationDate != null)
                        return DepartureDateProhibitsWithdrawal();

            return null;
        }

        /// <summary>
        /// Shared failure returned by all three departure-date checks.
        /// </summary>
        private static IFailedValidationResult DepartureDateProhibitsWithdrawal()
        {
            return new FailedValidationResult
                        {
                            ErrorMessage = Resources.DepDeliveryDestinationDateProhibitsWithdrawalMessage,
                            ErrorType = FailedValidationType.Error,
                            RuleName = "DeliveryDateProhibitsWithdrawalRule"
                        };
        }

        /// <summary>
        /// Checks in order that a declaration exists, that its type is allowed and that it was
        /// accepted. Only the first failure is yielded.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanRetransmitArrivalMessage()
        {
            var results = ValidateDeclarationExists();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = ValidateDeclarationType();
            if (results != null)
            {
                yield return results;
                yield break;
            }

            results = ValidateDeclarationAcceptance();
            if (results != null)
            {
                yield return results;
                yield break;
            }
        }

        /// <summary>
        /// Passes at once when DeclarationStatePermitsResubmission is true. Otherwise it needs at
        /// least one SAD response of type ACC or at least one offline entry acceptance response.
        /// </summary>
        private IFailedValidationResult ValidateDeclarationAcceptance()
        {
            Declaration declaration = Declaration;
            if (DeclarationStatePermitsResubmission(declaration)) return null;

            IEnumerable<SadResponse> sadResponses = from response in declaration.SadHeader.SadResponses
                                                    where declaration.SadHeader.IsBusinessObjectNotNull() &&
                                                          response.TypeOfResponse == ResponseTypeDataRow.ACC(PersistenceManager)
                                                    select response;

            IEnumerable<OfflineEntryAcceptanceResponse> offlineResponses = from response in declaration.OfflineEntry.OfflineEntryResponses
                                                                           from acceptedResponse in response.OfflineEntryAcceptanceResponses
                                                                           where declaration.OfflineEntry.IsBusinessObjectNotNull()
                                                                           select acceptedResponse;

            // One accepted response of either kind is enough to allow retransmission.
            if (sadResponses.Count() > 0 || offlineResponses.Count() > 0) return null;

            return new FailedValidationResult
                        {
                            ErrorMessage = Resources.JobHeaderUnacceptedDeclarationProhibitsDepArrivalRuleMessage,
                            ErrorType = FailedValidationType.Error,
                            RuleName = "DeclarationAcceptanceProhibitsDepArrivalRule"
                        };
        }

        /// <summary>
        /// True if any of these holds: a CDS declaration is linked; the legacy declaration is
        /// MucrClosed; or an offline CDS declaration is linked and either has an MRN, or has a
        /// status other than the stored identifier and a UCR matching the pattern. The pattern
        /// allows "A:" then three letters or three digits and eight digits (e.g. "A:ABC12345678"),
        /// or "C:" forms, or "GB/" followed by 1–32 of letters, digits, hyphens or brackets.
        /// </summary>
        private bool DeclarationStatePermitsResubmission(Declaration declaration)
        {
            return !CdsDeclaration.IsBusinessObjectNull()
                   || (declaration.IsBusinessObjectNotNull() && declaration.DeclarationStatus == DeclarationStatusDataRow.MucrClosed(PersistenceManager))
                   || (CdsOfflineExportDeclaration.IsBusinessObjectNotNull() && 
                       (!string.IsNullOrEmpty(CdsOfflineExportDeclaration?.MovementReferenceNumber) 
                       || (CdsOfflineExportDeclaration?.DeclarationStatusID != m_CdsOfflineExportDeclarationDucrDoesNotExistState
                       && RegexLibrary.TestValid("^(A:([A-Z]{3}|[0-9]{3})[0-9]{8}|C:[A-Z]{3}([A-Z0-9]{3})([A-Z0-9\\-\\(\\)]{0,27})|(GB/[A-Z0-9\\-\\(\\)]{1,32}))$", CdsOfflineExportDeclaration?.UniqueConsignmentReference))
                       ));
                   }

        /// <summary>
        /// Passes when the legacy declaration exists and its type is an export, or when either CDS
        /// declaration kind is linked.
        /// </summary>
        private IFailedValidationResult ValidateDeclarationExists()
        {
            if ((Declaration.IsBusinessObjectNotNull() && Declaration.DeclarationType.IsExport) 
                || CdsDeclaration.IsBusinessObjectNotNull() || CdsOfflineExportDeclaration.IsBusinessObjectNotNull()) return null;

            return new FailedValidationResult
                        {
                            ErrorMessage = Resources.JobHeaderNoDeclarationProhibitsDepArrivalRuleMessage,
                            ErrorType = FailedValidationType.Error,
                            RuleName = "MissingExportDeclarationProhibitsDepArrivalRule"
                        };
        }

        /// <summary>
        /// Records without a legacy declaration, such as CDS-only ones, pass. Among legacy types,
        /// only ESD and ELP fail.
        /// </summary>
        private IFailedValidationResult ValidateDeclarationType()
        {
            if (Declaration.IsBusinessObjectNull()) return null;

            Declaration declaration = Declaration;
            if ((declaration.DeclarationType != DeclarationTypeDataRow.ESD(PersistenceManager)) &&
                (declaration.DeclarationType != DeclarationTypeDataRow.ELP(PersistenceManager))) return null;

            return new FailedValidationResult
                        {
                            ErrorMessage = Resources.JobHeaderDeclarationTypeProhibitsDepArrivalRuleMessage,
                            ErrorType = FailedValidationType.Error,
                            RuleName = "DeclarationTypeProhibitsDepArrivalRule"
                        };
        }

        /// <summary>
        /// A deleted record is never complete. Otherwise the task is complete in the Departed,
        /// DepartedInland or seized/destroyed/released state.
        /// </summary>
        public bool IsDepTaskComplete()
        {
            if (IsDeleted) return false;

            return DepState == DepStateDataRow.Departed(PersistenceManager) ||
                   DepState == DepStateDataRow.DepartedInland(PersistenceManager) ||
                   DepState == DepStateDataRow.SeizedDestroyedOrReleasedToQueensWarehouse(PersistenceManager);
        }


        #endregion

        #region Overrides

        /// <summary>
        /// Deleted and detached rows are skipped, because reading or writing the fields of a
        /// deleted DataRow throws.
        /// </summary>
        public override void BeforeSave()
        {
            if (RowState != DataRowState.Deleted && RowState != DataRowState.Detached)
            {
                // Fills in a reference for records created without one, such as a CDS record whose
                // declaration had no MRN.
                if (string.IsNullOrEmpty(MovementReference))
                    MovementReference = CreateUniqueReference();

                ModifiedBy = PersistenceManager.GetLoggedInUserId();
                ModifiedOn = DateTime.Now;
            }

            base.BeforeSave();
        }

        /// <summary>
        /// JobTaskStatus is looked up through the link row, so it is deleted first, while the link
        /// still exists. The link row goes next, then the record itself.
        /// </summary>
        public override void Delete()
        {
            if (JobTaskStatus.IsBusinessObjectNotNull())
                JobTaskStatus.Delete();

            if (JobTaskStatusDepHeader.IsBusinessObjectNotNull())
                JobTaskStatusDepHeader.Delete();

            base.Delete();
        }

        #endregion

    }
}
