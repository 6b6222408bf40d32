/*
 * A company that has only a name beyond the base columns.
 */
namespace Shared.Common.Entities;

public class Company : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;
}
