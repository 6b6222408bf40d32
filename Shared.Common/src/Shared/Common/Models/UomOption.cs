/*
 * One unit a product can be counted in, with its factor to the base unit, shown by the unit's
 * name.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public record UomOption(UOM Uom, decimal ToBaseFactor, bool AutoPack)
{
    public override string ToString() => Uom.Name;
}
