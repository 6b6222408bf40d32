/*
 * Declares the pack spec product service contract, which has no members.
 */
namespace Shared.Interfaces;

public interface IPackSpecProductService
{
}
