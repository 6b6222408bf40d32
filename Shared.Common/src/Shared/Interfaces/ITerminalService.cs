/*
 * Lists all terminals, and separately the terminal screens that are active.
 */
using Shared.Common.Entities;

namespace Shared.Interfaces;

public interface ITerminalService
{
    Task<List<Terminal>> GetAllAsync();
    Task<List<TerminalScreen>> GetActiveScreensAsync();
}
