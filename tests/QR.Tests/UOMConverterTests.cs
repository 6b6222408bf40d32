/*
 * Pins UOMConverter.Convert as quantity divided by the from-factor and multiplied by the
 * to-factor, plus an overload that rounds the result to the decimals asked.
 */
using Shared.Common.Util;

namespace QR.Tests;

public class UOMConverterTests
{
    [Fact]
    public void Converts_by_the_ratio_of_the_factors()
    {
        Assert.Equal(30m, UOMConverter.Convert(3m, 1m, 10m));
        // The expected value is 1/3 first, then times 2. That differs in the last decimal digit
        // from 2/3, so dividing first is part of the rule.
        Assert.Equal(1m / 3m * 2m, UOMConverter.Convert(1m, 3m, 2m));
    }

    [Fact]
    public void Rounding_overload_rounds_to_the_decimals_asked()
    {
        Assert.Equal(0.67m, UOMConverter.Convert(1m, 3m, 2m, 2));
        Assert.Equal(0.6667m, UOMConverter.Convert(1m, 3m, 2m, 4));
    }
}
