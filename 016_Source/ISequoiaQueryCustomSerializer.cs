using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// Interface contract that exposes methods to serialize/deserialize sequoia query object
    /// </summary>
    public interface ISequoiaQueryCustomSerializer
    {
        /// <summary>
        /// Used to serialize the filter criteria object
        /// </summary>
        /// <param name="sequoiaQuery"></param>
        /// <returns></returns>
        string Serialize(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Used to deserialize a filter criteria object serialized by the serialize method
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        ISequoiaQuery Deserialize(string xml);
    }
}
