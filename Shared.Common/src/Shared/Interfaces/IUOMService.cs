/*
 * Declares the IUOMService contract, which has no members.
 */
namespace Shared.Interfaces;

public interface IUOMService
{
}
