/*
 * An allocation validator type with no members of its own.
 */
namespace Shared.Common.Validators;

public class DocumentLineAllocationValidator
{
}
