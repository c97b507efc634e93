namespace CYRETIX.Sequoia.Common.Domain.Entities.Volumetrics
{
    /// <summary>
    /// Contains a Volumetrics key/value pair
    /// </summary>
    public interface IVolumetricsKeyValuePair : ISequoiaEntity, IUniqueIdentifier
    {
        string Key { get; set; }

        string Value { get; set; }
    }
}
