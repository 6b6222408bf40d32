/*
 * Declares the lot service contract, which has no members.
 */
namespace Shared.Interfaces;

public interface ILotService
{
}
