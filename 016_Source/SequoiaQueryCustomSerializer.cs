using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Common.Query
{
    /// <summary>
    /// Used to serialize/deserialize sequoia query objects
    /// </summary>
    public class SequoiaQueryCustomSerializer : ISequoiaQueryCustomSerializer
    {
        /// <summary>
        /// Used to serialize the sequoia query object
        /// </summary>
        /// <param name="sequoiaQuery"></param>
        /// <returns></returns>
        public string Serialize(ISequoiaQuery sequoiaQuery)
        {
            // null check
            if (!(sequoiaQuery is SequoiaQuery))
            {
                return string.Empty;
            }

            var queryGroupType = typeof(QueryGroup);
            var queryLineType = typeof(QueryLine);
            var type = sequoiaQuery.GetType();
            var dataContractSerializer = new DataContractSerializer(type, new[] { queryGroupType, queryLineType });
            var stringWriter = new StringWriter();
            var xmlWriter = new XmlTextWriter(stringWriter);
            dataContractSerializer.WriteObject(xmlWriter, sequoiaQuery);
            return stringWriter.ToString();
        }

        /// <summary>
        /// Used to deserialize a filter criteria object serialized by the above method
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public ISequoiaQuery Deserialize(string xml)
        {
            var queryGroupType = typeof(QueryGroup);
            var queryLineType = typeof(QueryLine);
            var dataContractSerializer = new DataContractSerializer(typeof(SequoiaQuery), new[] { queryGroupType, queryLineType });
            SequoiaQuery result;
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
            {
                result = (SequoiaQuery)dataContractSerializer.ReadObject(ms);
            }
            return result;
        }
    }
}
