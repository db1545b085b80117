using Xunit;

public class BuildSmokeTests
{
    [Fact]
    public void Placeholder() { Assert.True(true); }
}
