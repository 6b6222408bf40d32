/*
 * Returns every handling unit type as a list, asynchronously.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface IHandlingUnitTypeService
{
    Task<List<HandlingUnitType>> GetAllAsync();
}
