/*
 * Tests XmlSerializerHelper by round-tripping a two-string list through Serialize, Deserialize and
 * SerializeToFile, and by checking which exceptions its failure paths raise. The shared Items list
 * is only read, so the tests do not depend on their order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CrmConnectionProject;
using Xunit;

public class XmlSerializerHelperTests
{
    static readonly List<string> Items = new List<string> { "Ada", "1815" };

    [Fact]
    public void SerializeWritesTheValues()
    {
        var xml = XmlSerializerHelper.Serialize(Items);
        Assert.Contains("<string>Ada</string>", xml);
        Assert.Contains("<string>1815</string>", xml);
    }

    [Fact]
    public void DeserializeGivesTheValuesBack()
    {
        var xml = XmlSerializerHelper.Serialize(Items);
        Assert.Equal(Items, (List<string>)XmlSerializerHelper.Deserialize(xml, typeof(List<string>)));
    }

    [Fact]
    public void SerializeToFileOverwrites()
    {
        var path = Path.GetTempFileName();
        // The first list serializes longer than Items, so any bytes left behind by an untruncated
        // file would still contain "old".
        XmlSerializerHelper.SerializeToFile(new List<string> { "old", "longer old value" }, path);
        XmlSerializerHelper.SerializeToFile(Items, path);
        var text = File.ReadAllText(path);
        Assert.DoesNotContain("old", text);
        Assert.Equal(Items, (List<string>)XmlSerializerHelper.Deserialize(text, typeof(List<string>)));
    }

    [Fact]
    public void ErrorPaths()
    {
        var error = Assert.Throws<Exception>(() => XmlSerializerHelper.Serialize(null));
        Assert.StartsWith("Error while serializing: ", error.Message);
        // The fresh Guid directory does not exist, so writing there must fail.
        var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "x.xml");
        error = Assert.Throws<Exception>(() => XmlSerializerHelper.SerializeToFile(Items, missing));
        Assert.StartsWith("Error while serializing: ", error.Message);
        // A mismatched root element surfaces as InvalidOperationException, not as the wrapped
        // Exception seen on the serialize paths.
        Assert.Throws<InvalidOperationException>(() => XmlSerializerHelper.Deserialize("<Other />", typeof(List<string>)));
    }
}
