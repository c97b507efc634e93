/*
 * Declares the contract for turning an ISequoiaQuery into one filter-expression string.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.DevForce.Filtering.QueryTranslators
{
    public interface IConvertQueryObject
    {
        string ConvertQueryObject(ISequoiaQuery sequoiaQuery);        
    }
}
