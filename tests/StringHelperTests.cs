using Obsalin;
using Xunit;

public class StringHelperTests
{
    // SetFilterPhoneInitial takes the prefix between braces: a format without them yields no prefix.
    [Fact]
    public void GetBetweenGivesTheTextBetweenTheMarkersOrNothing()
    {
        Assert.Equal("+60", StringHelper.GetBetween("{+60}", "{", "}"));
        Assert.Equal("", StringHelper.GetBetween("+60", "{", "}"));
        Assert.Equal("", StringHelper.GetBetween("{+60", "{", "}"));
    }
}
