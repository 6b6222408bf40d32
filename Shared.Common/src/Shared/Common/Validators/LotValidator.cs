/*
 * Checks that a lot carries every attribute its requirement flags mark as required, returning an
 * invalid result with a message for the first one missing. Optional and not-applicable attributes
 * are never checked.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.Validators;

public class LotValidator
{
    /// <summary>Each attribute the lot requires is present.</summary>
    public ValidationResult ValidateAttributes(Lot lot)
    {
        // Checks stop at the first failure in this order, so a lot missing both its code and its
        // lay date reports only the code; a code of only whitespace counts as missing.
        if (lot.EggProducerCodeRequirement == PropertyRequirement.Required && string.IsNullOrWhiteSpace(lot.EggProducerCode))
            return new(false, "Código de Produtor obrigatório");
        if (lot.LayDateRequirement == PropertyRequirement.Required && lot.LayDate == null)
            return new(false, "Data de Postura obrigatória");
        if (lot.BestBeforeDateRequirement == PropertyRequirement.Required && lot.BestBeforeDate == null)
            return new(false, "Data de Validade obrigatória");
        if (lot.ProductionDateRequirement == PropertyRequirement.Required && lot.ProductionDate == null)
            return new(false, "Data de Expiração obrigatória");
        return ValidationResult.Valid;
    }
}
