using System.Linq.Expressions;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;

namespace Shared.Interfaces;

public interface IProductionRunService
{
    /// <summary>
    /// Pass ProductionRunUtil.Includes to load the grader's locations and the run status along with
    /// the run.
    /// </summary>
    Task<ProductionRun?> FindByIdAsync(Guid id, params Expression<Func<ProductionRun, object?>>[] includes);
    Task<List<ProductionRun>> GetOpenAsync();
    /// <summary>Moves the stock level's handling unit to the run's grader location.</summary>
    Task AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevel, decimal quantity);
    /// <summary>Moves the quantity of the stock level back from the grader to the destination.</summary>
    Task ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevel, decimal quantity, Guid destinationLocationId);
}
