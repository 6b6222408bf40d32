using System.Text.RegularExpressions;

namespace Shared.Common.Validators;

/// <summary>An egg producer code: the production-system digit (0-3), the country code, then the establishment.</summary>
public partial class EggProducerCodeValidator
{
    /// <summary>
    /// A digit 0 to 3, two capitals, then two or more capitals or digits: "1AB23" passes, while
    /// lowercase fails.
    /// </summary>
    [GeneratedRegex("^[0-3][A-Z]{2}[A-Z0-9]{2,}$")]
    private static partial Regex EggProducerCodePattern();

    public bool Validate(string? eggProducerCode) =>
        eggProducerCode != null && EggProducerCodePattern().IsMatch(eggProducerCode);
}
