/*
 * Whether a lot attribute applies, may be given, or must be given.
 */
namespace Shared.Common.Enums;

public enum PropertyRequirement
{
    NotApplicable,
    Optional,
    Required
}
