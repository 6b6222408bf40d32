/*
 * Checks that DocumentLine's type shape comes from the Shared.Common generated provider, and that
 * its properties appear in the same order as the Name entries in the checked-in generated
 * snapshot.
 */
using System.Text.RegularExpressions;
using PolyType.Abstractions;
using Shared.Common.Entities;

namespace QR.Tests;

public class PolyTypeShapeTests
{
    [Fact]
    public void Regenerated_DocumentLine_shape_lists_the_snapshot_properties_in_order()
    {
        var snapshot = File.ReadAllText(Path.Combine(Repository.Root, "Shared.Common/src/PolyType/SourceGenerator/TypeShapeProvider_QR.cs"));
        // Every Name = "word" entry is captured in file order, so both a reordered and a renamed
        // property fail the comparison.
        var expected = Regex.Matches(snapshot, "Name = \"(\\w+)\"").Select(x => x.Groups[1].Value).ToList();

        var shape = (IObjectTypeShape)TypeShapeResolver.Resolve<DocumentLine>();

        Assert.Equal("TypeShapeProvider_Shared_Common", shape.Provider.GetType().Name);
        Assert.Equal(expected, shape.Properties.Select(x => x.Name));
    }
}
