/*
 * Maps Ccsuk codes to PIMA addresses and back, using the address book's recipient type, recipient
 * and message tables. Each public method gets its own database from the injected
 * IDatabaseProvider, logs any exception and rethrows it. A forward lookup tries the
 * message-specific entry first, then the recipient's own address, and finally builds a default
 * from the code. Saving upserts the recipient and then its message entry, while deleting removes
 * only message entries. The carrier FHL and FWB members at the end pass fixed arguments to these
 * general methods.
 */
namespace CYRETIX.Sequoia.AddressBook.DataProvider
{
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.AddressBook.DataProvider.Models;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using PetaPoco;
    using System;
    using System.Linq;
    using System.Reflection;

    public class CcsukAddressBookDataProvider : ICcsukAddressBookDataProvider, ICcsukAddressBookProvider
    {
        /// <summary>
        /// One logger is shared by all instances and is named after the class that declares this
        /// initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDatabaseProvider m_DatabaseProvider;

        public CcsukAddressBookDataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Never returns null for a recognised code type. It returns a configured address if one
        /// exists, a built default otherwise, or an empty string for carriers.
        /// </summary>
        public string GetCcsukPimaAddressFromCode(string code, CcsukCodeType codeType, string messageType)
        {
            Logger.Debug(x => x.Message("Retrieving the Message {0} PIMA address for {1} which is a type of {2}", messageType, code, codeType.ToString()));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // The message-specific entry takes priority. For example, a recipient with
                        // its own address and an entry for the requested message type returns the
                        // entry's address.
                        var messageTypePimaResult = GetMessagePimaAddress(code, codeType, messageType, database);
                        if (!string.IsNullOrEmpty(messageTypePimaResult?.Pima))
                        {
                            Logger.Debug(x => x.Message("Found the messaging PIMA address  [{0}] for {1}", messageTypePimaResult.Pima, code));
                            return messageTypePimaResult.Pima;

                        }

                        // Reached when the message row is missing or its Pima is null or empty, so
                        // an empty stored entry falls through to the recipient's own address.
                        var recipientTypePimaResult = GetRecipientPimaAddress(code, codeType, database);
                        if (!string.IsNullOrEmpty(recipientTypePimaResult?.Pima))
                        {
                            Logger.Debug(x => x.Message("Found the recipient PIMA address [{0}] for {1}", recipientTypePimaResult.Pima, code));
                            return recipientTypePimaResult.Pima;
                        }

                        Logger.Debug(x => x.Message("Unable to find configured PIMA address for code {0}", code));
                        Logger.Debug(x => x.Message("About to construct the default PIMA address for {0}", code));
                        // The default is built without touching the database, so codes with no
                        // rows still resolve.
                        return ConstructDefaultPima(codeType, code);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve Ccsuk PimaAddress").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Filters on recipient type name, code and message name. SingleOrDefault throws if more
        /// than one row matches, and the caller's catch logs that and rethrows it.
        /// </summary>
        private static AddressBookMessagePoco GetMessagePimaAddress(string code, CcsukCodeType codeType, string messageType, IDatabase database)
        {
            var sql = Sql.Builder
                .Select("addressbookMessage.*")
                .From("[Ccsuk].[AddressBookRecipient][recipient]")
                .LeftJoin("[Ccsuk].[AddressBookRecipientType] recType").On("recType.AddressBookRecipientTypeID = recipient.AddressBookRecipientTypeID")
                .LeftJoin("[Ccsuk].[AddressBookMessage] addressbookMessage").On("addressbookMessage.AddressBookRecipientID = recipient.AddressBookRecipientID")
                .Where("recType.Name = @0 AND recipient.Code = @1 AND addressbookMessage.Name = @2", codeType.ToString(), code, messageType);

            return database.SingleOrDefault<AddressBookMessagePoco>(sql);
        }

        private static AddressBookRecipientPoco GetRecipientPimaAddress(string code, CcsukCodeType codeType, IDatabase database)
        {
            // Same recipient filter without the message table. It returns the recipient row whose
            // own Pima acts as the fallback for every message type.
            var sql = Sql.Builder
                .Select("recipient.*")
                .From("[Ccsuk].[AddressBookRecipient][recipient]")
                .LeftJoin("[Ccsuk].[AddressBookRecipientType] recType").On("recType.AddressBookRecipientTypeID = recipient.AddressBookRecipientTypeID")
                .Where("recipient.Code = @0 AND recType.Name = @1", code, codeType.ToString());

            return database.SingleOrDefault<AddressBookRecipientPoco>(sql);
        }

        /// <summary>
        /// Worked examples: Bags, Carton or Truck with code "ABC123" gives "CUKAIR98ABC123". Import
        /// with "ABC456" gives "CUKFFW98000ABC", and Export with "ABC456" gives "CUKFFW98NDTABC".
        /// </summary>
        private string ConstructDefaultPima(CcsukCodeType codeType, string code)
        {
            switch (codeType)
            {
                case CcsukCodeType.Bags:
                case CcsukCodeType.Carton:
                case CcsukCodeType.Truck:
                    Logger.Debug(x => x.Message("Setting default PIMA address to CUKAIR98{0}", code));
                    return "CUKAIR98" + code;
                case CcsukCodeType.Import:
                    Logger.Debug(x => x.Message("Setting default PIMA for code type Import"));
                    return "CUKFFW98000" + GetBadgeFromCode(code);
                case CcsukCodeType.Export:
                    Logger.Debug(x => x.Message("Setting default PIMA for code type Export"));
                    return "CUKFFW98NDT" + GetBadgeFromCode(code);
                case CcsukCodeType.Carrier:
                    Logger.Debug(x => x.Message("Cannot construct a default pima address for a carrier"));
                    // Returns an empty string rather than null, so a carrier with no stored
                    // entries yields "" from GetCcsukPimaAddressFromCode.
                    return string.Empty;
                default:
                    // Any enum value not listed above, such as an undefined integer cast to
                    // CcsukCodeType, ends here.
                    throw new ArgumentException("codeType");
            }
        }

        private string GetBadgeFromCode(string code)
        {
            // Takes the first three characters. Substring throws ArgumentOutOfRangeException for
            // codes shorter than three characters, and the exception surfaces through the caller's
            // catch and rethrow.
            var badgeCode = code.Substring(0, 3);
            Logger.Debug(x => x.Message("Setting badge to [{0}] from code {1}", badgeCode, code));

            return badgeCode;
        }

        /// <summary>
        /// Reverse lookup from a PIMA address to a code. It matches a recipient's own Pima, or a
        /// message entry with that Pima and the given message name, within the given recipient
        /// type.
        /// </summary>
        public string GetCcsukCodeFromPima(string pimaCode, CcsukCodeType codeType, string messageType)
        {
            Logger.Debug(x => x.Message("Retrieving the CcsukCode of type: [{0}] with PIMA address: {1} and MessageType: {2}", codeType.ToString(), pimaCode, messageType));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The same pimaCode is passed twice because the OR clause checks both the
                    // recipient's address and the message entry's address.
                    var sql = PetaPoco.Sql.Builder
                        .Select("[Code]")
                        .From("[Ccsuk].[AddressBookRecipient]")
                        .InnerJoin("[Ccsuk].[AddressBookRecipientType] [RT]").On("[RT].[AddressBookRecipientTypeID] = [AddressBookRecipient].[AddressBookRecipientTypeID]")
                        .LeftJoin("[Ccsuk].[AddressBookMessage] [ABM]").On("[ABM].[AddressBookRecipientID] = [AddressBookRecipient].[AddressBookRecipientID]")
                        .Where("[RT].[Name] = @0 AND ([AddressBookRecipient].[Pima] = @1 OR ([ABM].[Pima] = @2 AND [ABM].[Name] = @3))", codeType.ToString(), pimaCode, pimaCode, messageType);

                    // workaround to remove dupes at source
                    var results = database.Fetch<string>(sql).Distinct().ToList();

                    // The left join repeats a recipient's code once per matching message row. For
                    // example, a recipient whose own Pima matches and which has two message rows
                    // yields two identical codes, and Distinct reduces them to one. Only genuinely
                    // different codes reach this branch.
                    if (results.Count > 1)
                    {
                        // Ambiguity is logged with the SQL and the competing codes, and the method
                        // returns an empty string instead of picking one.
                        Logger.Warn(x => x.Message(string.Format("A unique code could not be determined for Query: [{0}]. ", sql.ToString()) + string.Format("Query returned the following results: [{0}]", string.Join(",", results))));
                        return string.Empty;
                    }

                    Logger.Debug(x => x.Message("Found {0}", results.Any() ? string.Format("CcsukCode: [{0}]", results[0]) : "no matching record"));
                    // Zero matches and an ambiguous result both give an empty string, so callers
                    // cannot tell them apart from the return value.
                    return results.Any() ? results[0] : string.Empty;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred retrieving the CcsukCode of type: [{0}] ", codeType.ToString())
                    + string.Format("with PIMA address: {0} and MessageType: {1}", pimaCode, messageType))
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Unlike GetCcsukPimaAddressFromCode, this has no fallback and no default. It returns null
        /// when no entry exists for the message type.
        /// </summary>
        public string GetPimaAddressForMessageType(CcsukCodeType codeType, string code, string messageType)
        {
            Logger.Debug(x => x.Message("Retrieving the Message {0} PIMA address for {1} which is a type of {2}", messageType, code, codeType.ToString()));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var sql = PetaPoco.Sql.Builder
                        .Select("[ABM].*")
                        .From("[Ccsuk].[AddressBookMessage] [ABM]")
                        .LeftJoin("[Ccsuk].[AddressBookRecipient] [ABR]").On("[ABR].AddressBookRecipientID = [ABM].AddressBookRecipientID")
                        .LeftJoin("[Ccsuk].[AddressBookRecipientType] [ABRT]").On("[ABRT].[AddressBookRecipientTypeID] = [ABR].[AddressBookRecipientTypeID]")
                        .Where("[ABRT].Name = @0 AND [ABR].Code = @1 AND [ABM].Name = @2", codeType.ToString(), code, messageType);

                    // get the message
                    var addressBookMessagePoco = database.FirstOrDefault<AddressBookMessagePoco>(sql);

                    // FirstOrDefault means duplicate message rows do not throw here, and the first
                    // row returned by the query wins.
                    Logger.Debug(x => x.Message("Found {0}", addressBookMessagePoco == null ? "no matching record" : string.Format("AddressBookMessage record with ID {0}", addressBookMessagePoco.AddressBookMessageId)));
                    Logger.Debug(x => x.Message("Returning PIMA address {0}", addressBookMessagePoco == null ? "[NULL]" : addressBookMessagePoco.Pima));

                    // A row that exists but holds a null Pima also returns null.
                    return addressBookMessagePoco?.Pima;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred retrieving the Message {0} PIMA address for {1} which is a type of {2}", messageType, code, codeType.ToString()).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// This method will insert a new or update an existing PIMA address record.
        /// 1. Auto-creating the Recipient record if it doesn't exist.
        /// 2. Inserting a new or updating an existing record
        /// </summary>
        public void SaveCcsukPimaAddress(CcsukCodeType codeType, string code, string messageType, string pimaAddress)
        {
            Logger.Debug(x => x.Message("Processing request to store PIMA {0} for Message {1} associated with Recipient Code {2} which is a {3}", pimaAddress, messageType, code, codeType.ToString()));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // get code type record
                        Logger.Debug(x => x.Message("Retrieving the Recipient Type {0} record", codeType.ToString()));
                        // Recipient types are looked up by the enum's name and are never created
                        // here. A missing type stops the save before anything is written.
                        var recipientType = database.SingleOrDefault<AddressBookRecipientTypePoco>("WHERE [Name] = @0", codeType.ToString());

                        if (recipientType == null)
                            throw new InvalidOperationException(string.Format("Recipient Type {0} does not exist", codeType));

                        // The recipient and message writes run after the type check inside the
                        // Enlist scope, which is disposed before the database.
                        UpsertMessagePimaAddress(database, recipientType, code, messageType, pimaAddress);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred storing PIMA {0} for Message {1} associated with Recipient Code {2} which is a {3}", pimaAddress, messageType, code, codeType.ToString()).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Ensures the recipient exists, then inserts or updates the single message entry for the
        /// message type.
        /// </summary>
        private void UpsertMessagePimaAddress(IDatabase database, AddressBookRecipientTypePoco recipientTypePoco, string code, string messageType, string pimaAddress)
        {
            // get or create a new Recipient
            var recipientPoco = GetRecipientRecordByRecipientTypeAndCode(database, recipientTypePoco, code, pimaAddress);

            // get any existing message type record
            Logger.Debug(x => x.Message("Looking for a {0} entry for Recipient {1} record which is a {2}", messageType, code, recipientTypePoco.Name));
            // SingleOrDefault assumes at most one entry per recipient and message name, and a
            // duplicate pair throws.
            var messagePoco = database.SingleOrDefault<AddressBookMessagePoco>("WHERE [AddressBookRecipientID] = @0 AND [Name] = @1", recipientPoco.AddressBookRecipientId, messageType);

            // if the messagePoco retrieve by Code, Type and Message Type is null
            if (messagePoco == null)
            {
                // create new message record of the specified message type, attached to the ccsuk code
                CreateNewMessageAddressRecord(database, recipientTypePoco, recipientPoco, messageType, pimaAddress);
            }
            else
            {
                Logger.Debug(x => x.Message("Updating {0} entry for Recipient {1} record which is a {2}. Updating PIMA address to {3} from {4}", messageType, code, recipientTypePoco.Name, pimaAddress, messagePoco.Pima));
                // update the messages PIMA address
                messagePoco.Pima = pimaAddress;
                // Only the message entry's Pima changes. The recipient's own Pima, set when the
                // recipient was first created, is left as it was.
                database.Update(messagePoco);
            }
        }

        /// <summary>
        /// Returns the existing recipient unchanged, or creates one when none exists. pimaAddress
        /// is used only in the create case.
        /// </summary>
        private AddressBookRecipientPoco GetRecipientRecordByRecipientTypeAndCode(IDatabase database, AddressBookRecipientTypePoco recipientTypePoco, string code, string pimaAddress)
        {
            Logger.Debug(x => x.Message("Retrieving the Recipient {0} record which is a {1}", code, recipientTypePoco.Name));
            // see if the recipient exists
            var recipientPoco = database.SingleOrDefault<AddressBookRecipientPoco>("WHERE [AddressBookRecipientTypeID] = @0 AND [Code] = @1", recipientTypePoco.AddressBookRecipientTypeId, code);

            if (recipientPoco != null)
            {
                return recipientPoco;
            }

            // create a new Recipient record
            return CreateNewRecipientRecord(database, recipientTypePoco, code, pimaAddress);
        }

        private AddressBookRecipientPoco CreateNewRecipientRecord(IDatabase database, AddressBookRecipientTypePoco recipientTypePoco, string code, string pimaAddress)
        {
            Logger.Debug(x => x.Message("Creating new {0} Recipient record for {1}. Defaulting PIMA address to {2}", recipientTypePoco.Name, code, pimaAddress));
            // A new recipient's own Pima defaults to the first message address saved for it.
            // GetRecipientPimaAddress then returns that address as the fallback for other message
            // types of the same code.
            var recipientPoco = new AddressBookRecipientPoco
            {
                AddressBookRecipientId = GuidComb.NewComb(),
                AddressBookRecipientTypeId = recipientTypePoco.AddressBookRecipientTypeId,
                Code = code,
                Pima = pimaAddress
            };

            // The recipient is inserted before the message entry because the entry stores this
            // recipient's id. Both ids come from GuidComb.NewComb before insertion.
            database.Insert(recipientPoco);

            return recipientPoco;
        }

        private void CreateNewMessageAddressRecord(IDatabase database, AddressBookRecipientTypePoco recipientTypePoco, AddressBookRecipientPoco recipientPoco, string messageType, string pimaAddress)
        {
            Logger.Debug(x => x.Message("Creating new {0} entry for Recipient {1} record which is a {2}. Setting PIMA address to {3}", messageType, recipientPoco.Code, recipientTypePoco.Name, pimaAddress));
            // Links the new entry to its recipient by id and stores the message type as its Name.
            var messagePoco = new AddressBookMessagePoco
            {
                AddressBookMessageId = GuidComb.NewComb(),
                AddressBookRecipientId = recipientPoco.AddressBookRecipientId,
                Name = messageType,
                Pima = pimaAddress
            };

            database.Insert(messagePoco);
        }

        /// <summary>
        /// Deletes the message entries matching the name, code and recipient type. The recipient
        /// rows and their own Pima stay, so GetCcsukPimaAddressFromCode can still return the
        /// recipient address afterwards.
        /// </summary>
        public void DeleteCccsukPimaAddress(CcsukCodeType codeType, string code, string messageType)
        {
            Logger.Debug(x => x.Message("Received request to delete the Message {0} PIMA address for {1} which is a type of {2}", messageType, code, codeType.ToString()));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var sql = "Delete [Ccsuk].[AddressBookMessage] Where [Name] = @0 AND " +
                              " AddressBookRecipientID IN (Select AddressBookRecipientID From [Ccsuk].[AddressBookRecipient][ABR] Inner Join [Ccsuk].[AddressBookRecipientType][ABRT] On [ABR].AddressBookRecipientTypeID = [ABRT].AddressBookRecipientTypeID Where [ABR].Code=@1 AND [ABRT].Name=@2)";

                    // Null code or message type is sent as an empty string. The affected row count
                    // from Execute is not checked, so deleting a missing entry completes silently.
                    database.Execute(sql, messageType ?? string.Empty, code ?? string.Empty, codeType.ToString());
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred deleting the Message {0} PIMA address for {1} which is a type of {2}", messageType, code, codeType.ToString()).Exception(ex));
                throw;
            }
        }

        // ICcsukAddressBookProvider: a carrier's FHL and FWB PIMA addresses, its FHL and FWB message entries in the address book
        public string GetFhlAddress(string carrierCode) => GetPimaAddressForMessageType(CcsukCodeType.Carrier, carrierCode, "FHL");

        /// <summary>
        /// Add and Update have identical behaviour because SaveCcsukPimaAddress already inserts or
        /// updates as needed.
        /// </summary>
        public void AddFhlAddress(string carrierCode, string fhlAddress) => SaveCcsukPimaAddress(CcsukCodeType.Carrier, carrierCode, "FHL", fhlAddress);

        public void UpdateFhlAddress(string carrierCode, string fhlAddress) => SaveCcsukPimaAddress(CcsukCodeType.Carrier, carrierCode, "FHL", fhlAddress);

        /// <summary>
        /// Removes only the carrier's FHL entry. Its FWB entry and recipient row remain.
        /// </summary>
        public void DeleteFhlAddress(string carrierCode) => DeleteCccsukPimaAddress(CcsukCodeType.Carrier, carrierCode, "FHL");

        /// <summary>
        /// Returns null when the carrier has no FWB entry, with no default because carriers have
        /// none.
        /// </summary>
        public string GetFwbAddress(string carrierCode) => GetPimaAddressForMessageType(CcsukCodeType.Carrier, carrierCode, "FWB");

        public void AddFwbAddress(string carrierCode, string fwbAddress) => SaveCcsukPimaAddress(CcsukCodeType.Carrier, carrierCode, "FWB", fwbAddress);

        public void UpdateFwbAddress(string carrierCode, string fwbAddress) => SaveCcsukPimaAddress(CcsukCodeType.Carrier, carrierCode, "FWB", fwbAddress);

        /// <summary>
        /// Removes only the FWB entry, mirroring DeleteFhlAddress.
        /// </summary>
        public void DeleteFwbAddress(string carrierCode) => DeleteCccsukPimaAddress(CcsukCodeType.Carrier, carrierCode, "FWB");
    }
}
