namespace System
{
    /// <summary>
    /// Defines the code analysis categories, rule identifiers and justifications that this assembly's
    /// <see cref="System.Diagnostics.CodeAnalysis.SuppressMessageAttribute"/>s name, in order to prevent
    /// mistakes typing the magic strings elsewhere in code.
    /// </summary>
    internal static class DiagnosticIdConstants
    {
        public const string FxCopMsDn = "Microsoft.Design";

        public const string CA1031DoNotCatchGeneralExceptionTypes = "CA1031:DoNotCatchGeneralExceptionTypes";
        public const string CA1034_nested_types_should_not_be_visible = "CA1034:NestedTypesShouldNotBeVisible";
        public const string CA2216DisposableTypesShouldDeclareFinalizer = "CA2216:DisposableTypesShouldDeclareFinalizer";
        public const string CA2227_collection_properties_should_be_read_only = "CA2227:CollectionPropertiesShouldBeReadOnly";

        public const string JustificationSafeResolution = "A safe resolution reports any failure to the user instead of throwing it.";
        public const string PocoDataTransferObject = "A plain data transfer object whose properties are set by its callers.";
        public const string PurposeNameLookUp = "The nested types group the names so that they are looked up by purpose.";
        public const string RemovedFinalizerPerChapter24FxCopFinalizationPerformance = "A finalizer was left out for the sake of finalization performance.";
    }
}
