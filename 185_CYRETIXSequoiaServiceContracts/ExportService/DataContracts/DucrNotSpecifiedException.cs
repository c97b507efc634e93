/*
 * Adds no members to Exception; only its type identifies this case.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ExportService.DataContracts
{
    using System;

    public class DucrNotSpecifiedException : Exception { }
}
