/*
 * A read-only snapshot of a terminal's id, name and series, taken when it is constructed.
 */
using Shared.Common.Entities;

namespace Shared.Common.Models;

public class TerminalModel
{
    public TerminalModel(Terminal terminal)
    {
        Id = terminal.Id;
        Name = terminal.Name;
        Series = terminal.Series;
    }

    public Guid? Id { get; }
    public string Name { get; }
    public Series? Series { get; }
}
