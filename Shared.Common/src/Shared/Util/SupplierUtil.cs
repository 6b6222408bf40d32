/*
 * Holds the navigation to load with a supplier: its laying houses.
 */
using System.Linq.Expressions;
using Shared.Common.Entities;

namespace Shared.Util;

public static class SupplierUtil
{
    public static readonly Expression<Func<Supplier, object?>>[] Includes =
    [
        x => x.SupplierLayingHouses,
    ];
}
