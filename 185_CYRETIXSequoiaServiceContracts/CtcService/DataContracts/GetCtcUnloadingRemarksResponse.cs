namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to GetCtcUnloadingRemarks
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcUnloadingRemarksResponse
    {
        /// <summary>
        /// Gets or sets the ctc unloading remarks that has been returned
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Dto.UnloadingRemarks.CtcUnloadingRemarksDto CtcUnloadingRemarks { get; set; }

        /// <summary>
        /// Gets or sets the ctcArrivedDeclaration Dto with a GoodsItem count
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Dto.Declaration.CtcDeclarationDto CtcArrivedDeclaration { get; set; }
    }
}
