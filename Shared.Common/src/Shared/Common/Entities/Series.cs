/*
 * A series known only by its code, which terminals reference.
 */
namespace Shared.Common.Entities;

public class Series : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
}
