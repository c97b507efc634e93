/*
 * Tests several parts of the CDS worksheet service. These are the row grouping in
 * OrganiseWorksheetRows, the commodity and container column populators, the Excel and XML
 * translators, the Excel header mapper, and the invoker that moves an operation onto a worker
 * thread. Every test creates domain entities through one shared DomainEntitiesProvider over an
 * empty Unity container. Small Cell, Row and Column types build spreadsheet rows and column
 * definitions from plain strings, so populators and mappers can be driven without a workbook.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Threading;
using CYRETIX.Common.SpreadsheetReader;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators;
using CYRETIX.Sequoia.CdsWorksheetService.WorksheetTranslators.ColumnPopulators;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto;
using Microsoft.Practices.Unity;
using Xunit;
using WorksheetService = CYRETIX.Sequoia.CdsWorksheetService.CdsWorksheetService;

namespace Backend.Tests.CdsWorksheetService
{
    public class CdsWorksheetServiceTests
    {
        /// <summary>
        /// Shared by every test through the static field. Each use creates new entities, so no test
        /// sees another test's data.
        /// </summary>
        private static readonly DomainEntitiesProvider DomainEntities = new DomainEntitiesProvider(new UnityContainer());

        [Fact]
        public void OrganiseWorksheetRows_puts_matching_rows_on_one_item_and_keeps_separate_rows_apart()
        {
            var service = new WorksheetService(DomainEntities, null, null, null, null, null);
            // Every row has origin FR and procedure 4000, so only the commodity code and
            // KeepSeparate tell the rows apart.
            Func<int, string, bool, OrganisableCdsWorksheetRowDto> row = (line, commodity, separate) => new OrganisableCdsWorksheetRowDto
            {
                KeepSeparate = separate,
                Row = new CdsWorksheetRowDto { WorksheetRowId = Guid.NewGuid(), LineNumber = line, CommodityCode = commodity, OriginCountry = "FR", ProcedureCode = "4000" }
            };

            var response = service.OrganiseWorksheetRows(new OrganiseWorksheetRowsRequest
            {
                RowsToOrganise = new List<OrganisableCdsWorksheetRowDto>
                {
                    row(3, "0101210000", false), row(1, "0101210000", false), row(2, "8471300000", false), row(4, "0101210000", true)
                }
            });

            Assert.Equal(new[] { 1, 2, 3 }, response.OrganisedRows.Select(x => x.ItemNumber));
            Assert.Equal(new[] { 1, 3 }, response.OrganisedRows[0].Rows.Select(x => x.LineNumber));
            Assert.Equal(new[] { 2 }, response.OrganisedRows[1].Rows.Select(x => x.LineNumber));
            Assert.Equal(new[] { 4 }, response.OrganisedRows[2].Rows.Select(x => x.LineNumber));
        }

        private class Cell : ICell
        {
            public Cell(string value) { Value = value; }
            public string Value { get; }
            /// <summary>
            /// The raw value is the same string as Value.
            /// </summary>
            public object RawValue { get { return Value; } }
        }

        private class Row : IRow
        {
            /// <summary>
            /// Each string becomes one cell in order, so a cell's index is its column position.
            /// </summary>
            public Row(params string[] values) { Cells = values.Select(x => (ICell)new Cell(x)).ToList(); }
            public IList<ICell> Cells { get; }
        }

        private class Column : IWorksheetColumnData
        {
            public string ColumnCaption { get; set; }
            public string ColumnKeyUri { get; set; }
        }

        [Fact]
        public void Commodity_column_keeps_eight_digits_on_an_export_worksheet_and_ten_on_an_import()
        {
            var populator = new WorksheetRowCommodityPopulator(null, DomainEntities);
            // The header row puts the caption "Tariff Code" at index 1, and the column data ties
            // that caption to the commodity key URI.
            populator.Setup(new Row("Line", "Tariff Code"), new List<IWorksheetColumnData> { new Column { ColumnCaption = "Tariff Code", ColumnKeyUri = "uri://worksheetColumn/commodity" } });
            var errors = new List<string>();

            var exportRow = DomainEntities.CreateSequoiaEntity<ICdsWorksheetRow>();
            // The same ten-digit code goes in both times. The export row is expected to keep the
            // first eight digits, 01012100, and the import row all ten. Both calls share one error
            // list, which must stay empty.
            populator.PopulateRowFromColumn(exportRow, new Row("1", "0101210000"), WorksheetTypeEnum.Export, errors);
            var importRow = DomainEntities.CreateSequoiaEntity<ICdsWorksheetRow>();
            populator.PopulateRowFromColumn(importRow, new Row("1", "0101210000"), WorksheetTypeEnum.Import, errors);

            Assert.Equal("01012100", exportRow.CommodityCode);
            Assert.Equal("0101210000", importRow.CommodityCode);
            Assert.Empty(errors);
        }

        [Fact]
        public void Container_columns_that_a_row_leaves_blank_add_no_container()
        {
            var populator = new WorksheetRowContainerPopulator(null, DomainEntities);
            // Both captions map to the same container key URI, so the populator reads two cells,
            // at indices 1 and 2.
            populator.Setup(new Row("Line", "Container 1", "Container 2"), new List<IWorksheetColumnData>
            {
                new Column { ColumnCaption = "Container 1", ColumnKeyUri = "uri://worksheetColumn/containerNumber" },
                new Column { ColumnCaption = "Container 2", ColumnKeyUri = "uri://worksheetColumn/containerNumber" }
            });
            var errors = new List<string>();

            var row = DomainEntities.CreateSequoiaEntity<ICdsWorksheetRow>();
            // The second container cell is an empty string, so only MSCU1234567 should produce a
            // container.
            populator.PopulateRowFromColumn(row, new Row("1", "MSCU1234567", ""), WorksheetTypeEnum.Import, errors);

            Assert.Equal(new[] { "MSCU1234567" }, row.Containers.Select(x => x.Number));
            Assert.Empty(errors);
        }

        [Fact]
        public void Excel_translator_refuses_a_file_that_is_not_a_workbook_with_its_resource_message()
        {
            var translator = new ExcelCdsWorksheetTranslator(new UnityContainer(), null, DomainEntities);

            // The stream holds a single byte, and the extension comes from the file name
            // "rows.csv". The single expected error is the message naming that extension.
            var fault = Assert.Throws<FaultException<CdsWorksheetValidationFault>>(() => translator.TranslateCdsWorksheet(new MemoryStream(new byte[1]), WorksheetTypeEnum.Import, "rows.csv"));

            Assert.Equal("The file extension [.csv] is not supported: a CDS worksheet is imported from an .xls or .xlsx workbook.", fault.Detail.ValidationErrors.Single());
        }

        /// <summary>
        /// Wraps a row body in an import worksheet with reference WS-1. Row elements must carry the
        /// row namespace, which differs from the worksheet namespace.
        /// </summary>
        private static MemoryStream Xml(string rowBody)
        {
            return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(
                "<cdsWorksheet xmlns=\"cyretix.org.uk/Sequoia/CdsWorksheet\"><worksheetType>Import</worksheetType><worksheetReference>WS-1</worksheetReference>" +
                "<importWorksheetRow>" + rowBody + "</importWorksheetRow></cdsWorksheet>"));
        }

        [Fact]
        public void Xml_translator_maps_a_worksheet_that_meets_its_schema_and_faults_one_that_does_not()
        {
            var translator = new XmlCdsWorksheetTranslator(DomainEntities, new CYRETIX.Common.Xml.XmlDocumentValidator(), new CYRETIX.Common.Xml.XmlSerialization(), null);

            var header = translator.TranslateCdsWorksheet(Xml("<lineNumber xmlns=\"cyretix.org.uk/Sequoia/CdsImportWorksheetRow\">1</lineNumber><commodityCode xmlns=\"cyretix.org.uk/Sequoia/CdsImportWorksheetRow\">0101210000</commodityCode>"), WorksheetTypeEnum.Import, "ws.xml");

            Assert.Equal("WS-1", header.WorksheetReference);
            Assert.Equal("0101210000", header.WorksheetRows.Single().CommodityCode);
            Assert.Equal(1, header.WorksheetRows.Single().LineNumber);

            // "first" is not a number, so the document fails the schema. The single error has to
            // name the lineNumber element.
            var fault = Assert.Throws<FaultException<XmlSchemaValidationFault>>(() => translator.TranslateCdsWorksheet(Xml("<lineNumber xmlns=\"cyretix.org.uk/Sequoia/CdsImportWorksheetRow\">first</lineNumber>"), WorksheetTypeEnum.Import, "ws.xml"));
            Assert.Contains("lineNumber", fault.Detail.ValidationErrors.Single());
        }

        [Fact]
        public void Excel_header_whose_net_mass_cell_holds_no_value_maps_without_a_net_mass()
        {
            var mapper = new MapWorksheetHeaderFromExcel(DomainEntities, null);
            var errors = new List<string>();

            // the second header row reaches the Net Mass column (index 12), every cell empty with no value
            var header = mapper.MapWorksheetHeader(new List<IRow> { new Row("Invoice Number"), new Row(new string[13]) }, errors);

            Assert.Null(header.NetMass);
            // With no net mass, apportioning by value is expected to stay off.
            Assert.False(header.ApportionNetMassByValue);
            Assert.Empty(errors);
        }

        /// <summary>
        /// Records the thread it ran on. It throws the preset Error if there is one; otherwise it
        /// returns its first input with " done" added and a single output, "out".
        /// </summary>
        private class Operation : IOperationInvoker
        {
            public Exception Error;
            public Thread Thread;
            public bool IsSynchronous { get { return true; } }
            /// <summary>
            /// One input slot, which the test fills with the string it passes.
            /// </summary>
            public object[] AllocateInputs() { return new object[1]; }
            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                Thread = Thread.CurrentThread;
                if (Error != null) throw Error;
                outputs = new object[] { "out" };
                return (string)inputs[0] + " done";
            }
            /// <summary>
            /// Only the synchronous path is supported; the asynchronous pair throws.
            /// </summary>
            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) { throw new NotSupportedException(); }
            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) { throw new NotSupportedException(); }
        }

        [Fact]
        public void Worker_thread_operation_runs_the_call_on_a_pool_thread_and_hands_back_its_result_or_error()
        {
            var operation = new Operation();
            var invoker = new WorkerThreadOperationBehaviorAttribute.WorkerThreadOperationInvoker(operation);

            object[] outputs;
            // The call returns only after the operation has finished, handing back both the return
            // value and the outputs.
            var result = invoker.Invoke(null, new object[] { "finalise" }, out outputs);

            Assert.Equal("finalise done", result);
            Assert.Equal(new object[] { "out" }, outputs);
            // The operation must run on a thread-pool thread, not on the thread that called
            // Invoke.
            Assert.True(operation.Thread.IsThreadPoolThread);
            Assert.NotSame(Thread.CurrentThread, operation.Thread);

            operation.Error = new InvalidOperationException("no worksheet");
            // An exception thrown on the worker thread reaches the caller with the same type and
            // message.
            Assert.Equal("no worksheet", Assert.Throws<InvalidOperationException>(() => invoker.Invoke(null, new object[] { "x" }, out outputs)).Message);
        }
    }
}
