/*
 * Carries an untyped data source and a typed OriginalValue as settable properties, with no logic.
 */
#region

using CYRETIX.Sequoia.Common.Query;

#endregion


namespace CYRETIX.Sequoia.Client.Export.AirwayBill.Mvvm.ViewModel.LookupClasses
{
    internal class LookupInfo<T> : ILookupInfo<T>
    {
        public object DataSource { get; set; }
        public T OriginalValue { get; set; }
    }
}
