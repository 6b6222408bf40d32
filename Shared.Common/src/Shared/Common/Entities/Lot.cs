/*
 * A lot with its code, its product, and the optional producer code, supplier lot code and dates.
 * Each date or code is paired with a requirement that says whether it applies.
 */
using System.ComponentModel.DataAnnotations.Schema;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

public class Lot : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public Guid? ProductId { get; set; }
    public string? EggProducerCode { get; set; }
    public string? SupplierLotCode { get; set; }
    public DateTime? LayDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public DateTime? ProductionDate { get; set; }
    public PropertyRequirement EggProducerCodeRequirement { get; set; }
    public PropertyRequirement LayDateRequirement { get; set; }
    public PropertyRequirement BestBeforeDateRequirement { get; set; }
    public PropertyRequirement ProductionDateRequirement { get; set; }

    [NotMapped]
    public bool HasBestBeforeDate => BestBeforeDateRequirement != PropertyRequirement.NotApplicable;

    /// <summary>What a select of lots shows.</summary>
    public override string ToString() => Code;
}
