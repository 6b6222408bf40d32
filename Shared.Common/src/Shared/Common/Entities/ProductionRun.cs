/*
 * A run on an egg grader, with its status and the supplies it needs. The replenishment cards take
 * the grader's location from this run.
 */
namespace Shared.Common.Entities;

public class ProductionRun : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public EggGrader? EggGrader { get; set; }
    public Guid? ProductionRunStatusId { get; set; }
    public ProductionRunStatus? ProductionRunStatus { get; set; }
    public List<ProductionRunSupply> ProductionRunSupplies { get; set; } = new();
}
