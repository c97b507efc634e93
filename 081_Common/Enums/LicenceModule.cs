/*
 * Lists five licence modules; tariff, tariff volumes 1 and 3, and worksheet import are distinct
 * values.
 */
namespace CYRETIX.Sequoia.Common.Enums {

    public enum LicenceModule {
        CFSP,
        CustomsWarehousing,
        Tariff,
        TariffVolume1And3,
        WorksheetImport
    }
}
