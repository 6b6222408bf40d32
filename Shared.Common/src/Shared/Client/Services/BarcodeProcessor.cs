/*
 * Turns scanned text into a BarcodeResult. A plain product barcode is looked up by GTIN, and
 * anything else goes to ParseGs1. ParseGs1 reads the bracketed form or the raw form, in which
 * variable-length data ends at a group separator, and accepts only identifiers in the table.
 * ProcessIncoming keeps four of the parsed values and converts the date and the counts.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Shared.Common.Enums;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>Reads what a scanner sent: a product's own barcode, or a GS1 element string.</summary>
public partial class BarcodeProcessor(IProductService productService)
{
    /// <summary>
    /// The ASCII group separator, which ends variable-length data in the raw form.
    /// </summary>
    private const char GroupSeparator = '\u001d';

    /// <summary>Fixed data lengths of the application identifiers read; null where the data runs to a separator.</summary>
    private static readonly Dictionary<string, int?> ApplicationIdentifiers = new()
    {
        ["00"] = 18, ["01"] = 14, ["02"] = 14, ["10"] = null, ["11"] = 6, ["13"] = 6, ["15"] = 6, ["17"] = 6,
        ["20"] = 2, ["21"] = null, ["30"] = null, ["37"] = null,
    };

    /// <summary>
    /// Matches exactly 8 digits or 12 to 14 digits. A 16-digit string such as "01" followed by 14
    /// digits goes on to the GS1 parser.
    /// </summary>
    [GeneratedRegex(@"^(\d{8}|\d{12,14})$")]
    private static partial Regex ProductBarcodePattern();

    /// <summary>
    /// Captures an identifier of 2 to 4 digits in parentheses and the data up to the next opening
    /// parenthesis.
    /// </summary>
    [GeneratedRegex(@"\((\d{2,4})\)([^(]*)")]
    private static partial Regex BracketedElementPattern();

    public async Task<BarcodeResult> ProcessIncoming(string barcode, Guid? supplierId)
    {
        barcode = barcode.Trim();
        if (ProductBarcodePattern().IsMatch(barcode))
        {
            var product = await productService.FindByGtinAsync(barcode);
            // A matching string is always typed Product, and ProductId is null when no product has
            // that GTIN.
            return new BarcodeResult(BarcodeType.Product, product?.Id, null);
        }

        var elements = ParseGs1(barcode);
        // A null result from the parser gives Unknown.
        return elements == null
            ? new BarcodeResult(BarcodeType.Unknown, null, null)
            : new BarcodeResult(BarcodeType.GS1, null, new Gs1Data
            {
                BatchOrLot = elements.GetValueOrDefault("10"),
                BestBeforeDate = ParseDate(elements.GetValueOrDefault("15")),
                TradeItemCount = ParseCount(elements.GetValueOrDefault("37")),
                VariableCount = ParseCount(elements.GetValueOrDefault("30")),
            });
    }

    /// <summary>The element string's data by application identifier, or null when it is not one.</summary>
    public static Dictionary<string, string>? ParseGs1(string barcode)
    {
        // Drops a three-character prefix that starts with ']', but only when more characters
        // follow it.
        if (barcode.StartsWith(']') && barcode.Length > 3)
            barcode = barcode[3..];

        var elements = new Dictionary<string, string>();
        if (barcode.StartsWith('('))
        {
            var matches = BracketedElementPattern().Matches(barcode);
            // Text outside any match, such as characters before the first '(' or a '(' not
            // followed by digits, makes the match lengths add up to less than the whole, so the
            // string is rejected.
            if (matches.Sum(x => x.Length) != barcode.Length)
                return null;
            foreach (Match match in matches)
            {
                // The string is rejected for an identifier not in the table, which includes every
                // 3- or 4-digit one, or for fixed data of the wrong length. For example,
                // "(11)2504" fails because identifier 11 needs six characters.
                if (!ApplicationIdentifiers.TryGetValue(match.Groups[1].Value, out var length)
                    || (length != null && match.Groups[2].Length != length))
                    return null;
                // When an identifier repeats, its last value wins.
                elements[match.Groups[1].Value] = match.Groups[2].Value;
            }
            return elements.Count > 0 ? elements : null;
        }

        // In the raw form the parser reads a two-digit identifier and then its data, repeating
        // until the string is used up. An empty string yields no elements and so returns null.
        var position = 0;
        while (position < barcode.Length)
        {
            if (barcode.Length - position < 2 || !ApplicationIdentifiers.TryGetValue(barcode.Substring(position, 2), out var length))
                return null;
            var identifier = barcode.Substring(position, 2);
            position += 2;
            // Fixed-length data ends after its length. Variable-length data ends at the next
            // separator, or at the end of the string when none follows.
            var end = length == null ? barcode.IndexOf(GroupSeparator, position) : position + length.Value;
            if (end < 0)
                end = barcode.Length;
            // The string is rejected when fixed data runs past the end, or when variable data is
            // empty, as when a separator or the end of the string comes straight after the
            // identifier.
            if (end > barcode.Length || end == position)
                return null;
            elements[identifier] = barcode[position..end];
            // Skips one separator after the data. For "10ABC", a separator, then "15251231",
            // identifier 10 gets "ABC" and identifier 15 gets "251231".
            position = end < barcode.Length && barcode[end] == GroupSeparator ? end + 1 : end;
        }
        return elements.Count > 0 ? elements : null;
    }

    /// <summary>YYMMDD; a day of 00 is the month's last day.</summary>
    private static DateTime? ParseDate(string? value)
    {
        // The first four characters are read as year and month on day one, and the last two as the
        // day. A null value, an impossible month or a non-numeric day gives null.
        if (value == null || !DateTime.TryParseExact(value[..4] + "01", "yyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var month)
            || !int.TryParse(value[4..], out var day))
            return null;
        // For example, "250200" gives the 28th of that February, the day before the first of the
        // next month.
        if (day == 0)
            return month.AddMonths(1).AddDays(-1);
        // A day past the end of the month, such as 31 in a 30-day month, gives null. Otherwise the
        // result is the first of the month moved forward by the day minus one.
        return day <= DateTime.DaysInMonth(month.Year, month.Month) ? month.AddDays(day - 1) : null;
    }

    /// <summary>
    /// A missing, non-numeric or too large count gives null rather than an error.
    /// </summary>
    private static int? ParseCount(string? value) => int.TryParse(value, out var count) ? count : null;
}

public record BarcodeResult(BarcodeType BarcodeType, Guid? ProductId, Gs1Data? Gs1Data);

public class Gs1Data
{
    public string? BatchOrLot { get; init; }
    public DateTime? BestBeforeDate { get; init; }
    /// <summary>AI 37: count of trade items in a logistic unit.</summary>
    public int? TradeItemCount { get; init; }
    /// <summary>AI 30: variable count of items.</summary>
    public int? VariableCount { get; init; }
}
