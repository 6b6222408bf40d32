using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ILocationService
{
    /// <summary>The locations that have a parent, with it.</summary>
    Task<List<Location>> GetChildLocationsAsync();
}
