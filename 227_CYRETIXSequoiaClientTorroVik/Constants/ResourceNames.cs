namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal class ResourceNames
    {
        internal const string ResourceRemovalImageUri = @"res://ccsukRemovalImage";
        internal const string ResourceQueryImageUri = @"res://ccsukQueryImage";
        internal const string ResourceNewImageUri = @"res://ccsukAddImage";
        internal const string ResourceEditImageUri = @"res://ccsukEditImage";
        internal const string ResourceDeleteImageUri = @"res://ccsukDeleteImage";
        /// <summary>
        /// Unlike the five action images above, these keys carry no ccsuk prefix in their resource
        /// names.
        /// </summary>
        internal const string MasterIconImageUri = @"res://masterImportAgentConsignment";
        internal const string HouseIconImageUri = @"res://houseImportAgentConsignment";
        internal const string SplitIconImageUri = @"res://splitImportAgentConsignment";
        internal const string ConsignmentQueriedImageUri = @"res://consignmentQueried";
        internal const string PrinterImageUri = @"res://printer";
    }
}
