#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data.SqlTypes;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Abstract row base that also implements IRdbEntity. Every property below funnels into the
    /// base class's GetColumnValue and SetColumnValue, so column values live in the DataRow itself
    /// and this class keeps no fields of its own.
    /// </summary>
    [Serializable]
    public abstract class DeclarationReportViewDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        /// <summary>
        /// Protected, so only derived row types can be constructed. The DataRowBuilder is handed
        /// straight to the base constructor, which is what ties the new row to its owning table.
        /// </summary>
        protected DeclarationReportViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        /// <summary>
        /// Casts the row's Table to the typed table. Every column accessor below goes through this
        /// cast, and because it is an explicit cast, a row owned by any other table type throws
        /// InvalidCastException on its first column access.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public DeclarationReportViewDataTable TypedTable {
            get { return (DeclarationReportViewDataTable) Table; }
        }

        /// <summary>
        /// Static, so callers can find out the table type without a row instance. It has to name
        /// the same type that TypedTable casts to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof (DeclarationReportViewDataTable);
        }

        /// <summary>
        /// Returns an empty verbatim string here. Because the property is virtual, a derived row
        /// type can supply its own text; callers get the empty string when no derived type does.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return @""; }
        }

        /// <summary>
        /// Defaults to false. It is virtual like SqlWhereClause, so a derived row type can turn it
        /// on without changing any column code.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }

        /// <summary>
        /// Column accessors are virtual and re-read TypedTable on each call. The Impl methods below
        /// go through this accessor rather than the table, so overriding it in a derived row
        /// redirects every read of ItemID at once.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemIDColumn {
            get { return TypedTable.ItemIDColumn; }}
        /// <summary>
        /// ItemID has no setter. Only ItemID and DeclarationId are get-only in this class, and
        /// ItemID is a non-nullable Guid.
        /// </summary>
        [DBDataType(typeof (Guid))]
        public virtual Guid ItemID {
            get {
                // tResult is used only when GetInterceptor returns true; on false its value is
                // ignored and the raw read supplies the result. nameof(ItemID) yields "ItemID",
                // the same text as the EntityColumn name, so the interceptor key and the metadata
                // agree.
                Guid tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemID), GetItemIDImpl, out tResult)) return tResult;
                return GetItemIDImpl();
            }
        }

        /// <summary>
        /// Passes false as the nullable flag, matching allowNull false on ItemIDEntityColumn. The
        /// result is unboxed straight to Guid, so a null reference coming back from GetColumnValue
        /// would throw NullReferenceException rather than produce Guid.Empty.
        /// </summary>
        private Guid GetItemIDImpl() {
            return ((Guid) (this.GetColumnValue ( ItemIDColumn, typeof (Guid), false)));
        }

        
        /// <summary>
        /// The column object comes from the typed table, not from DeclarationIdEntityColumn, which
        /// only carries metadata. The two are tied together only by the name "DeclarationId".
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationIdColumn {
            get { return TypedTable.DeclarationIdColumn; }}
        /// <summary>
        /// Also get-only and non-nullable. ItemID and DeclarationId are the only Guid columns, and
        /// neither can be assigned through this class's properties.
        /// </summary>
        [DBDataType(typeof (Guid))]
        public virtual Guid DeclarationId {
            get {
                Guid tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarationId), GetDeclarationIdImpl, out tResult)) return tResult;
                // Reached only when no interceptor answered. When an interceptor does answer, this
                // getter does not call GetDeclarationIdImpl itself; the delegate was handed to the
                // interceptor instead.
                return GetDeclarationIdImpl();
            }
        }

        /// <summary>
        /// Non-nullable read: the false flag, then a direct unbox to Guid.
        /// </summary>
        private Guid GetDeclarationIdImpl() {
            return ((Guid) (this.GetColumnValue ( DeclarationIdColumn, typeof (Guid), false)));
        }

        
        /// <summary>
        /// Same accessor pattern: the column is looked up through TypedTable, and
        /// GetFirstDefermentNumberImpl and SetFirstDefermentNumberImpl both use this accessor.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FirstDefermentNumberColumn {
            get { return TypedTable.FirstDefermentNumberColumn; }}
        /// <summary>
        /// The 7-character limit is declared only as metadata. Neither the setter nor
        /// SetFirstDefermentNumberImpl checks length, so "12345678", one character over, reaches
        /// SetColumnValue unchanged unless an interceptor stops it.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(7)]
        public virtual string FirstDefermentNumber {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(FirstDefermentNumber), GetFirstDefermentNumberImpl, out tResult)) return tResult;
                return GetFirstDefermentNumberImpl();
            }

            // SetInterceptor receives the new value and the raw setter. When it returns true the
            // write counts as handled and the property does nothing more; otherwise
            // SetFirstDefermentNumberImpl writes the value directly.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(FirstDefermentNumber), value, SetFirstDefermentNumberImpl)) SetFirstDefermentNumberImpl ( value);
            }
        }

        /// <summary>
        /// Nullable read: the true flag matches allowNull on the entity column, and the cast to
        /// string passes a null reference through, so an unset value comes back as null.
        /// </summary>
        private string GetFirstDefermentNumberImpl() {
            return ((string) (this.GetColumnValue ( FirstDefermentNumberColumn, typeof (string), true)));
        }

        private void SetFirstDefermentNumberImpl(string value) {
            this.SetColumnValue ( FirstDefermentNumberColumn,  value);
        }

        
        /// <summary>
        /// The accessor for the second of two parallel deferment columns, each with its own
        /// accessor, interceptor key and metadata.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SecondDefermentNumberColumn {
            get { return TypedTable.SecondDefermentNumberColumn; }}
        /// <summary>
        /// Same declared 7-character limit as FirstDefermentNumber. Nothing here relates the two
        /// values, so they can be equal, different or both null.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(7)]
        public virtual string SecondDefermentNumber {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(SecondDefermentNumber), GetSecondDefermentNumberImpl, out tResult)) return tResult;
                return GetSecondDefermentNumberImpl();
            }

            // Goes through the interceptor keyed "SecondDefermentNumber" first; the raw write runs
            // only when SetInterceptor returns false.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(SecondDefermentNumber), value, SetSecondDefermentNumberImpl)) SetSecondDefermentNumberImpl ( value);
            }
        }

        private string GetSecondDefermentNumberImpl() {
            return ((string) (this.GetColumnValue ( SecondDefermentNumberColumn, typeof (string), true)));
        }

        /// <summary>
        /// Writes whatever string it is given, including null, to the column returned by the
        /// virtual accessor.
        /// </summary>
        private void SetSecondDefermentNumberImpl(string value) {
            this.SetColumnValue ( SecondDefermentNumberColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the first nullable date-time column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AcceptanceTimeColumn {
            get { return TypedTable.AcceptanceTimeColumn; }}
        /// <summary>
        /// DBDataType names DateTime while the property is DateTime?. The nullable wrapper is how
        /// this class represents a missing time; there is no text limit because the value is not a
        /// string.
        /// </summary>
        [DBDataType(typeof (DateTime))]
        public virtual DateTime? AcceptanceTime {
            get {
                // tResult is a DateTime?, so an interceptor can also answer with null.
                DateTime? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(AcceptanceTime), GetAcceptanceTimeImpl, out tResult)) return tResult;
                return GetAcceptanceTimeImpl();
            }

            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(AcceptanceTime), value, SetAcceptanceTimeImpl)) SetAcceptanceTimeImpl ( value);
            }
        }

        /// <summary>
        /// Requests typeof(DateTime), not DateTime?, and relies on the true flag for nullability.
        /// The cast to DateTime? then accepts either a boxed DateTime or a null reference.
        /// </summary>
        private DateTime? GetAcceptanceTimeImpl() {
            return ((DateTime?) (this.GetColumnValue ( AcceptanceTimeColumn, typeof (DateTime), true)));
        }

        /// <summary>
        /// Boxing a DateTime? that has no value produces a null reference, so clearing the time
        /// hands SetColumnValue null rather than DateTime.MinValue.
        /// </summary>
        private void SetAcceptanceTimeImpl(DateTime? value) {
            this.SetColumnValue ( AcceptanceTimeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the first of the many decimal? columns.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SupplementaryUnitsColumn {
            get { return TypedTable.SupplementaryUnitsColumn; }}
        /// <summary>
        /// None of the numeric properties in this class rounds, rescales or range-checks its value,
        /// so a decimal such as 12.345 is written exactly as the caller supplies it.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? SupplementaryUnits {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(SupplementaryUnits), GetSupplementaryUnitsImpl, out tResult)) return tResult;
                return GetSupplementaryUnitsImpl();
            }

            // Null is a legal value here. Assigning null passes a decimal? without a value to the
            // interceptor, or to SetSupplementaryUnitsImpl when no interceptor takes it.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(SupplementaryUnits), value, SetSupplementaryUnitsImpl)) SetSupplementaryUnitsImpl ( value);
            }
        }

        /// <summary>
        /// Same nullable pattern as the DateTime columns, with decimal as the requested type. A
        /// boxed 12.5m unboxes to a decimal? holding 12.5, and a null reference unboxes to a
        /// decimal? with no value.
        /// </summary>
        private decimal? GetSupplementaryUnitsImpl() {
            return ((decimal?) (this.GetColumnValue ( SupplementaryUnitsColumn, typeof (decimal), true)));
        }

        /// <summary>
        /// A decimal? with no value boxes to null, so SetColumnValue receives null for a cleared
        /// amount, not 0.
        /// </summary>
        private void SetSupplementaryUnitsImpl(decimal? value) {
            this.SetColumnValue ( SupplementaryUnitsColumn,  value);
        }

        
        /// <summary>
        /// The accessor is resolved from TypedTable on every call rather than cached in a field, so
        /// the row holds no column state of its own.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AirTransportCostsColumn {
            get { return TypedTable.AirTransportCostsColumn; }}
        /// <summary>
        /// A nullable decimal amount with no declared length; the DBDataType attribute names the
        /// storage type only.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? AirTransportCosts {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(AirTransportCosts), GetAirTransportCostsImpl, out tResult)) return tResult;
                return GetAirTransportCostsImpl();
            }

            // Interceptor first, raw write second; only the boolean from SetInterceptor decides
            // whether SetAirTransportCostsImpl runs.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(AirTransportCosts), value, SetAirTransportCostsImpl)) SetAirTransportCostsImpl ( value);
            }
        }

        /// <summary>
        /// Reads through the virtual accessor with the nullable flag true, so a derived row that
        /// overrides AirTransportCostsColumn changes this read as well.
        /// </summary>
        private decimal? GetAirTransportCostsImpl() {
            return ((decimal?) (this.GetColumnValue ( AirTransportCostsColumn, typeof (decimal), true)));
        }

        private void SetAirTransportCostsImpl(decimal? value) {
            this.SetColumnValue ( AirTransportCostsColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a string column whose limit is wider than the 7-character ones above.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TaricCommodityCodeColumn {
            get { return TypedTable.TaricCommodityCodeColumn; }}
        /// <summary>
        /// The 10-character limit is declared only here. "0123456789" fills it exactly, and an
        /// eleventh character is not rejected by this class's own code.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(10)]
        public virtual string TaricCommodityCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TaricCommodityCode), GetTaricCommodityCodeImpl, out tResult)) return tResult;
                return GetTaricCommodityCodeImpl();
            }

            // The setter keeps the string exactly as given: leading zeros, spaces and case are not
            // altered before the interceptor or the raw write sees the value.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TaricCommodityCode), value, SetTaricCommodityCodeImpl)) SetTaricCommodityCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read: the true flag, then a cast to string.
        /// </summary>
        private string GetTaricCommodityCodeImpl() {
            return ((string) (this.GetColumnValue ( TaricCommodityCodeColumn, typeof (string), true)));
        }

        private void SetTaricCommodityCodeImpl(string value) {
            this.SetColumnValue ( TaricCommodityCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for one of the two 200-character columns.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsigneeColumn {
            get { return TypedTable.ConsigneeColumn; }}
        /// <summary>
        /// The 200-character limit is the widest in the class after Description's 280, and Shipper
        /// shares it.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(200)]
        public virtual string Consignee {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(Consignee), GetConsigneeImpl, out tResult)) return tResult;
                return GetConsigneeImpl();
            }

            // Assigning null is allowed, matching allowNull true on ConsigneeEntityColumn. Only
            // the interceptor can veto the assignment before it reaches the column.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(Consignee), value, SetConsigneeImpl)) SetConsigneeImpl ( value);
            }
        }

        private string GetConsigneeImpl() {
            return ((string) (this.GetColumnValue ( ConsigneeColumn, typeof (string), true)));
        }

        /// <summary>
        /// Writes directly to the column resolved through ConsigneeColumn. No trimming or
        /// truncation to 200 characters happens here.
        /// </summary>
        private void SetConsigneeImpl(string value) {
            this.SetColumnValue ( ConsigneeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the first of four 17-character identifier columns.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsigneeEoriColumn {
            get { return TypedTable.ConsigneeEoriColumn; }}
        /// <summary>
        /// The 17-character limit is shared with ConsignorEori, DeclarantEori and WarehouseId.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(17)]
        public virtual string ConsigneeEori {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ConsigneeEori), GetConsigneeEoriImpl, out tResult)) return tResult;
                return GetConsigneeEoriImpl();
            }

            // Goes through the interceptor keyed "ConsigneeEori", which nameof keeps in step with
            // the property name if it is ever renamed.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ConsigneeEori), value, SetConsigneeEoriImpl)) SetConsigneeEoriImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read through the virtual accessor.
        /// </summary>
        private string GetConsigneeEoriImpl() {
            return ((string) (this.GetColumnValue ( ConsigneeEoriColumn, typeof (string), true)));
        }

        private void SetConsigneeEoriImpl(string value) {
            this.SetColumnValue ( ConsigneeEoriColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 35-character name column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsigneeNameColumn {
            get { return TypedTable.ConsigneeNameColumn; }}
        /// <summary>
        /// 35-character limit. Consignee (200) and ConsigneeName (35) are separate columns, and
        /// nothing in this class copies or trims one into the other.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(35)]
        public virtual string ConsigneeName {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ConsigneeName), GetConsigneeNameImpl, out tResult)) return tResult;
                return GetConsigneeNameImpl();
            }

            // The raw write runs only if SetInterceptor returns false for "ConsigneeName".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ConsigneeName), value, SetConsigneeNameImpl)) SetConsigneeNameImpl ( value);
            }
        }

        /// <summary>
        /// The true flag matches allowNull true on ConsigneeNameEntityColumn.
        /// </summary>
        private string GetConsigneeNameImpl() {
            return ((string) (this.GetColumnValue ( ConsigneeNameColumn, typeof (string), true)));
        }

        private void SetConsigneeNameImpl(string value) {
            this.SetColumnValue ( ConsigneeNameColumn,  value);
        }

        
        /// <summary>
        /// Accessor paired with ConsignorNameColumn below, following the consignee pair above.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsignorEoriColumn {
            get { return TypedTable.ConsignorEoriColumn; }}
        /// <summary>
        /// 17-character limit, the same as the other identifier columns ending in Eori.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(17)]
        public virtual string ConsignorEori {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ConsignorEori), GetConsignorEoriImpl, out tResult)) return tResult;
                return GetConsignorEoriImpl();
            }

            // Interceptor-first write, identical in shape to every other setter in the class.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ConsignorEori), value, SetConsignorEoriImpl)) SetConsignorEoriImpl ( value);
            }
        }

        /// <summary>
        /// A nullable read, so a missing identifier comes back as null.
        /// </summary>
        private string GetConsignorEoriImpl() {
            return ((string) (this.GetColumnValue ( ConsignorEoriColumn, typeof (string), true)));
        }

        private void SetConsignorEoriImpl(string value) {
            this.SetColumnValue ( ConsignorEoriColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the consignor's 35-character name column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ConsignorNameColumn {
            get { return TypedTable.ConsignorNameColumn; }}
        /// <summary>
        /// 35-character limit, matching ConsigneeName and DeclarantName.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(35)]
        public virtual string ConsignorName {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ConsignorName), GetConsignorNameImpl, out tResult)) return tResult;
                return GetConsignorNameImpl();
            }

            // The value is passed unchanged to SetInterceptor; the property itself does no
            // formatting or validation.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ConsignorName), value, SetConsignorNameImpl)) SetConsignorNameImpl ( value);
            }
        }

        private string GetConsignorNameImpl() {
            return ((string) (this.GetColumnValue ( ConsignorNameColumn, typeof (string), true)));
        }

        /// <summary>
        /// Raw column write, reached only when no interceptor handled the assignment.
        /// </summary>
        private void SetConsignorNameImpl(string value) {
            this.SetColumnValue ( ConsignorNameColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the third identifier column with a 17-character limit.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarantEoriColumn {
            get { return TypedTable.DeclarantEoriColumn; }}
        /// <summary>
        /// There is no check that DeclarantEori differs from or matches ConsigneeEori or
        /// ConsignorEori; each is an independent column.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(17)]
        public virtual string DeclarantEori {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarantEori), GetDeclarantEoriImpl, out tResult)) return tResult;
                return GetDeclarantEoriImpl();
            }

            // Interceptor first, then SetDeclarantEoriImpl when SetInterceptor returns false.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DeclarantEori), value, SetDeclarantEoriImpl)) SetDeclarantEoriImpl ( value);
            }
        }

        /// <summary>
        /// A nullable string read from the column the accessor resolves.
        /// </summary>
        private string GetDeclarantEoriImpl() {
            return ((string) (this.GetColumnValue ( DeclarantEoriColumn, typeof (string), true)));
        }

        private void SetDeclarantEoriImpl(string value) {
            this.SetColumnValue ( DeclarantEoriColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the declarant's 35-character name.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarantNameColumn {
            get { return TypedTable.DeclarantNameColumn; }}
        /// <summary>
        /// Declared 35-character limit, the same width as the other two name columns.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(35)]
        public virtual string DeclarantName {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarantName), GetDeclarantNameImpl, out tResult)) return tResult;
                return GetDeclarantNameImpl();
            }

            // Setting null is allowed by the metadata, since allowNull is true on
            // DeclarantNameEntityColumn.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DeclarantName), value, SetDeclarantNameImpl)) SetDeclarantNameImpl ( value);
            }
        }

        private string GetDeclarantNameImpl() {
            return ((string) (this.GetColumnValue ( DeclarantNameColumn, typeof (string), true)));
        }

        /// <summary>
        /// Writes to the column found through DeclarantNameColumn, so an override of that accessor
        /// redirects this write.
        /// </summary>
        private void SetDeclarantNameImpl(string value) {
            this.SetColumnValue ( DeclarantNameColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 7-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CustomsProcedureCodeColumn {
            get { return TypedTable.CustomsProcedureCodeColumn; }}
        /// <summary>
        /// 7-character limit, the same width as the deferment numbers and EntryNumber. "1234567"
        /// fills it exactly.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(7)]
        public virtual string CustomsProcedureCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(CustomsProcedureCode), GetCustomsProcedureCodeImpl, out tResult)) return tResult;
                return GetCustomsProcedureCodeImpl();
            }

            // The code is not validated or normalised before the interceptor or the raw write sees
            // it.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(CustomsProcedureCode), value, SetCustomsProcedureCodeImpl)) SetCustomsProcedureCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetCustomsProcedureCodeImpl() {
            return ((string) (this.GetColumnValue ( CustomsProcedureCodeColumn, typeof (string), true)));
        }

        private void SetCustomsProcedureCodeImpl(string value) {
            this.SetColumnValue ( CustomsProcedureCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a non-nullable date-time column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationCreatedOnColumn {
            get { return TypedTable.DeclarationCreatedOnColumn; }}
        /// <summary>
        /// Unlike AcceptanceTime, this is a plain DateTime with a setter. It can be assigned but
        /// never cleared through the property, because DateTime has no null value.
        /// </summary>
        [DBDataType(typeof (DateTime))]
        public virtual DateTime DeclarationCreatedOn {
            get {
                // tResult is a non-nullable DateTime, so an interceptor must answer with an actual
                // date.
                DateTime tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarationCreatedOn), GetDeclarationCreatedOnImpl, out tResult)) return tResult;
                return GetDeclarationCreatedOnImpl();
            }

            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DeclarationCreatedOn), value, SetDeclarationCreatedOnImpl)) SetDeclarationCreatedOnImpl ( value);
            }
        }

        /// <summary>
        /// Passes false as the nullable flag, matching allowNull false on
        /// DeclarationCreatedOnEntityColumn, then unboxes to DateTime. A null reference coming back
        /// here would throw NullReferenceException.
        /// </summary>
        private DateTime GetDeclarationCreatedOnImpl() {
            return ((DateTime) (this.GetColumnValue ( DeclarationCreatedOnColumn, typeof (DateTime), false)));
        }

        /// <summary>
        /// Always boxes a real DateTime; the default, DateTime.MinValue, is written as that value,
        /// not as a missing one.
        /// </summary>
        private void SetDeclarationCreatedOnImpl(DateTime value) {
            this.SetColumnValue ( DeclarationCreatedOnColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationTypeColumn {
            get { return TypedTable.DeclarationTypeColumn; }}
        /// <summary>
        /// 3-character limit; "ABC" fills it exactly.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string DeclarationType {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarationType), GetDeclarationTypeImpl, out tResult)) return tResult;
                return GetDeclarationTypeImpl();
            }

            // The raw write is skipped whenever the interceptor keyed "DeclarationType" reports
            // that it handled the value.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DeclarationType), value, SetDeclarationTypeImpl)) SetDeclarationTypeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read with the true flag.
        /// </summary>
        private string GetDeclarationTypeImpl() {
            return ((string) (this.GetColumnValue ( DeclarationTypeColumn, typeof (string), true)));
        }

        private void SetDeclarationTypeImpl(string value) {
            this.SetColumnValue ( DeclarationTypeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a single-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationRepresentationColumn {
            get { return TypedTable.DeclarationRepresentationColumn; }}
        /// <summary>
        /// 1-character limit, yet the value is still a string rather than a char, so null, "" and
        /// "X" are all representable and only the first two carry no character.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(1)]
        public virtual string DeclarationRepresentation {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarationRepresentation), GetDeclarationRepresentationImpl, out tResult)) return tResult;
                return GetDeclarationRepresentationImpl();
            }

            // A longer string such as "XY" is not cut down to the 1-character limit here.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DeclarationRepresentation), value, SetDeclarationRepresentationImpl)) SetDeclarationRepresentationImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetDeclarationRepresentationImpl() {
            return ((string) (this.GetColumnValue ( DeclarationRepresentationColumn, typeof (string), true)));
        }

        private void SetDeclarationRepresentationImpl(string value) {
            this.SetColumnValue ( DeclarationRepresentationColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobDestinationAirPortColumn {
            get { return TypedTable.JobDestinationAirPortColumn; }}
        /// <summary>
        /// 3-character limit; JobOriginAirPort and AirportOfLoadingCode use the same width.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string JobDestinationAirPort {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(JobDestinationAirPort), GetJobDestinationAirPortImpl, out tResult)) return tResult;
                return GetJobDestinationAirPortImpl();
            }

            // Interceptor-first write keyed "JobDestinationAirPort".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(JobDestinationAirPort), value, SetJobDestinationAirPortImpl)) SetJobDestinationAirPortImpl ( value);
            }
        }

        /// <summary>
        /// The mixed casing of AirPort is kept as it stands, because the column, the nameof key and
        /// the EntityColumn name all use the same spelling.
        /// </summary>
        private string GetJobDestinationAirPortImpl() {
            return ((string) (this.GetColumnValue ( JobDestinationAirPortColumn, typeof (string), true)));
        }

        private void SetJobDestinationAirPortImpl(string value) {
            this.SetColumnValue ( JobDestinationAirPortColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 5-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobDestinationPortColumn {
            get { return TypedTable.JobDestinationPortColumn; }}
        /// <summary>
        /// 5-character limit, two wider than JobDestinationAirPort; the two are separate columns.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(5)]
        public virtual string JobDestinationPort {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(JobDestinationPort), GetJobDestinationPortImpl, out tResult)) return tResult;
                return GetJobDestinationPortImpl();
            }

            // The value is forwarded unchanged; no cross-check against JobDestinationAirPort
            // exists here.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(JobDestinationPort), value, SetJobDestinationPortImpl)) SetJobDestinationPortImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetJobDestinationPortImpl() {
            return ((string) (this.GetColumnValue ( JobDestinationPortColumn, typeof (string), true)));
        }

        private void SetJobDestinationPortImpl(string value) {
            this.SetColumnValue ( JobDestinationPortColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 2-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DestinationCountryCodeColumn {
            get { return TypedTable.DestinationCountryCodeColumn; }}
        /// <summary>
        /// 2-character limit. "AB" fills it, and the shared width with the other country code
        /// columns is a convention of the attributes only.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(2)]
        public virtual string DestinationCountryCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DestinationCountryCode), GetDestinationCountryCodeImpl, out tResult)) return tResult;
                return GetDestinationCountryCodeImpl();
            }

            // Interceptor first, then the raw write on false.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DestinationCountryCode), value, SetDestinationCountryCodeImpl)) SetDestinationCountryCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetDestinationCountryCodeImpl() {
            return ((string) (this.GetColumnValue ( DestinationCountryCodeColumn, typeof (string), true)));
        }

        private void SetDestinationCountryCodeImpl(string value) {
            this.SetColumnValue ( DestinationCountryCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal amount that sits beside a currency and an exchange rate column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DiscountAmountColumn {
            get { return TypedTable.DiscountAmountColumn; }}
        /// <summary>
        /// Nullable decimal. Nothing here converts it using DiscountExchangeRate; each of the three
        /// is read and written on its own.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? DiscountAmount {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DiscountAmount), GetDiscountAmountImpl, out tResult)) return tResult;
                return GetDiscountAmountImpl();
            }

            // Assigning null clears the amount through the same interceptor path as any other
            // value.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DiscountAmount), value, SetDiscountAmountImpl)) SetDiscountAmountImpl ( value);
            }
        }

        /// <summary>
        /// The true flag with a decimal request gives a decimal? that is either a value or null.
        /// </summary>
        private decimal? GetDiscountAmountImpl() {
            return ((decimal?) (this.GetColumnValue ( DiscountAmountColumn, typeof (decimal), true)));
        }

        private void SetDiscountAmountImpl(decimal? value) {
            this.SetColumnValue ( DiscountAmountColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character currency column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DiscountCurrencyColumn {
            get { return TypedTable.DiscountCurrencyColumn; }}
        /// <summary>
        /// 3-character limit. A currency string of three characters such as "ABC" fills it; nothing
        /// restricts the letters or their case.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string DiscountCurrency {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DiscountCurrency), GetDiscountCurrencyImpl, out tResult)) return tResult;
                return GetDiscountCurrencyImpl();
            }

            // Setting this does not touch DiscountAmount or DiscountExchangeRate.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DiscountCurrency), value, SetDiscountCurrencyImpl)) SetDiscountCurrencyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetDiscountCurrencyImpl() {
            return ((string) (this.GetColumnValue ( DiscountCurrencyColumn, typeof (string), true)));
        }

        private void SetDiscountCurrencyImpl(string value) {
            this.SetColumnValue ( DiscountCurrencyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal rate column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DiscountExchangeRateColumn {
            get { return TypedTable.DiscountExchangeRateColumn; }}
        /// <summary>
        /// Nullable decimal with no scale or sign check. A rate of 0 or a negative value is stored
        /// exactly as given.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? DiscountExchangeRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DiscountExchangeRate), GetDiscountExchangeRateImpl, out tResult)) return tResult;
                return GetDiscountExchangeRateImpl();
            }

            // Goes through the interceptor keyed "DiscountExchangeRate".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DiscountExchangeRate), value, SetDiscountExchangeRateImpl)) SetDiscountExchangeRateImpl ( value);
            }
        }

        /// <summary>
        /// Reads the stored rate as a decimal?; no conversion to other currencies happens in this
        /// class.
        /// </summary>
        private decimal? GetDiscountExchangeRateImpl() {
            return ((decimal?) (this.GetColumnValue ( DiscountExchangeRateColumn, typeof (decimal), true)));
        }

        private void SetDiscountExchangeRateImpl(decimal? value) {
            this.SetColumnValue ( DiscountExchangeRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal percentage column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DiscountPercentColumn {
            get { return TypedTable.DiscountPercentColumn; }}
        /// <summary>
        /// Nullable decimal. Nothing here requires 0 to 100, so 150m or -5m pass straight through
        /// to the column.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? DiscountPercent {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DiscountPercent), GetDiscountPercentImpl, out tResult)) return tResult;
                return GetDiscountPercentImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DiscountPercent), value, SetDiscountPercentImpl)) SetDiscountPercentImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetDiscountPercentImpl() {
            return ((decimal?) (this.GetColumnValue ( DiscountPercentColumn, typeof (decimal), true)));
        }

        private void SetDiscountPercentImpl(decimal? value) {
            this.SetColumnValue ( DiscountPercentColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a row-level 2-character code; the Item-prefixed columns near the end are
        /// separate columns of the same width.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DispatchCountryCodeColumn {
            get { return TypedTable.DispatchCountryCodeColumn; }}
        /// <summary>
        /// 2-character limit; ItemDispatchCountryCode is stored independently and is not derived
        /// from this one.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(2)]
        public virtual string DispatchCountryCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DispatchCountryCode), GetDispatchCountryCodeImpl, out tResult)) return tResult;
                return GetDispatchCountryCodeImpl();
            }

            // The value is written only to this column; nothing copies it to the item-level
            // columns.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DispatchCountryCode), value, SetDispatchCountryCodeImpl)) SetDispatchCountryCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetDispatchCountryCodeImpl() {
            return ((string) (this.GetColumnValue ( DispatchCountryCodeColumn, typeof (string), true)));
        }

        private void SetDispatchCountryCodeImpl(string value) {
            this.SetColumnValue ( DispatchCountryCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 35-character reference column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationUcrColumn {
            get { return TypedTable.DeclarationUcrColumn; }}
        /// <summary>
        /// 35-character limit, the same width as MasterUcr. The two are separate columns with no
        /// link maintained here.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(35)]
        public virtual string DeclarationUcr {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarationUcr), GetDeclarationUcrImpl, out tResult)) return tResult;
                return GetDeclarationUcrImpl();
            }

            // The raw write runs only when the interceptor declines.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DeclarationUcr), value, SetDeclarationUcrImpl)) SetDeclarationUcrImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetDeclarationUcrImpl() {
            return ((string) (this.GetColumnValue ( DeclarationUcrColumn, typeof (string), true)));
        }

        private void SetDeclarationUcrImpl(string value) {
            this.SetColumnValue ( DeclarationUcrColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 4-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationUcrPartNumberColumn {
            get { return TypedTable.DeclarationUcrPartNumberColumn; }}
        /// <summary>
        /// 4-character limit stored as text, so "0001" keeps its leading zeros where a number would
        /// not.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(4)]
        public virtual string DeclarationUcrPartNumber {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DeclarationUcrPartNumber), GetDeclarationUcrPartNumberImpl, out tResult)) return tResult;
                return GetDeclarationUcrPartNumberImpl();
            }

            // Interceptor-first write keyed "DeclarationUcrPartNumber".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DeclarationUcrPartNumber), value, SetDeclarationUcrPartNumberImpl)) SetDeclarationUcrPartNumberImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetDeclarationUcrPartNumberImpl() {
            return ((string) (this.GetColumnValue ( DeclarationUcrPartNumberColumn, typeof (string), true)));
        }

        private void SetDeclarationUcrPartNumberImpl(string value) {
            this.SetColumnValue ( DeclarationUcrPartNumberColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 4-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn EntryEpuNumberColumn {
            get { return TypedTable.EntryEpuNumberColumn; }}
        /// <summary>
        /// 4-character limit; as a string, "0123" is distinct from "123".
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(4)]
        public virtual string EntryEpuNumber {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(EntryEpuNumber), GetEntryEpuNumberImpl, out tResult)) return tResult;
                return GetEntryEpuNumberImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(EntryEpuNumber), value, SetEntryEpuNumberImpl)) SetEntryEpuNumberImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetEntryEpuNumberImpl() {
            return ((string) (this.GetColumnValue ( EntryEpuNumberColumn, typeof (string), true)));
        }

        private void SetEntryEpuNumberImpl(string value) {
            this.SetColumnValue ( EntryEpuNumberColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 7-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn EntryNumberColumn {
            get { return TypedTable.EntryNumberColumn; }}
        /// <summary>
        /// 7-character limit; a value such as "0000123" keeps all seven characters because the
        /// column is text.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(7)]
        public virtual string EntryNumber {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(EntryNumber), GetEntryNumberImpl, out tResult)) return tResult;
                return GetEntryNumberImpl();
            }

            // The interceptor sees the value before any write happens.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(EntryNumber), value, SetEntryNumberImpl)) SetEntryNumberImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetEntryNumberImpl() {
            return ((string) (this.GetColumnValue ( EntryNumberColumn, typeof (string), true)));
        }

        private void SetEntryNumberImpl(string value) {
            this.SetColumnValue ( EntryNumberColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a second nullable date-time column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn EntryTimeColumn {
            get { return TypedTable.EntryTimeColumn; }}
        /// <summary>
        /// DateTime? like AcceptanceTime, so an unset time is null rather than DateTime.MinValue.
        /// </summary>
        [DBDataType(typeof (DateTime))]
        public virtual DateTime? EntryTime {
            get {
                DateTime? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(EntryTime), GetEntryTimeImpl, out tResult)) return tResult;
                return GetEntryTimeImpl();
            }

            // Assigning null clears the time through the interceptor path, and SetEntryTimeImpl
            // then receives a decimal-free DateTime? with no value.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(EntryTime), value, SetEntryTimeImpl)) SetEntryTimeImpl ( value);
            }
        }

        /// <summary>
        /// Requests typeof(DateTime) with the true flag, the same pairing EntryTimeEntityColumn
        /// records.
        /// </summary>
        private DateTime? GetEntryTimeImpl() {
            return ((DateTime?) (this.GetColumnValue ( EntryTimeColumn, typeof (DateTime), true)));
        }

        private void SetEntryTimeImpl(DateTime? value) {
            this.SetColumnValue ( EntryTimeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn EntryTypeColumn {
            get { return TypedTable.EntryTypeColumn; }}
        /// <summary>
        /// 3-character limit, the same width as DeclarationType, though the two columns are
        /// unrelated in this code.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string EntryType {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(EntryType), GetEntryTypeImpl, out tResult)) return tResult;
                return GetEntryTypeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(EntryType), value, SetEntryTypeImpl)) SetEntryTypeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetEntryTypeImpl() {
            return ((string) (this.GetColumnValue ( EntryTypeColumn, typeof (string), true)));
        }

        private void SetEntryTypeImpl(string value) {
            this.SetColumnValue ( EntryTypeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an 8-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ExitOfficeCodeColumn {
            get { return TypedTable.ExitOfficeCodeColumn; }}
        /// <summary>
        /// 8-character limit, the only column in the class declared with exactly 8.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(8)]
        public virtual string ExitOfficeCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ExitOfficeCode), GetExitOfficeCodeImpl, out tResult)) return tResult;
                return GetExitOfficeCodeImpl();
            }

            // The raw write is skipped when SetInterceptor reports that it handled the value.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ExitOfficeCode), value, SetExitOfficeCodeImpl)) SetExitOfficeCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetExitOfficeCodeImpl() {
            return ((string) (this.GetColumnValue ( ExitOfficeCodeColumn, typeof (string), true)));
        }

        private void SetExitOfficeCodeImpl(string value) {
            this.SetColumnValue ( ExitOfficeCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a single-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FreightApportionmentCodeColumn {
            get { return TypedTable.FreightApportionmentCodeColumn; }}
        /// <summary>
        /// 1-character limit, held as a string like DeclarationRepresentation and the transport
        /// mode columns.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(1)]
        public virtual string FreightApportionmentCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(FreightApportionmentCode), GetFreightApportionmentCodeImpl, out tResult)) return tResult;
                return GetFreightApportionmentCodeImpl();
            }

            // The value is not checked against any fixed set of codes here.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(FreightApportionmentCode), value, SetFreightApportionmentCodeImpl)) SetFreightApportionmentCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetFreightApportionmentCodeImpl() {
            return ((string) (this.GetColumnValue ( FreightApportionmentCodeColumn, typeof (string), true)));
        }

        private void SetFreightApportionmentCodeImpl(string value) {
            this.SetColumnValue ( FreightApportionmentCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the freight amount; it sits with a currency and a rate column, like the
        /// discount and insurance groups.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FreightChargeAmountColumn {
            get { return TypedTable.FreightChargeAmountColumn; }}
        /// <summary>
        /// Nullable decimal, never converted with FreightChargeExchangeRate in this class.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? FreightChargeAmount {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(FreightChargeAmount), GetFreightChargeAmountImpl, out tResult)) return tResult;
                return GetFreightChargeAmountImpl();
            }

            // Null clears the charge; 0m stores an explicit zero. The two are distinct values in
            // the column.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(FreightChargeAmount), value, SetFreightChargeAmountImpl)) SetFreightChargeAmountImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetFreightChargeAmountImpl() {
            return ((decimal?) (this.GetColumnValue ( FreightChargeAmountColumn, typeof (decimal), true)));
        }

        private void SetFreightChargeAmountImpl(decimal? value) {
            this.SetColumnValue ( FreightChargeAmountColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character currency column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FreightChargeCurrencyColumn {
            get { return TypedTable.FreightChargeCurrencyColumn; }}
        /// <summary>
        /// 3-character limit, like every other currency column here.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string FreightChargeCurrency {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(FreightChargeCurrency), GetFreightChargeCurrencyImpl, out tResult)) return tResult;
                return GetFreightChargeCurrencyImpl();
            }

            // Interceptor-first write keyed "FreightChargeCurrency".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(FreightChargeCurrency), value, SetFreightChargeCurrencyImpl)) SetFreightChargeCurrencyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetFreightChargeCurrencyImpl() {
            return ((string) (this.GetColumnValue ( FreightChargeCurrencyColumn, typeof (string), true)));
        }

        private void SetFreightChargeCurrencyImpl(string value) {
            this.SetColumnValue ( FreightChargeCurrencyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal rate column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn FreightChargeExchangeRateColumn {
            get { return TypedTable.FreightChargeExchangeRateColumn; }}
        /// <summary>
        /// Nullable decimal, with no range check.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? FreightChargeExchangeRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(FreightChargeExchangeRate), GetFreightChargeExchangeRateImpl, out tResult)) return tResult;
                return GetFreightChargeExchangeRateImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(FreightChargeExchangeRate), value, SetFreightChargeExchangeRateImpl)) SetFreightChargeExchangeRateImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetFreightChargeExchangeRateImpl() {
            return ((decimal?) (this.GetColumnValue ( FreightChargeExchangeRateColumn, typeof (decimal), true)));
        }

        private void SetFreightChargeExchangeRateImpl(decimal? value) {
            this.SetColumnValue ( FreightChargeExchangeRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal weight column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn GrossWeightColumn {
            get { return TypedTable.GrossWeightColumn; }}
        /// <summary>
        /// Nullable decimal; no unit conversion or comparison with NetMass is made here.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? GrossWeight {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(GrossWeight), GetGrossWeightImpl, out tResult)) return tResult;
                return GetGrossWeightImpl();
            }

            // The value passes to the interceptor unchanged.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(GrossWeight), value, SetGrossWeightImpl)) SetGrossWeightImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetGrossWeightImpl() {
            return ((decimal?) (this.GetColumnValue ( GrossWeightColumn, typeof (decimal), true)));
        }

        private void SetGrossWeightImpl(decimal? value) {
            this.SetColumnValue ( GrossWeightColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a single-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InlandTransportModeColumn {
            get { return TypedTable.InlandTransportModeColumn; }}
        /// <summary>
        /// 1-character limit; TransportMode has the same width but is a separate column.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(1)]
        public virtual string InlandTransportMode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(InlandTransportMode), GetInlandTransportModeImpl, out tResult)) return tResult;
                return GetInlandTransportModeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(InlandTransportMode), value, SetInlandTransportModeImpl)) SetInlandTransportModeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetInlandTransportModeImpl() {
            return ((string) (this.GetColumnValue ( InlandTransportModeColumn, typeof (string), true)));
        }

        private void SetInlandTransportModeImpl(string value) {
            this.SetColumnValue ( InlandTransportModeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an insurance amount, the first of a three-column amount, currency and rate
        /// group.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InsuranceAmountColumn {
            get { return TypedTable.InsuranceAmountColumn; }}
        /// <summary>
        /// Nullable decimal, stored as given.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? InsuranceAmount {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(InsuranceAmount), GetInsuranceAmountImpl, out tResult)) return tResult;
                return GetInsuranceAmountImpl();
            }

            // Null clears the amount through the same path as a value.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(InsuranceAmount), value, SetInsuranceAmountImpl)) SetInsuranceAmountImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetInsuranceAmountImpl() {
            return ((decimal?) (this.GetColumnValue ( InsuranceAmountColumn, typeof (decimal), true)));
        }

        private void SetInsuranceAmountImpl(decimal? value) {
            this.SetColumnValue ( InsuranceAmountColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character currency column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InsuranceCurrencyColumn {
            get { return TypedTable.InsuranceCurrencyColumn; }}
        /// <summary>
        /// 3-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string InsuranceCurrency {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(InsuranceCurrency), GetInsuranceCurrencyImpl, out tResult)) return tResult;
                return GetInsuranceCurrencyImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(InsuranceCurrency), value, SetInsuranceCurrencyImpl)) SetInsuranceCurrencyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetInsuranceCurrencyImpl() {
            return ((string) (this.GetColumnValue ( InsuranceCurrencyColumn, typeof (string), true)));
        }

        private void SetInsuranceCurrencyImpl(string value) {
            this.SetColumnValue ( InsuranceCurrencyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal rate column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InsuranceExchangeRateColumn {
            get { return TypedTable.InsuranceExchangeRateColumn; }}
        /// <summary>
        /// Nullable decimal; no conversion uses it within this class.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? InsuranceExchangeRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(InsuranceExchangeRate), GetInsuranceExchangeRateImpl, out tResult)) return tResult;
                return GetInsuranceExchangeRateImpl();
            }

            // The raw write runs only on a false result from SetInterceptor.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(InsuranceExchangeRate), value, SetInsuranceExchangeRateImpl)) SetInsuranceExchangeRateImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetInsuranceExchangeRateImpl() {
            return ((decimal?) (this.GetColumnValue ( InsuranceExchangeRateColumn, typeof (decimal), true)));
        }

        private void SetInsuranceExchangeRateImpl(decimal? value) {
            this.SetColumnValue ( InsuranceExchangeRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the invoice currency. Its accessor and property come before InvoiceAmount,
        /// the reverse of the other amount and currency pairs, which has no effect on behavior.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InvoiceAmountCurrencyColumn {
            get { return TypedTable.InvoiceAmountCurrencyColumn; }}
        /// <summary>
        /// 3-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string InvoiceAmountCurrency {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(InvoiceAmountCurrency), GetInvoiceAmountCurrencyImpl, out tResult)) return tResult;
                return GetInvoiceAmountCurrencyImpl();
            }

            // Interceptor-first write keyed "InvoiceAmountCurrency".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(InvoiceAmountCurrency), value, SetInvoiceAmountCurrencyImpl)) SetInvoiceAmountCurrencyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetInvoiceAmountCurrencyImpl() {
            return ((string) (this.GetColumnValue ( InvoiceAmountCurrencyColumn, typeof (string), true)));
        }

        private void SetInvoiceAmountCurrencyImpl(string value) {
            this.SetColumnValue ( InvoiceAmountCurrencyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the invoice amount.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InvoiceAmountColumn {
            get { return TypedTable.InvoiceAmountColumn; }}
        /// <summary>
        /// Nullable decimal; InvoiceExchangeRate near the end of the class is stored separately and
        /// never applied here.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? InvoiceAmount {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(InvoiceAmount), GetInvoiceAmountImpl, out tResult)) return tResult;
                return GetInvoiceAmountImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(InvoiceAmount), value, SetInvoiceAmountImpl)) SetInvoiceAmountImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetInvoiceAmountImpl() {
            return ((decimal?) (this.GetColumnValue ( InvoiceAmountColumn, typeof (decimal), true)));
        }

        private void SetInvoiceAmountImpl(decimal? value) {
            this.SetColumnValue ( InvoiceAmountColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level value column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemCustomsValueColumn {
            get { return TypedTable.ItemCustomsValueColumn; }}
        /// <summary>
        /// Nullable decimal, independent of TotalCustomsValue; nothing in this class sums item
        /// values into the total.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemCustomsValue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemCustomsValue), GetItemCustomsValueImpl, out tResult)) return tResult;
                return GetItemCustomsValueImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemCustomsValue), value, SetItemCustomsValueImpl)) SetItemCustomsValueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemCustomsValueImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemCustomsValueColumn, typeof (decimal), true)));
        }

        private void SetItemCustomsValueImpl(decimal? value) {
            this.SetColumnValue ( ItemCustomsValueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level duty amount.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemCustomsDutyColumn {
            get { return TypedTable.ItemCustomsDutyColumn; }}
        /// <summary>
        /// Nullable decimal. It is not computed from ItemCustomsValue and ItemCustomsDutyRate here,
        /// so the three can disagree, for example 100 × 5% stored alongside a duty of 7.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemCustomsDuty {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemCustomsDuty), GetItemCustomsDutyImpl, out tResult)) return tResult;
                return GetItemCustomsDutyImpl();
            }

            // The value is written as supplied, with no recomputation.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemCustomsDuty), value, SetItemCustomsDutyImpl)) SetItemCustomsDutyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemCustomsDutyImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemCustomsDutyColumn, typeof (decimal), true)));
        }

        private void SetItemCustomsDutyImpl(decimal? value) {
            this.SetColumnValue ( ItemCustomsDutyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level rate column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemCustomsDutyRateColumn {
            get { return TypedTable.ItemCustomsDutyRateColumn; }}
        /// <summary>
        /// Nullable decimal, with no implied scale. Whether 5 or 0.05 means five percent is not
        /// decided by this code.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemCustomsDutyRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemCustomsDutyRate), GetItemCustomsDutyRateImpl, out tResult)) return tResult;
                return GetItemCustomsDutyRateImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemCustomsDutyRate), value, SetItemCustomsDutyRateImpl)) SetItemCustomsDutyRateImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemCustomsDutyRateImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemCustomsDutyRateColumn, typeof (decimal), true)));
        }

        private void SetItemCustomsDutyRateImpl(decimal? value) {
            this.SetColumnValue ( ItemCustomsDutyRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the only int column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemNumberColumn {
            get { return TypedTable.ItemNumberColumn; }}
        /// <summary>
        /// A non-nullable int with a setter. 0 is stored as 0 rather than as missing, and the
        /// property cannot be cleared.
        /// </summary>
        [DBDataType(typeof (int))]
        public virtual int ItemNumber {
            get {
                // tResult is an int, so an interceptor must answer with a number.
                int tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemNumber), GetItemNumberImpl, out tResult)) return tResult;
                return GetItemNumberImpl();
            }

            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemNumber), value, SetItemNumberImpl)) SetItemNumberImpl ( value);
            }
        }

        /// <summary>
        /// Passes false as the nullable flag, matching allowNull false on ItemNumberEntityColumn,
        /// then unboxes directly to int. A boxed long or decimal coming back would throw
        /// InvalidCastException.
        /// </summary>
        private int GetItemNumberImpl() {
            return ((int) (this.GetColumnValue ( ItemNumberColumn, typeof (int), false)));
        }

        /// <summary>
        /// Boxes the int for SetColumnValue; nothing here rejects negative numbers or 0.
        /// </summary>
        private void SetItemNumberImpl(int value) {
            this.SetColumnValue ( ItemNumberColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level decimal column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemLicenseValueColumn {
            get { return TypedTable.ItemLicenseValueColumn; }}
        /// <summary>
        /// Nullable decimal.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemLicenseValue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemLicenseValue), GetItemLicenseValueImpl, out tResult)) return tResult;
                return GetItemLicenseValueImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemLicenseValue), value, SetItemLicenseValueImpl)) SetItemLicenseValueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemLicenseValueImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemLicenseValueColumn, typeof (decimal), true)));
        }

        private void SetItemLicenseValueImpl(decimal? value) {
            this.SetColumnValue ( ItemLicenseValueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level revenue column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemOtherRevenueColumn {
            get { return TypedTable.ItemOtherRevenueColumn; }}
        /// <summary>
        /// Nullable decimal, stored separately from OtherRevenuePaid and RevenuePayable.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemOtherRevenue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemOtherRevenue), GetItemOtherRevenueImpl, out tResult)) return tResult;
                return GetItemOtherRevenueImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemOtherRevenue), value, SetItemOtherRevenueImpl)) SetItemOtherRevenueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemOtherRevenueImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemOtherRevenueColumn, typeof (decimal), true)));
        }

        private void SetItemOtherRevenueImpl(decimal? value) {
            this.SetColumnValue ( ItemOtherRevenueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item price column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemPriceColumn {
            get { return TypedTable.ItemPriceColumn; }}
        /// <summary>
        /// Nullable decimal; no currency is attached to it in this class.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemPrice {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemPrice), GetItemPriceImpl, out tResult)) return tResult;
                return GetItemPriceImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemPrice), value, SetItemPriceImpl)) SetItemPriceImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemPriceImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemPriceColumn, typeof (decimal), true)));
        }

        private void SetItemPriceImpl(decimal? value) {
            this.SetColumnValue ( ItemPriceColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level VAT amount.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemVatColumn {
            get { return TypedTable.ItemVatColumn; }}
        /// <summary>
        /// Nullable decimal. It is not derived from ItemVatRate here, so, for example, a rate of 20
        /// with an ItemVat of 0 is stored as given.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemVat {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemVat), GetItemVatImpl, out tResult)) return tResult;
                return GetItemVatImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemVat), value, SetItemVatImpl)) SetItemVatImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemVatImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemVatColumn, typeof (decimal), true)));
        }

        private void SetItemVatImpl(decimal? value) {
            this.SetColumnValue ( ItemVatColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal column stored alongside VatPaid.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn VatPayableColumn {
            get { return TypedTable.VatPayableColumn; }}
        /// <summary>
        /// Nullable decimal. Nothing subtracts VatPaid from it or compares the two.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? VatPayable {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(VatPayable), GetVatPayableImpl, out tResult)) return tResult;
                return GetVatPayableImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(VatPayable), value, SetVatPayableImpl)) SetVatPayableImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetVatPayableImpl() {
            return ((decimal?) (this.GetColumnValue ( VatPayableColumn, typeof (decimal), true)));
        }

        private void SetVatPayableImpl(decimal? value) {
            this.SetColumnValue ( VatPayableColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level rate column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemVatRateColumn {
            get { return TypedTable.ItemVatRateColumn; }}
        /// <summary>
        /// Nullable decimal with no scale convention enforced.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ItemVatRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemVatRate), GetItemVatRateImpl, out tResult)) return tResult;
                return GetItemVatRateImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemVatRate), value, SetItemVatRateImpl)) SetItemVatRateImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetItemVatRateImpl() {
            return ((decimal?) (this.GetColumnValue ( ItemVatRateColumn, typeof (decimal), true)));
        }

        private void SetItemVatRateImpl(decimal? value) {
            this.SetColumnValue ( ItemVatRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an 18-character reference column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobReferenceColumn {
            get { return TypedTable.JobReferenceColumn; }}
        /// <summary>
        /// 18-character limit, the only column declared with exactly 18.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(18)]
        public virtual string JobReference {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(JobReference), GetJobReferenceImpl, out tResult)) return tResult;
                return GetJobReferenceImpl();
            }

            // Goes through the interceptor keyed "JobReference" before any raw write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(JobReference), value, SetJobReferenceImpl)) SetJobReferenceImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetJobReferenceImpl() {
            return ((string) (this.GetColumnValue ( JobReferenceColumn, typeof (string), true)));
        }

        private void SetJobReferenceImpl(string value) {
            this.SetColumnValue ( JobReferenceColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AirportOfLoadingCodeColumn {
            get { return TypedTable.AirportOfLoadingCodeColumn; }}
        /// <summary>
        /// 3-character limit, the same width as the JobOrigin and JobDestination airport columns,
        /// though it is stored separately.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string AirportOfLoadingCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(AirportOfLoadingCode), GetAirportOfLoadingCodeImpl, out tResult)) return tResult;
                return GetAirportOfLoadingCodeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(AirportOfLoadingCode), value, SetAirportOfLoadingCodeImpl)) SetAirportOfLoadingCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetAirportOfLoadingCodeImpl() {
            return ((string) (this.GetColumnValue ( AirportOfLoadingCodeColumn, typeof (string), true)));
        }

        private void SetAirportOfLoadingCodeImpl(string value) {
            this.SetColumnValue ( AirportOfLoadingCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 5-character string column named Mode.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModeColumn {
            get { return TypedTable.ModeColumn; }}
        /// <summary>
        /// 5-character limit. This text column is unrelated in code to the single-character
        /// TransportMode and InlandTransportMode columns.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(5)]
        public virtual string Mode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(Mode), GetModeImpl, out tResult)) return tResult;
                return GetModeImpl();
            }

            // Interceptor-first write keyed "Mode".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(Mode), value, SetModeImpl)) SetModeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetModeImpl() {
            return ((string) (this.GetColumnValue ( ModeColumn, typeof (string), true)));
        }

        private void SetModeImpl(string value) {
            this.SetColumnValue ( ModeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal mass column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NetMassColumn {
            get { return TypedTable.NetMassColumn; }}
        /// <summary>
        /// Nullable decimal. Nothing requires it to be at most GrossWeight.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? NetMass {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(NetMass), GetNetMassImpl, out tResult)) return tResult;
                return GetNetMassImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(NetMass), value, SetNetMassImpl)) SetNetMassImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetNetMassImpl() {
            return ((decimal?) (this.GetColumnValue ( NetMassColumn, typeof (decimal), true)));
        }

        private void SetNetMassImpl(decimal? value) {
            this.SetColumnValue ( NetMassColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a row-level 2-character code; ItemOriginCountryCode is a separate
        /// item-level column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OriginCountryCodeColumn {
            get { return TypedTable.OriginCountryCodeColumn; }}
        /// <summary>
        /// 2-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(2)]
        public virtual string OriginCountryCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(OriginCountryCode), GetOriginCountryCodeImpl, out tResult)) return tResult;
                return GetOriginCountryCodeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(OriginCountryCode), value, SetOriginCountryCodeImpl)) SetOriginCountryCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetOriginCountryCodeImpl() {
            return ((string) (this.GetColumnValue ( OriginCountryCodeColumn, typeof (string), true)));
        }

        private void SetOriginCountryCodeImpl(string value) {
            this.SetColumnValue ( OriginCountryCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character column, the origin counterpart of JobDestinationAirPort.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobOriginAirPortColumn {
            get { return TypedTable.JobOriginAirPortColumn; }}
        /// <summary>
        /// 3-character limit; AirPort is spelled as the column name has it.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string JobOriginAirPort {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(JobOriginAirPort), GetJobOriginAirPortImpl, out tResult)) return tResult;
                return GetJobOriginAirPortImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(JobOriginAirPort), value, SetJobOriginAirPortImpl)) SetJobOriginAirPortImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetJobOriginAirPortImpl() {
            return ((string) (this.GetColumnValue ( JobOriginAirPortColumn, typeof (string), true)));
        }

        private void SetJobOriginAirPortImpl(string value) {
            this.SetColumnValue ( JobOriginAirPortColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 5-character column, the origin counterpart of JobDestinationPort.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobOriginPortColumn {
            get { return TypedTable.JobOriginPortColumn; }}
        /// <summary>
        /// 5-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(5)]
        public virtual string JobOriginPort {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(JobOriginPort), GetJobOriginPortImpl, out tResult)) return tResult;
                return GetJobOriginPortImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(JobOriginPort), value, SetJobOriginPortImpl)) SetJobOriginPortImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetJobOriginPortImpl() {
            return ((string) (this.GetColumnValue ( JobOriginPortColumn, typeof (string), true)));
        }

        private void SetJobOriginPortImpl(string value) {
            this.SetColumnValue ( JobOriginPortColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a currency column whose accessor comes before the amount it goes with.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OtherChargesDeductionsCurrencyColumn {
            get { return TypedTable.OtherChargesDeductionsCurrencyColumn; }}
        /// <summary>
        /// 3-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string OtherChargesDeductionsCurrency {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(OtherChargesDeductionsCurrency), GetOtherChargesDeductionsCurrencyImpl, out tResult)) return tResult;
                return GetOtherChargesDeductionsCurrencyImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(OtherChargesDeductionsCurrency), value, SetOtherChargesDeductionsCurrencyImpl)) SetOtherChargesDeductionsCurrencyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetOtherChargesDeductionsCurrencyImpl() {
            return ((string) (this.GetColumnValue ( OtherChargesDeductionsCurrencyColumn, typeof (string), true)));
        }

        private void SetOtherChargesDeductionsCurrencyImpl(string value) {
            this.SetColumnValue ( OtherChargesDeductionsCurrencyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal amount column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OtherChargesDeductionsAmountColumn {
            get { return TypedTable.OtherChargesDeductionsAmountColumn; }}
        /// <summary>
        /// Nullable decimal. Its sign is not interpreted here, so charges and deductions are told
        /// apart only by whatever value callers store.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? OtherChargesDeductionsAmount {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(OtherChargesDeductionsAmount), GetOtherChargesDeductionsAmountImpl, out tResult)) return tResult;
                return GetOtherChargesDeductionsAmountImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(OtherChargesDeductionsAmount), value, SetOtherChargesDeductionsAmountImpl)) SetOtherChargesDeductionsAmountImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetOtherChargesDeductionsAmountImpl() {
            return ((decimal?) (this.GetColumnValue ( OtherChargesDeductionsAmountColumn, typeof (decimal), true)));
        }

        private void SetOtherChargesDeductionsAmountImpl(decimal? value) {
            this.SetColumnValue ( OtherChargesDeductionsAmountColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal rate column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OtherChargesExchangeRateColumn {
            get { return TypedTable.OtherChargesExchangeRateColumn; }}
        /// <summary>
        /// Nullable decimal, never applied to OtherChargesDeductionsAmount in this class.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? OtherChargesExchangeRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(OtherChargesExchangeRate), GetOtherChargesExchangeRateImpl, out tResult)) return tResult;
                return GetOtherChargesExchangeRateImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(OtherChargesExchangeRate), value, SetOtherChargesExchangeRateImpl)) SetOtherChargesExchangeRateImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetOtherChargesExchangeRateImpl() {
            return ((decimal?) (this.GetColumnValue ( OtherChargesExchangeRateColumn, typeof (decimal), true)));
        }

        private void SetOtherChargesExchangeRateImpl(decimal? value) {
            this.SetColumnValue ( OtherChargesExchangeRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a text column that holds package information.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PackagesColumn {
            get { return TypedTable.PackagesColumn; }}
        /// <summary>
        /// Stored as a string with a 15-character limit rather than as a number, so a count of 42
        /// must be supplied as "42" and text such as "3 X" is also accepted.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(15)]
        public virtual string Packages {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(Packages), GetPackagesImpl, out tResult)) return tResult;
                return GetPackagesImpl();
            }

            // Interceptor-first write keyed "Packages".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(Packages), value, SetPackagesImpl)) SetPackagesImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read; callers that need a number must parse the result themselves.
        /// </summary>
        private string GetPackagesImpl() {
            return ((string) (this.GetColumnValue ( PackagesColumn, typeof (string), true)));
        }

        private void SetPackagesImpl(string value) {
            this.SetColumnValue ( PackagesColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn PreferenceCodeColumn {
            get { return TypedTable.PreferenceCodeColumn; }}
        /// <summary>
        /// 3-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string PreferenceCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(PreferenceCode), GetPreferenceCodeImpl, out tResult)) return tResult;
                return GetPreferenceCodeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(PreferenceCode), value, SetPreferenceCodeImpl)) SetPreferenceCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetPreferenceCodeImpl() {
            return ((string) (this.GetColumnValue ( PreferenceCodeColumn, typeof (string), true)));
        }

        private void SetPreferenceCodeImpl(string value) {
            this.SetColumnValue ( PreferenceCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 6-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn QuotaOrderNumberColumn {
            get { return TypedTable.QuotaOrderNumberColumn; }}
        /// <summary>
        /// Held as text with a 6-character limit, so "000123" keeps its leading zeros.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(6)]
        public virtual string QuotaOrderNumber {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(QuotaOrderNumber), GetQuotaOrderNumberImpl, out tResult)) return tResult;
                return GetQuotaOrderNumberImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(QuotaOrderNumber), value, SetQuotaOrderNumberImpl)) SetQuotaOrderNumberImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetQuotaOrderNumberImpl() {
            return ((string) (this.GetColumnValue ( QuotaOrderNumberColumn, typeof (string), true)));
        }

        private void SetQuotaOrderNumberImpl(string value) {
            this.SetColumnValue ( QuotaOrderNumberColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal revenue column stored alongside RevenuePaid.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RevenuePayableColumn {
            get { return TypedTable.RevenuePayableColumn; }}
        /// <summary>
        /// Nullable decimal. No outstanding balance is computed from it and RevenuePaid here.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? RevenuePayable {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(RevenuePayable), GetRevenuePayableImpl, out tResult)) return tResult;
                return GetRevenuePayableImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(RevenuePayable), value, SetRevenuePayableImpl)) SetRevenuePayableImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetRevenuePayableImpl() {
            return ((decimal?) (this.GetColumnValue ( RevenuePayableColumn, typeof (decimal), true)));
        }

        private void SetRevenuePayableImpl(decimal? value) {
            this.SetColumnValue ( RevenuePayableColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 2-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn EntryRouteColumn {
            get { return TypedTable.EntryRouteColumn; }}
        /// <summary>
        /// 2-character limit, the same width as the country code columns, though nothing here
        /// treats it as one.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(2)]
        public virtual string EntryRoute {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(EntryRoute), GetEntryRouteImpl, out tResult)) return tResult;
                return GetEntryRouteImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(EntryRoute), value, SetEntryRouteImpl)) SetEntryRouteImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetEntryRouteImpl() {
            return ((string) (this.GetColumnValue ( EntryRouteColumn, typeof (string), true)));
        }

        private void SetEntryRouteImpl(string value) {
            this.SetColumnValue ( EntryRouteColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the second 200-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ShipperColumn {
            get { return TypedTable.ShipperColumn; }}
        /// <summary>
        /// 200-character limit, the same as Consignee; no link to the Consignor columns exists in
        /// this class.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(200)]
        public virtual string Shipper {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(Shipper), GetShipperImpl, out tResult)) return tResult;
                return GetShipperImpl();
            }

            // Interceptor-first write keyed "Shipper".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(Shipper), value, SetShipperImpl)) SetShipperImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetShipperImpl() {
            return ((string) (this.GetColumnValue ( ShipperColumn, typeof (string), true)));
        }

        private void SetShipperImpl(string value) {
            this.SetColumnValue ( ShipperColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal value column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn StatisticalValueColumn {
            get { return TypedTable.StatisticalValueColumn; }}
        /// <summary>
        /// Nullable decimal, stored independently of ItemCustomsValue and TotalCustomsValue.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? StatisticalValue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(StatisticalValue), GetStatisticalValueImpl, out tResult)) return tResult;
                return GetStatisticalValueImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(StatisticalValue), value, SetStatisticalValueImpl)) SetStatisticalValueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetStatisticalValueImpl() {
            return ((decimal?) (this.GetColumnValue ( StatisticalValueColumn, typeof (decimal), true)));
        }

        private void SetStatisticalValueImpl(decimal? value) {
            this.SetColumnValue ( StatisticalValueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a decimal quantity column; SupplementaryUnits is another, separate
        /// quantity.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ThirdQuantityColumn {
            get { return TypedTable.ThirdQuantityColumn; }}
        /// <summary>
        /// Nullable decimal with no unit attached here.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? ThirdQuantity {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ThirdQuantity), GetThirdQuantityImpl, out tResult)) return tResult;
                return GetThirdQuantityImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ThirdQuantity), value, SetThirdQuantityImpl)) SetThirdQuantityImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetThirdQuantityImpl() {
            return ((decimal?) (this.GetColumnValue ( ThirdQuantityColumn, typeof (decimal), true)));
        }

        private void SetThirdQuantityImpl(decimal? value) {
            this.SetColumnValue ( ThirdQuantityColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a total value column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalCustomsValueColumn {
            get { return TypedTable.TotalCustomsValueColumn; }}
        /// <summary>
        /// Nullable decimal stored as its own column. Nothing sums ItemCustomsValue across rows
        /// into it, so rows of one declaration may repeat the same total.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? TotalCustomsValue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TotalCustomsValue), GetTotalCustomsValueImpl, out tResult)) return tResult;
                return GetTotalCustomsValueImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TotalCustomsValue), value, SetTotalCustomsValueImpl)) SetTotalCustomsValueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetTotalCustomsValueImpl() {
            return ((decimal?) (this.GetColumnValue ( TotalCustomsValueColumn, typeof (decimal), true)));
        }

        private void SetTotalCustomsValueImpl(decimal? value) {
            this.SetColumnValue ( TotalCustomsValueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a revenue total column. Defered is spelled as the column name has it, and
        /// nameof and the EntityColumn name use the same spelling.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalDeferedRevenueColumn {
            get { return TypedTable.TotalDeferedRevenueColumn; }}
        /// <summary>
        /// Nullable decimal.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? TotalDeferedRevenue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TotalDeferedRevenue), GetTotalDeferedRevenueImpl, out tResult)) return tResult;
                return GetTotalDeferedRevenueImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TotalDeferedRevenue), value, SetTotalDeferedRevenueImpl)) SetTotalDeferedRevenueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetTotalDeferedRevenueImpl() {
            return ((decimal?) (this.GetColumnValue ( TotalDeferedRevenueColumn, typeof (decimal), true)));
        }

        private void SetTotalDeferedRevenueImpl(decimal? value) {
            this.SetColumnValue ( TotalDeferedRevenueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a duty total column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalDutyColumn {
            get { return TypedTable.TotalDutyColumn; }}
        /// <summary>
        /// Nullable decimal, not derived from ItemCustomsDuty in this class.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? TotalDuty {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TotalDuty), GetTotalDutyImpl, out tResult)) return tResult;
                return GetTotalDutyImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TotalDuty), value, SetTotalDutyImpl)) SetTotalDutyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetTotalDutyImpl() {
            return ((decimal?) (this.GetColumnValue ( TotalDutyColumn, typeof (decimal), true)));
        }

        private void SetTotalDutyImpl(decimal? value) {
            this.SetColumnValue ( TotalDutyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a revenue total column paired in name with TotalDeferedRevenue.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalImmediateRevenueColumn {
            get { return TypedTable.TotalImmediateRevenueColumn; }}
        /// <summary>
        /// Nullable decimal. Nothing here checks how it relates to TotalDeferedRevenue or
        /// RevenuePayable.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? TotalImmediateRevenue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TotalImmediateRevenue), GetTotalImmediateRevenueImpl, out tResult)) return tResult;
                return GetTotalImmediateRevenueImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TotalImmediateRevenue), value, SetTotalImmediateRevenueImpl)) SetTotalImmediateRevenueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetTotalImmediateRevenueImpl() {
            return ((decimal?) (this.GetColumnValue ( TotalImmediateRevenueColumn, typeof (decimal), true)));
        }

        private void SetTotalImmediateRevenueImpl(decimal? value) {
            this.SetColumnValue ( TotalImmediateRevenueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a VAT total column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalVatColumn {
            get { return TypedTable.TotalVatColumn; }}
        /// <summary>
        /// Nullable decimal, separate from TotalVatValue below and from ItemVat.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? TotalVat {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TotalVat), GetTotalVatImpl, out tResult)) return tResult;
                return GetTotalVatImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TotalVat), value, SetTotalVatImpl)) SetTotalVatImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetTotalVatImpl() {
            return ((decimal?) (this.GetColumnValue ( TotalVatColumn, typeof (decimal), true)));
        }

        private void SetTotalVatImpl(decimal? value) {
            this.SetColumnValue ( TotalVatColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a second VAT total column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TotalVatValueColumn {
            get { return TypedTable.TotalVatValueColumn; }}
        /// <summary>
        /// Nullable decimal. TotalVat and TotalVatValue are two distinct stored columns, and
        /// neither is computed from the other here.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? TotalVatValue {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TotalVatValue), GetTotalVatValueImpl, out tResult)) return tResult;
                return GetTotalVatValueImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TotalVatValue), value, SetTotalVatValueImpl)) SetTotalVatValueImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetTotalVatValueImpl() {
            return ((decimal?) (this.GetColumnValue ( TotalVatValueColumn, typeof (decimal), true)));
        }

        private void SetTotalVatValueImpl(decimal? value) {
            this.SetColumnValue ( TotalVatValueColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a paid-amount column, the first of four.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DutyPaidColumn {
            get { return TypedTable.DutyPaidColumn; }}
        /// <summary>
        /// Nullable decimal. Null and 0m are different stored states, so a row with nothing
        /// recorded differs from one recording zero paid.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? DutyPaid {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(DutyPaid), GetDutyPaidImpl, out tResult)) return tResult;
                return GetDutyPaidImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(DutyPaid), value, SetDutyPaidImpl)) SetDutyPaidImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetDutyPaidImpl() {
            return ((decimal?) (this.GetColumnValue ( DutyPaidColumn, typeof (decimal), true)));
        }

        private void SetDutyPaidImpl(decimal? value) {
            this.SetColumnValue ( DutyPaidColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a second paid-amount column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn VatPaidColumn {
            get { return TypedTable.VatPaidColumn; }}
        /// <summary>
        /// Nullable decimal, independent of VatPayable.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? VatPaid {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(VatPaid), GetVatPaidImpl, out tResult)) return tResult;
                return GetVatPaidImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(VatPaid), value, SetVatPaidImpl)) SetVatPaidImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetVatPaidImpl() {
            return ((decimal?) (this.GetColumnValue ( VatPaidColumn, typeof (decimal), true)));
        }

        private void SetVatPaidImpl(decimal? value) {
            this.SetColumnValue ( VatPaidColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a third paid-amount column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn OtherRevenuePaidColumn {
            get { return TypedTable.OtherRevenuePaidColumn; }}
        /// <summary>
        /// Nullable decimal.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? OtherRevenuePaid {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(OtherRevenuePaid), GetOtherRevenuePaidImpl, out tResult)) return tResult;
                return GetOtherRevenuePaidImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(OtherRevenuePaid), value, SetOtherRevenuePaidImpl)) SetOtherRevenuePaidImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetOtherRevenuePaidImpl() {
            return ((decimal?) (this.GetColumnValue ( OtherRevenuePaidColumn, typeof (decimal), true)));
        }

        private void SetOtherRevenuePaidImpl(decimal? value) {
            this.SetColumnValue ( OtherRevenuePaidColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a fourth paid-amount column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RevenuePaidColumn {
            get { return TypedTable.RevenuePaidColumn; }}
        /// <summary>
        /// Nullable decimal. It is not the sum of DutyPaid, VatPaid and OtherRevenuePaid in this
        /// code; for example 10, 20 and 5 may sit beside a RevenuePaid of 0.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? RevenuePaid {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(RevenuePaid), GetRevenuePaidImpl, out tResult)) return tResult;
                return GetRevenuePaidImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(RevenuePaid), value, SetRevenuePaidImpl)) SetRevenuePaidImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetRevenuePaidImpl() {
            return ((decimal?) (this.GetColumnValue ( RevenuePaidColumn, typeof (decimal), true)));
        }

        private void SetRevenuePaidImpl(decimal? value) {
            this.SetColumnValue ( RevenuePaidColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 21-character reference column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TraderReferenceColumn {
            get { return TypedTable.TraderReferenceColumn; }}
        /// <summary>
        /// 21-character limit, the only column declared with exactly 21.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(21)]
        public virtual string TraderReference {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TraderReference), GetTraderReferenceImpl, out tResult)) return tResult;
                return GetTraderReferenceImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TraderReference), value, SetTraderReferenceImpl)) SetTraderReferenceImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetTraderReferenceImpl() {
            return ((string) (this.GetColumnValue ( TraderReferenceColumn, typeof (string), true)));
        }

        private void SetTraderReferenceImpl(string value) {
            this.SetColumnValue ( TraderReferenceColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a single-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TransportModeColumn {
            get { return TypedTable.TransportModeColumn; }}
        /// <summary>
        /// 1-character limit, the same width as InlandTransportMode, with no cross-check between
        /// them.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(1)]
        public virtual string TransportMode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(TransportMode), GetTransportModeImpl, out tResult)) return tResult;
                return GetTransportModeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(TransportMode), value, SetTransportModeImpl)) SetTransportModeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetTransportModeImpl() {
            return ((string) (this.GetColumnValue ( TransportModeColumn, typeof (string), true)));
        }

        private void SetTransportModeImpl(string value) {
            this.SetColumnValue ( TransportModeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a column named Type.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn TypeColumn {
            get { return TypedTable.TypeColumn; }}
        /// <summary>
        /// 6-character string property. nameof(Type) yields "Type" whichever symbol it binds to,
        /// matching the name in TypeEntityColumn.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(6)]
        public virtual string Type {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(Type), GetTypeImpl, out tResult)) return tResult;
                return GetTypeImpl();
            }

            // Interceptor-first write keyed "Type".
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(Type), value, SetTypeImpl)) SetTypeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetTypeImpl() {
            return ((string) (this.GetColumnValue ( TypeColumn, typeof (string), true)));
        }

        private void SetTypeImpl(string value) {
            this.SetColumnValue ( TypeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an adjustment amount, the start of another amount, currency and rate group.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn VatValueAdjustmentAmountColumn {
            get { return TypedTable.VatValueAdjustmentAmountColumn; }}
        /// <summary>
        /// Nullable decimal. A negative adjustment is stored as given.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? VatValueAdjustmentAmount {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(VatValueAdjustmentAmount), GetVatValueAdjustmentAmountImpl, out tResult)) return tResult;
                return GetVatValueAdjustmentAmountImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(VatValueAdjustmentAmount), value, SetVatValueAdjustmentAmountImpl)) SetVatValueAdjustmentAmountImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetVatValueAdjustmentAmountImpl() {
            return ((decimal?) (this.GetColumnValue ( VatValueAdjustmentAmountColumn, typeof (decimal), true)));
        }

        private void SetVatValueAdjustmentAmountImpl(decimal? value) {
            this.SetColumnValue ( VatValueAdjustmentAmountColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 3-character currency column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn VatValueAdjustmentCurrencyColumn {
            get { return TypedTable.VatValueAdjustmentCurrencyColumn; }}
        /// <summary>
        /// 3-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(3)]
        public virtual string VatValueAdjustmentCurrency {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(VatValueAdjustmentCurrency), GetVatValueAdjustmentCurrencyImpl, out tResult)) return tResult;
                return GetVatValueAdjustmentCurrencyImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(VatValueAdjustmentCurrency), value, SetVatValueAdjustmentCurrencyImpl)) SetVatValueAdjustmentCurrencyImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetVatValueAdjustmentCurrencyImpl() {
            return ((string) (this.GetColumnValue ( VatValueAdjustmentCurrencyColumn, typeof (string), true)));
        }

        private void SetVatValueAdjustmentCurrencyImpl(string value) {
            this.SetColumnValue ( VatValueAdjustmentCurrencyColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a rate column. Its name lacks the Value word of its two neighbours, and the
        /// name must stay exactly as it is to match its EntityColumn.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn VatAdjustmentExchangeRateColumn {
            get { return TypedTable.VatAdjustmentExchangeRateColumn; }}
        /// <summary>
        /// Nullable decimal.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? VatAdjustmentExchangeRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(VatAdjustmentExchangeRate), GetVatAdjustmentExchangeRateImpl, out tResult)) return tResult;
                return GetVatAdjustmentExchangeRateImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(VatAdjustmentExchangeRate), value, SetVatAdjustmentExchangeRateImpl)) SetVatAdjustmentExchangeRateImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetVatAdjustmentExchangeRateImpl() {
            return ((decimal?) (this.GetColumnValue ( VatAdjustmentExchangeRateColumn, typeof (decimal), true)));
        }

        private void SetVatAdjustmentExchangeRateImpl(decimal? value) {
            this.SetColumnValue ( VatAdjustmentExchangeRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 4-character column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn UnDangerousGoodsColumn {
            get { return TypedTable.UnDangerousGoodsColumn; }}
        /// <summary>
        /// 4-character limit, held as text, so "0004" keeps its leading zeros.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(4)]
        public virtual string UnDangerousGoods {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(UnDangerousGoods), GetUnDangerousGoodsImpl, out tResult)) return tResult;
                return GetUnDangerousGoodsImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(UnDangerousGoods), value, SetUnDangerousGoodsImpl)) SetUnDangerousGoodsImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetUnDangerousGoodsImpl() {
            return ((string) (this.GetColumnValue ( UnDangerousGoodsColumn, typeof (string), true)));
        }

        private void SetUnDangerousGoodsImpl(string value) {
            this.SetColumnValue ( UnDangerousGoodsColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 4-character code column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AdditionalCodeColumn {
            get { return TypedTable.AdditionalCodeColumn; }}
        /// <summary>
        /// 4-character limit.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(4)]
        public virtual string AdditionalCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(AdditionalCode), GetAdditionalCodeImpl, out tResult)) return tResult;
                return GetAdditionalCodeImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(AdditionalCode), value, SetAdditionalCodeImpl)) SetAdditionalCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetAdditionalCodeImpl() {
            return ((string) (this.GetColumnValue ( AdditionalCodeColumn, typeof (string), true)));
        }

        private void SetAdditionalCodeImpl(string value) {
            this.SetColumnValue ( AdditionalCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the invoice exchange rate, stored far from InvoiceAmount and
        /// InvoiceAmountCurrency but used by nothing else in this class.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn InvoiceExchangeRateColumn {
            get { return TypedTable.InvoiceExchangeRateColumn; }}
        /// <summary>
        /// Nullable decimal.
        /// </summary>
        [DBDataType(typeof (decimal))]
        public virtual decimal? InvoiceExchangeRate {
            get {
                decimal? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(InvoiceExchangeRate), GetInvoiceExchangeRateImpl, out tResult)) return tResult;
                return GetInvoiceExchangeRateImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(InvoiceExchangeRate), value, SetInvoiceExchangeRateImpl)) SetInvoiceExchangeRateImpl ( value);
            }
        }

        /// <summary>
        /// Nullable decimal read.
        /// </summary>
        private decimal? GetInvoiceExchangeRateImpl() {
            return ((decimal?) (this.GetColumnValue ( InvoiceExchangeRateColumn, typeof (decimal), true)));
        }

        private void SetInvoiceExchangeRateImpl(decimal? value) {
            this.SetColumnValue ( InvoiceExchangeRateColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the widest text column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {
            get { return TypedTable.DescriptionColumn; }}
        /// <summary>
        /// 280-character limit, the largest in the class.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(280)]
        public virtual string Description {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(Description), GetDescriptionImpl, out tResult)) return tResult;
                return GetDescriptionImpl();
            }

            // There is no null check of its own here, so a null string reaches SetColumnValue
            // unless an interceptor handles it, even though the metadata marks the column
            // non-nullable.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(Description), value, SetDescriptionImpl)) SetDescriptionImpl ( value);
            }
        }

        /// <summary>
        /// The only string column read with the nullable flag false, matching allowNull false on
        /// DescriptionEntityColumn. The cast to string would itself pass a null reference through,
        /// so the false flag is the only non-null signal at this level.
        /// </summary>
        private string GetDescriptionImpl() {
            return ((string) (this.GetColumnValue ( DescriptionColumn, typeof (string), false)));
        }

        private void SetDescriptionImpl(string value) {
            this.SetColumnValue ( DescriptionColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 35-character reference column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn MasterUcrColumn {
            get { return TypedTable.MasterUcrColumn; }}
        /// <summary>
        /// 35-character limit, the same as DeclarationUcr; the two are not linked here.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(35)]
        public virtual string MasterUcr {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(MasterUcr), GetMasterUcrImpl, out tResult)) return tResult;
                return GetMasterUcrImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(MasterUcr), value, SetMasterUcrImpl)) SetMasterUcrImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetMasterUcrImpl() {
            return ((string) (this.GetColumnValue ( MasterUcrColumn, typeof (string), true)));
        }

        private void SetMasterUcrImpl(string value) {
            this.SetColumnValue ( MasterUcrColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 20-character user name column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn UserNameColumn {
            get { return TypedTable.UserNameColumn; }}
        /// <summary>
        /// 20-character limit, shared with ModifiedBy.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(20)]
        public virtual string UserName {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(UserName), GetUserNameImpl, out tResult)) return tResult;
                return GetUserNameImpl();
            }

            // Setter with the usual interceptor handoff; nothing fills it in automatically.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(UserName), value, SetUserNameImpl)) SetUserNameImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetUserNameImpl() {
            return ((string) (this.GetColumnValue ( UserNameColumn, typeof (string), true)));
        }

        private void SetUserNameImpl(string value) {
            this.SetColumnValue ( UserNameColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 17-character identifier column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn WarehouseIdColumn {
            get { return TypedTable.WarehouseIdColumn; }}
        /// <summary>
        /// 17-character limit, the same width as the columns ending in Eori, and held as a string
        /// despite the Id suffix.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(17)]
        public virtual string WarehouseId {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(WarehouseId), GetWarehouseIdImpl, out tResult)) return tResult;
                return GetWarehouseIdImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(WarehouseId), value, SetWarehouseIdImpl)) SetWarehouseIdImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetWarehouseIdImpl() {
            return ((string) (this.GetColumnValue ( WarehouseIdColumn, typeof (string), true)));
        }

        private void SetWarehouseIdImpl(string value) {
            this.SetColumnValue ( WarehouseIdColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the last nullable date-time column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }}
        /// <summary>
        /// DateTime? so an unmodified row can carry null; nothing here stamps it when other columns
        /// change.
        /// </summary>
        [DBDataType(typeof (DateTime))]
        public virtual DateTime? ModifiedOn {
            get {
                DateTime? tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ModifiedOn), GetModifiedOnImpl, out tResult)) return tResult;
                return GetModifiedOnImpl();
            }

            // Assigning null clears it; a DateTime? with no value boxes to null on the way to
            // SetColumnValue.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ModifiedOn), value, SetModifiedOnImpl)) SetModifiedOnImpl ( value);
            }
        }

        /// <summary>
        /// Requests typeof(DateTime) with the true flag.
        /// </summary>
        private DateTime? GetModifiedOnImpl() {
            return ((DateTime?) (this.GetColumnValue ( ModifiedOnColumn, typeof (DateTime), true)));
        }

        private void SetModifiedOnImpl(DateTime? value) {
            this.SetColumnValue ( ModifiedOnColumn,  value);
        }

        
        /// <summary>
        /// Accessor for a 20-character audit column.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByColumn {
            get { return TypedTable.ModifiedByColumn; }}
        /// <summary>
        /// 20-character limit, like UserName.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(20)]
        public virtual string ModifiedBy {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ModifiedBy), GetModifiedByImpl, out tResult)) return tResult;
                return GetModifiedByImpl();
            }

            // Written only when assigned explicitly or by an interceptor; no other setter in the
            // class touches it.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ModifiedBy), value, SetModifiedByImpl)) SetModifiedByImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetModifiedByImpl() {
            return ((string) (this.GetColumnValue ( ModifiedByColumn, typeof (string), true)));
        }

        private void SetModifiedByImpl(string value) {
            this.SetColumnValue ( ModifiedByColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level 2-character code, the counterpart of the row-level
        /// DispatchCountryCode.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemDispatchCountryCodeColumn {
            get { return TypedTable.ItemDispatchCountryCodeColumn; }}
        /// <summary>
        /// 2-character limit. It does not fall back to DispatchCountryCode when null; the getter
        /// returns null.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(2)]
        public virtual string ItemDispatchCountryCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemDispatchCountryCode), GetItemDispatchCountryCodeImpl, out tResult)) return tResult;
                return GetItemDispatchCountryCodeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemDispatchCountryCode), value, SetItemDispatchCountryCodeImpl)) SetItemDispatchCountryCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetItemDispatchCountryCodeImpl() {
            return ((string) (this.GetColumnValue ( ItemDispatchCountryCodeColumn, typeof (string), true)));
        }

        private void SetItemDispatchCountryCodeImpl(string value) {
            this.SetColumnValue ( ItemDispatchCountryCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level 2-character code.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemDestinationCountryCodeColumn {
            get { return TypedTable.ItemDestinationCountryCodeColumn; }}
        /// <summary>
        /// 2-character limit, independent of DestinationCountryCode.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(2)]
        public virtual string ItemDestinationCountryCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemDestinationCountryCode), GetItemDestinationCountryCodeImpl, out tResult)) return tResult;
                return GetItemDestinationCountryCodeImpl();
            }

            // Setter with the usual interceptor handoff.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemDestinationCountryCode), value, SetItemDestinationCountryCodeImpl)) SetItemDestinationCountryCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read; a null here is returned as null, not replaced by the row-level
        /// code.
        /// </summary>
        private string GetItemDestinationCountryCodeImpl() {
            return ((string) (this.GetColumnValue ( ItemDestinationCountryCodeColumn, typeof (string), true)));
        }

        private void SetItemDestinationCountryCodeImpl(string value) {
            this.SetColumnValue ( ItemDestinationCountryCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for an item-level 2-character code.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ItemOriginCountryCodeColumn {
            get { return TypedTable.ItemOriginCountryCodeColumn; }}
        /// <summary>
        /// 2-character limit, independent of OriginCountryCode.
        /// </summary>
        [DBDataType(typeof (string)), MaxTextLength(2)]
        public virtual string ItemOriginCountryCode {
            get {
                string tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(ItemOriginCountryCode), GetItemOriginCountryCodeImpl, out tResult)) return tResult;
                return GetItemOriginCountryCodeImpl();
            }

            // Interceptor-first write.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(ItemOriginCountryCode), value, SetItemOriginCountryCodeImpl)) SetItemOriginCountryCodeImpl ( value);
            }
        }

        /// <summary>
        /// Nullable string read.
        /// </summary>
        private string GetItemOriginCountryCodeImpl() {
            return ((string) (this.GetColumnValue ( ItemOriginCountryCodeColumn, typeof (string), true)));
        }

        private void SetItemOriginCountryCodeImpl(string value) {
            this.SetColumnValue ( ItemOriginCountryCodeColumn,  value);
        }

        
        /// <summary>
        /// Accessor for the last column, a second non-nullable date-time.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn {
            get { return TypedTable.CreatedOnColumn; }}
        /// <summary>
        /// A plain DateTime like DeclarationCreatedOn, so it can be reassigned but not cleared; the
        /// two are separate columns.
        /// </summary>
        [DBDataType(typeof (DateTime))]
        public virtual DateTime CreatedOn {
            get {
                DateTime tResult;
                // Invoke the validating getter if the property is intercepted.
                if (GetInterceptor(nameof(CreatedOn), GetCreatedOnImpl, out tResult)) return tResult;
                return GetCreatedOnImpl();
            }

            // No automatic stamping: the value comes only from callers or an interceptor.
            set {
                // Invoke the validating setter if the property is intercepted.
                if (!SetInterceptor(nameof(CreatedOn), value, SetCreatedOnImpl)) SetCreatedOnImpl ( value);
            }
        }

        /// <summary>
        /// Passes false as the nullable flag and unboxes to DateTime, matching allowNull false on
        /// CreatedOnEntityColumn.
        /// </summary>
        private DateTime GetCreatedOnImpl() {
            return ((DateTime) (this.GetColumnValue ( CreatedOnColumn, typeof (DateTime), false)));
        }

        /// <summary>
        /// Boxes the DateTime as given, including DateTime.MinValue.
        /// </summary>
        private void SetCreatedOnImpl(DateTime value) {
            this.SetColumnValue ( CreatedOnColumn,  value);
        }



		/// <summary>
		/// Metadata fields start here, one per column, in the same order as the properties above.
		/// Each is static readonly, so it is built once per type and cannot be replaced. ItemID is
		/// the only entry flagged as part of the primary key; all of them have isUserReadOnly false
		/// and ReadWrite access.
		/// </summary>
		public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemID", typeof(Guid), /*allowNull:*/false, /*isPartOfPk:*/true, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Non-nullable Guid that is not part of the key, so the key alone does not make
		/// DeclarationId unique across rows.
		/// </summary>
		public static readonly EntityColumn DeclarationIdEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarationId", typeof(Guid), /*allowNull:*/false, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string. The name text must match the property name, since nameof produces the
		/// same text for the interceptor key.
		/// </summary>
		public static readonly EntityColumn FirstDefermentNumberEntityColumn = new EntityColumn(typeof(DeclarationReportView), "FirstDefermentNumber", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata for the second deferment number.
		/// </summary>
		public static readonly EntityColumn SecondDefermentNumberEntityColumn = new EntityColumn(typeof(DeclarationReportView), "SecondDefermentNumber", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Entity type is DateTime with allowNull true, mirroring the typeof(DateTime) and true
		/// flag passed in GetAcceptanceTimeImpl.
		/// </summary>
		public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "AcceptanceTime", typeof(DateTime), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Decimal type with allowNull true, the pattern every decimal? property in the class
		/// follows.
		/// </summary>
		public static readonly EntityColumn SupplementaryUnitsEntityColumn = new EntityColumn(typeof(DeclarationReportView), "SupplementaryUnits", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn AirTransportCostsEntityColumn = new EntityColumn(typeof(DeclarationReportView), "AirTransportCosts", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata; the 10-character limit sits on the property attribute, not
		/// here.
		/// </summary>
		public static readonly EntityColumn TaricCommodityCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TaricCommodityCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string. No length is recorded in EntityColumn, so MaxTextLength on the property
		/// is the only place the 200 appears.
		/// </summary>
		public static readonly EntityColumn ConsigneeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "Consignee", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ConsigneeEoriEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ConsigneeEori", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ConsigneeNameEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ConsigneeName", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ConsignorEoriEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ConsignorEori", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ConsignorNameEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ConsignorName", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DeclarantEoriEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarantEori", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DeclarantNameEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarantName", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn CustomsProcedureCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "CustomsProcedureCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Non-nullable DateTime, matching the false flag in GetDeclarationCreatedOnImpl; one of
		/// six entries with allowNull false.
		/// </summary>
		public static readonly EntityColumn DeclarationCreatedOnEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarationCreatedOn", typeof(DateTime), /*allowNull:*/false, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DeclarationTypeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarationType", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DeclarationRepresentationEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarationRepresentation", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata; the name keeps the AirPort casing of the property.
		/// </summary>
		public static readonly EntityColumn JobDestinationAirPortEntityColumn = new EntityColumn(typeof(DeclarationReportView), "JobDestinationAirPort", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn JobDestinationPortEntityColumn = new EntityColumn(typeof(DeclarationReportView), "JobDestinationPort", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DestinationCountryCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DestinationCountryCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn DiscountAmountEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DiscountAmount", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DiscountCurrencyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DiscountCurrency", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn DiscountExchangeRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DiscountExchangeRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn DiscountPercentEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DiscountPercent", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DispatchCountryCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DispatchCountryCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarationUcr", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn DeclarationUcrPartNumberEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DeclarationUcrPartNumber", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn EntryEpuNumberEntityColumn = new EntityColumn(typeof(DeclarationReportView), "EntryEpuNumber", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(DeclarationReportView), "EntryNumber", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable DateTime metadata, the same shape as AcceptanceTime.
		/// </summary>
		public static readonly EntityColumn EntryTimeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "EntryTime", typeof(DateTime), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn EntryTypeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "EntryType", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ExitOfficeCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ExitOfficeCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn FreightApportionmentCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "FreightApportionmentCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn FreightChargeAmountEntityColumn = new EntityColumn(typeof(DeclarationReportView), "FreightChargeAmount", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn FreightChargeCurrencyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "FreightChargeCurrency", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn FreightChargeExchangeRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "FreightChargeExchangeRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof(DeclarationReportView), "GrossWeight", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn InlandTransportModeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "InlandTransportMode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn InsuranceAmountEntityColumn = new EntityColumn(typeof(DeclarationReportView), "InsuranceAmount", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn InsuranceCurrencyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "InsuranceCurrency", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn InsuranceExchangeRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "InsuranceExchangeRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn InvoiceAmountCurrencyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "InvoiceAmountCurrency", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn InvoiceAmountEntityColumn = new EntityColumn(typeof(DeclarationReportView), "InvoiceAmount", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemCustomsValueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemCustomsValue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemCustomsDutyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemCustomsDuty", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemCustomsDutyRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemCustomsDutyRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// The only int entry, with allowNull false, matching the false flag and direct int unbox
		/// in GetItemNumberImpl.
		/// </summary>
		public static readonly EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemNumber", typeof(int), /*allowNull:*/false, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemLicenseValueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemLicenseValue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemOtherRevenueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemOtherRevenue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemPriceEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemPrice", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemVatEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemVat", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn VatPayableEntityColumn = new EntityColumn(typeof(DeclarationReportView), "VatPayable", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ItemVatRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemVatRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn JobReferenceEntityColumn = new EntityColumn(typeof(DeclarationReportView), "JobReference", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn AirportOfLoadingCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "AirportOfLoadingCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata for the column named Mode.
		/// </summary>
		public static readonly EntityColumn ModeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "Mode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn NetMassEntityColumn = new EntityColumn(typeof(DeclarationReportView), "NetMass", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn OriginCountryCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "OriginCountryCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn JobOriginAirPortEntityColumn = new EntityColumn(typeof(DeclarationReportView), "JobOriginAirPort", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn JobOriginPortEntityColumn = new EntityColumn(typeof(DeclarationReportView), "JobOriginPort", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn OtherChargesDeductionsCurrencyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "OtherChargesDeductionsCurrency", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn OtherChargesDeductionsAmountEntityColumn = new EntityColumn(typeof(DeclarationReportView), "OtherChargesDeductionsAmount", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn OtherChargesExchangeRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "OtherChargesExchangeRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Typed as string, matching the property, so consumers of this metadata also see Packages
		/// as text.
		/// </summary>
		public static readonly EntityColumn PackagesEntityColumn = new EntityColumn(typeof(DeclarationReportView), "Packages", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn PreferenceCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "PreferenceCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn QuotaOrderNumberEntityColumn = new EntityColumn(typeof(DeclarationReportView), "QuotaOrderNumber", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn RevenuePayableEntityColumn = new EntityColumn(typeof(DeclarationReportView), "RevenuePayable", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn EntryRouteEntityColumn = new EntityColumn(typeof(DeclarationReportView), "EntryRoute", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ShipperEntityColumn = new EntityColumn(typeof(DeclarationReportView), "Shipper", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn StatisticalValueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "StatisticalValue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn ThirdQuantityEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ThirdQuantity", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn TotalCustomsValueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TotalCustomsValue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata; the name keeps the Defered spelling used by the property.
		/// </summary>
		public static readonly EntityColumn TotalDeferedRevenueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TotalDeferedRevenue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn TotalDutyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TotalDuty", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn TotalImmediateRevenueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TotalImmediateRevenue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn TotalVatEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TotalVat", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn TotalVatValueEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TotalVatValue", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn DutyPaidEntityColumn = new EntityColumn(typeof(DeclarationReportView), "DutyPaid", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn VatPaidEntityColumn = new EntityColumn(typeof(DeclarationReportView), "VatPaid", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn OtherRevenuePaidEntityColumn = new EntityColumn(typeof(DeclarationReportView), "OtherRevenuePaid", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn RevenuePaidEntityColumn = new EntityColumn(typeof(DeclarationReportView), "RevenuePaid", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn TraderReferenceEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TraderReference", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn TransportModeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "TransportMode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata whose name is the plain text "Type".
		/// </summary>
		public static readonly EntityColumn TypeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "Type", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn VatValueAdjustmentAmountEntityColumn = new EntityColumn(typeof(DeclarationReportView), "VatValueAdjustmentAmount", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn VatValueAdjustmentCurrencyEntityColumn = new EntityColumn(typeof(DeclarationReportView), "VatValueAdjustmentCurrency", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn VatAdjustmentExchangeRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "VatAdjustmentExchangeRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn UnDangerousGoodsEntityColumn = new EntityColumn(typeof(DeclarationReportView), "UnDangerousGoods", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn AdditionalCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "AdditionalCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable decimal metadata.
		/// </summary>
		public static readonly EntityColumn InvoiceExchangeRateEntityColumn = new EntityColumn(typeof(DeclarationReportView), "InvoiceExchangeRate", typeof(decimal), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// String with allowNull false, the only non-nullable string entry, matching the false flag
		/// in GetDescriptionImpl.
		/// </summary>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(DeclarationReportView), "Description", typeof(string), /*allowNull:*/false, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn MasterUcrEntityColumn = new EntityColumn(typeof(DeclarationReportView), "MasterUcr", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn UserNameEntityColumn = new EntityColumn(typeof(DeclarationReportView), "UserName", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn WarehouseIdEntityColumn = new EntityColumn(typeof(DeclarationReportView), "WarehouseId", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable DateTime metadata.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ModifiedOn", typeof(DateTime), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ModifiedBy", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ItemDispatchCountryCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemDispatchCountryCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ItemDestinationCountryCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemDestinationCountryCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable string metadata.
		/// </summary>
		public static readonly EntityColumn ItemOriginCountryCodeEntityColumn = new EntityColumn(typeof(DeclarationReportView), "ItemOriginCountryCode", typeof(string), /*allowNull:*/true, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Last of the six non-nullable entries, alongside ItemID, DeclarationId,
		/// DeclarationCreatedOn, ItemNumber and Description. It must stay false to agree with the
		/// false flag in GetCreatedOnImpl.
		/// </summary>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(DeclarationReportView), "CreatedOn", typeof(DateTime), /*allowNull:*/false, /*isPartOfPk:*/false, /*isUserReadOnly:*/false, DataSourceAccessType.ReadWrite);


    }
}
#pragma warning restore 1591
