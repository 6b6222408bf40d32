/*
 * The kinds of document line; only a product line is defined.
 */
namespace Shared.Common.Enums;

public enum DocumentLineType
{
    Product
}
