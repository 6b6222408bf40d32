/*
 * Declares the series service contract, which has no members.
 */
namespace Shared.Interfaces;

public interface ISeriesService
{
}
