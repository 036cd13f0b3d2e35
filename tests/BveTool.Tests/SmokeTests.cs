using Xunit;

namespace BveTool.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void EventArgsKeepsItsValue()
        {
            Assert.Equal(3m, new BveTool.MotornoiseAudition.EventArgs<decimal>(3m).Value);
        }
    }
}
