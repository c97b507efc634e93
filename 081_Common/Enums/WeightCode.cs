/*
 * Holds exactly two weight code values, K and L; K is the enum's default value.
 */
namespace CYRETIX.Sequoia.Common.Enums {

    public enum WeightCode {
        K,
        L
    }
}
