/*
 * The operations a document type can stand for; Internal selects the type used for stock
 * transfers.
 */
namespace Shared.Common.Enums;

public enum OperationType
{
    Incoming,
    Outgoing,
    Internal,
    External,
    Production
}
