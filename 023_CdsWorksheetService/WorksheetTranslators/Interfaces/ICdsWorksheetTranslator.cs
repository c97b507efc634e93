/*
 * Defines how an uploaded worksheet stream, with its worksheet type and file name, is turned into
 * a worksheet header object.
 */
using System.IO;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.Interfaces
{
    public interface ICdsWorksheetTranslator
    {
        ICdsWorksheetHeader TranslateCdsWorksheet(Stream worksheetStream, WorksheetTypeEnum worksheetType, string filename);
    }
}
