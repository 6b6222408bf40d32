/*
 * An entity that has only the base columns, which document lines reference.
 */
namespace Shared.Common.Entities;

public class BOM : BaseDbEntity
{
}
