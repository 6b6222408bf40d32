/*
 * Handling unit types, each given by a code. PalletCode holds the pallet type's code.
 */
namespace Shared.Common.Entities;

public class HandlingUnitType : BaseDbEntity
{
    public const string PalletCode = "PAL";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
