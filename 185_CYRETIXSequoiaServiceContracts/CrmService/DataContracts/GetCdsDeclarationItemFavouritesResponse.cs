namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using global::ProtoBuf;

    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

    /// <summary>
    /// Transport contract for retreiving a collection of cds declation item favourites.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationItemFavouritesResponse
    {
        /// <summary>
        /// Constructor to initialise collections.
        /// </summary>
        public GetCdsDeclarationItemFavouritesResponse()
        {
            this.CdsDeclarationItemFavourites = new List<CdsDeclarationItemFavouriteDto>();
        }

        /// <summary>
        /// Gets or sets the collection of CDS declaration item favourites.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CdsDeclarationItemFavouriteDto> CdsDeclarationItemFavourites { get; set; }
    }
}
