/*
 * A read-only copy of a production run's id and egg grader; the empty constructor leaves both
 * null.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class ProductionRunModel
{
    public ProductionRunModel()
    {
    }

    public ProductionRunModel(ProductionRun productionRun)
    {
        Id = productionRun.Id;
        EggGrader = productionRun.EggGrader;
    }

    public Guid? Id { get; }
    public EggGrader? EggGrader { get; }
}
