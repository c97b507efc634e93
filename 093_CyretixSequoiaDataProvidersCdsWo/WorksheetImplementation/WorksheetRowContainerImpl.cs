/*
 * Turns worksheet row data into the CdsWorksheetRowPoco stored in the database. The identifying
 * fields are copied directly, and the row is flattened into a JSON string held in RowData.
 */
using System;
using AutoMapper;
using CYRETIX.Common;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class WorksheetRowDataToPocoMapper
    {
        private IMapper m_Mapper;

        public WorksheetRowDataToPocoMapper(IMapperFactory mapperFactory)
        {
            // The AutoMapper instance is taken once, when this mapper is constructed.
            m_Mapper = mapperFactory.GetMapper();
        }

        public CdsWorksheetRowPoco MapRowDataToPoco(ICdsWorksheetRowData rowData)
        {
            CdsWorksheetRowPoco poco = new CdsWorksheetRowPoco();
            poco.WorksheetRowId = rowData.WorksheetRowId;
            poco.WorksheetHeaderId = rowData.WorksheetHeaderId;
            poco.IsUsed = rowData.IsUsed;
            // Serialization reads the incoming rowData rather than the poco, so the JSON never
            // reflects an ID generated below.
            poco.RowData = SerializeItemData(rowData);
            // A row whose ID is Guid.Empty gets a new one from GuidComb.NewComb. Any other ID is
            // kept as given.
            if (poco.WorksheetRowId == Guid.Empty)
            {
                poco.WorksheetRowId = GuidComb.NewComb();
            }

            return poco;
        }

        private string SerializeItemData(ICdsWorksheetRowData rowData)
        {
            return JsonHelper.SerializeToMinimalJson(m_Mapper.Map<SerializableCdsWorksheetRowData>(rowData));
        }
    }
}
