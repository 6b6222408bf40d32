/*
 * Converts a quantity between units by dividing by the source factor and multiplying by the target
 * factor.
 */
using System;

namespace Shared.Common.Util;

public static class UOMConverter
{
    /// <summary>
    /// Math.Round uses banker's rounding here, so 2.345 becomes 2.34.
    /// </summary>
    public static decimal Convert(decimal quantity, decimal sourceFactor, decimal targetFactor, int decimals = 2) =>
        Math.Round(Convert(quantity, sourceFactor, targetFactor), decimals);

    public static decimal Convert(decimal quantity, decimal sourceFactor, decimal targetFactor) =>
        quantity / sourceFactor * targetFactor;
}
