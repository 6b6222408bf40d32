/*
 * Fetches the company asynchronously; the result is null when there is none.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ICompanyService
{
    Task<Company?> GetAsync();
}
