/*
 * Declares three regulation-set choices, whose underlying values are 0, 1 and 2 in declared order.
 */
namespace BRALEVO.Common.Enums
{
    public enum SelectedCommercialRegs
    {
        FullRoc,
        NotRoc,
        NewEuropeanRules
    }
}
