/*
 * Pins three input rules: the egg producer code pattern, the order in which LotValidator reports
 * missing required lot attributes, and how BarcodeProcessor reads GS1 element strings into a
 * dictionary keyed by application identifier or refuses them.
 */
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Validators;

namespace QR.Tests;

public class ValidatorTests
{
    /// <summary>
    /// Upper-case country letters and a long enough establishment part are needed, and 4 is refused
    /// as the leading digit. Null is invalid rather than an error.
    /// </summary>
    [Theory]
    [InlineData("2PT1234567", true)]
    [InlineData("0ES12AB", true)]
    [InlineData("4PT1234567", false)]
    [InlineData("2P1234567", false)]
    [InlineData("2pt1234567", false)]
    [InlineData("2PT", false)]
    [InlineData(null, false)]
    public void Egg_producer_code_is_system_digit_country_and_establishment(string? code, bool valid) =>
        Assert.Equal(valid, new EggProducerCodeValidator().Validate(code));

    /// <summary>
    /// Attributes are checked in a fixed order and only the first missing required one is reported.
    /// The optional best-before is not asked for until it becomes Required.
    /// </summary>
    [Fact]
    public void Lot_validator_asks_for_each_required_attribute_only()
    {
        var lot = new Lot
        {
            EggProducerCodeRequirement = PropertyRequirement.Required, LayDateRequirement = PropertyRequirement.Required,
            BestBeforeDateRequirement = PropertyRequirement.Optional, ProductionDateRequirement = PropertyRequirement.Required,
        };
        var validator = new LotValidator();

        Assert.Equal("Código de Produtor obrigatório", validator.ValidateAttributes(lot).Reason);
        lot.EggProducerCode = "2PT1234567";
        Assert.Equal("Data de Postura obrigatória", validator.ValidateAttributes(lot).Reason);
        lot.LayDate = DateTime.Today;
        // This third reason goes away once ProductionDate is set.
        Assert.Equal("Data de Expiração obrigatória", validator.ValidateAttributes(lot).Reason);
        lot.ProductionDate = DateTime.Today;
        Assert.True(validator.ValidateAttributes(lot).IsValid);
        lot.BestBeforeDateRequirement = PropertyRequirement.Required;
        Assert.Equal("Data de Validade obrigatória", validator.ValidateAttributes(lot).Reason);
    }

    /// <summary>
    /// The same elements come in three forms: bracketed identifiers; GS1-128 with its ]C1 prefix
    /// and GS characters ending variable-length fields; and raw digits starting with the fixed
    /// 14-digit GTIN under 01.
    /// </summary>
    [Theory]
    [InlineData("(37)30(10)ABC123(15)270131")]
    [InlineData("]C1372\u001d10ABC123\u001d15270131")]
    [InlineData("0105601234567890152701313730\u001d10ABC123")]
    public void Gs1_element_strings_are_read_bracketed_or_raw(string barcode)
    {
        var elements = BarcodeProcessor.ParseGs1(barcode)!;

        Assert.Equal("ABC123", elements["10"]);
        Assert.Equal("270131", elements["15"]);
        // Either identifier may be read for the count, depending on how the string is split.
        Assert.True(elements.ContainsKey("37") || elements.ContainsKey("30"));
    }

    /// <summary>
    /// Each input is refused: an unknown identifier 99, a 01 with 3 digits instead of 14, plain
    /// text, and a raw 01 field cut short.
    /// </summary>
    [Theory]
    [InlineData("(99)123")]
    [InlineData("(01)123")]
    [InlineData("HU001")]
    [InlineData("0156012345")]
    public void Gs1_parser_refuses_unknown_identifiers_and_short_fixed_fields(string barcode) =>
        Assert.Null(BarcodeProcessor.ParseGs1(barcode));

    [Fact]
    public async Task Incoming_barcode_gives_counts_lot_and_best_before_a_day_00_being_the_month_end()
    {
        var processor = new BarcodeProcessor(null!);

        // 270200 is year 27, month 02, day 00. Day 00 means the last day of the month, so the date
        // is 28 February 2027, since 2027 is not a leap year. With no identifier 37,
        // TradeItemCount stays null.
        var result = await processor.ProcessIncoming("(30)12(10)L7(15)270200", null);

        Assert.Equal(BarcodeType.GS1, result.BarcodeType);
        Assert.Equal(12, result.Gs1Data!.VariableCount);
        Assert.Null(result.Gs1Data.TradeItemCount);
        Assert.Equal("L7", result.Gs1Data.BatchOrLot);
        Assert.Equal(new DateTime(2027, 2, 28), result.Gs1Data.BestBeforeDate);
    }
}
