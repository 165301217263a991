using Xunit;

namespace LeafParts.Tests;

public class LocalizationTests
{
    [Fact]
    public void MessageReturnsItsTexts()
    {
        Assert.Equal("Abbreviation", Localization.Message.Abbreviation);
        Assert.Equal("Open (>85kOhm)", Localization.Message.Open_Higher85kOhm_);
        Assert.Equal("You can only have 5 configurations on favorites.\nPlease unpin another configuration or pin this configuration.\n",
            Localization.Message.FavoritesLimitReached);
        Assert.Equal("Auxiliary output Zone 3", string.Format(Localization.Message.AuxiliaryOutputZoneX, 3));
    }
}
