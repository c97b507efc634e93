/*
 * Names eight conversion directions, each read as source "to" target.
 */
namespace CYRETIX.Sequoia.Common.Edi {

    public enum ConversionType {
        AtoB,
        BtoA,
        BtoC,
        CtoB,
        BtoUtic,
        AtoUtic,
        UtiCtoB,
        UtiCtoA
    }
}
