/*
 * Declares the sequence counter service contract, which has no members.
 */
namespace Shared.Interfaces;

public interface ISequenceCounterService
{
}
