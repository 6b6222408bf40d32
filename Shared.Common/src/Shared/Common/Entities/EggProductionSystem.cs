/*
 * A production system whose integer Code is the key that migrations use to rename its rows.
 */
namespace Shared.Common.Entities;

public class EggProductionSystem : BaseDbEntity
{
    public int Code { get; set; }
    public string Name { get; set; } = string.Empty;
}
