/*
 * Hands out an AutoMapper IMapper; worksheet row mapping receives it through this contract.
 */
using AutoMapper;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory
{
    public interface IMapperFactory
    {
        IMapper GetMapper();
    }
}
