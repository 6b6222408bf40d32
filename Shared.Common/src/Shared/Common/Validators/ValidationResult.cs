/*
 * A pass or fail outcome with its reason, empty when valid.
 */
namespace Shared.Common.Validators;

public record ValidationResult(bool IsValid, string Reason)
{
    public static readonly ValidationResult Valid = new(true, string.Empty);
}
