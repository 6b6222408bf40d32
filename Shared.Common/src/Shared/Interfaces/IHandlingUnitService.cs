/*
 * Looks up a handling unit by its label code, giving null when none matches.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IHandlingUnitService
{
    Task<HandlingUnit?> FindByLabelCodeAsync(string labelCode);
}
