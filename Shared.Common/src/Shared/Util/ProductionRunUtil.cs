/*
 * Holds the navigation paths to load with a production run: its grader's packing center location,
 * the grader's location, and the run's status.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;

namespace Shared.Util;

public static class ProductionRunUtil
{
    public static readonly Expression<Func<ProductionRun, object?>>[] Includes =
    [
        x => x.EggGrader!.PackingCenterLocation,
        x => x.EggGrader!.Location,
        x => x.ProductionRunStatus,
    ];
}
