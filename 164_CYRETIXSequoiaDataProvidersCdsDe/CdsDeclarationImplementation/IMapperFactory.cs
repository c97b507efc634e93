/*
 * Declares a one-method contract that returns an AutoMapper IMapper instance.
 */
using AutoMapper;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation
{
    public interface IMapperFactory
    {
        IMapper GetMapper();
    }
}
