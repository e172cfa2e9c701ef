/*
 * Checks that XmlBypass turns text into an XmlDocument and that its typed readers convert node or
 * attribute text. A null node or unparsable text falls back to the given default, and parsing
 * fetches no external entity or DTD. Most facts share one static document.
 */
using System.IO;
using System.Xml;
using Xunit;

public class XmlBypassTests
{
    /// <summary>
    /// Holds one case per reader: plain text, an integer, a float, a yes word, an empty element,
    /// and a numeric and a non-numeric attribute.
    /// </summary>
    static XmlDocument Doc = XmlBypass.ParseString("<r a=\"2.5\" bad=\"x\"><s>hi</s><i>42</i><f>1.5</f><b>yes</b><e/></r>");

    static XmlNode Node(string name) {
        // SelectSingleNode returns null when no child has that name, and the default tests rely on
        // that.
        return Doc.SelectSingleNode("/r/" + name);
    }

    [Fact]
    public void ParseStringLoadsText() {
        Assert.Equal("r", Doc.DocumentElement.Name);
    }

    [Fact]
    public void GetStringReadsText() {
        Assert.Equal("hi", Node("s").GetString());
    }

    [Fact]
    public void GetIntReadsNumber() {
        Assert.Equal(42, Node("i").GetInt());
    }

    [Fact]
    public void GetFloatReadsNode() {
        Assert.Equal(1.5f, Node("f").GetFloat());
    }

    [Fact]
    public void GetFloatReadsAttribute() {
        Assert.Equal(2.5f, XmlBypass.GetFloat(Doc.DocumentElement.Attributes["a"]));
    }

    [Fact]
    public void GetBooleanReadsWord() {
        Assert.True(Node("b").GetBoolean());
    }

    [Fact]
    public void MissingGivesDefault() {
        Assert.Equal("d", Node("none").GetString("d"));
        Assert.Equal(7, Node("none").GetInt(7));
        Assert.Equal(7f, Node("none").GetFloat(7));
        // The attribute indexer gives null for a missing name, so this exercises the float
        // reader's null path.
        Assert.Equal(7f, XmlBypass.GetFloat(Doc.DocumentElement.Attributes["none"], 7));
        Assert.True(XmlBypass.GetBoolean(null, true));
        Assert.False(XmlBypass.GetBoolean(null));
    }

    [Fact]
    public void UnparsedTextGivesDefault() {
        // "hi" is not a number, so both numeric readers return the default.
        Assert.Equal(7, Node("s").GetInt(7));
        Assert.Equal(7f, Node("s").GetFloat(7));
        Assert.Equal(7f, XmlBypass.GetFloat(Doc.DocumentElement.Attributes["bad"], 7));
    }

    [Fact]
    public void EmptyElementGivesEmptyString() {
        // The empty element exists, so its empty text is returned instead of the default.
        Assert.Equal("", Node("e").GetString("d"));
    }

    /// <summary>
    /// Zero and "No" read false, a nonzero number and "TRUE" read true regardless of case, and
    /// "maybe" returns the default.
    /// </summary>
    [Theory]
    [InlineData("0", true, false)]
    [InlineData("-3", false, true)]
    [InlineData("TRUE", false, true)]
    [InlineData("No", true, false)]
    [InlineData("maybe", true, true)]
    public void GetBooleanReadsNumbersAndWords(string text, bool @default, bool expected) {
        Assert.Equal(expected, XmlBypass.ParseString("<b>" + text + "</b>").DocumentElement.GetBoolean(@default));
    }

    [Fact]
    public void ParseStringFetchesNoExternalEntityOrDtd() {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "secret");
        // The entity points at a temp file, and that file's text must not appear in the parsed
        // content.
        XmlDocument doc = XmlBypass.ParseString("<!DOCTYPE r [<!ENTITY e SYSTEM \"" + path + "\">]><r>&e;</r>");
        File.Delete(path);
        Assert.DoesNotContain("secret", doc.DocumentElement.InnerText);
        // A DOCTYPE naming a DTD file that does not exist must still parse.
        Assert.NotNull(XmlBypass.ParseString("<!DOCTYPE r SYSTEM \"missing.dtd\"><r/>"));
    }
}
