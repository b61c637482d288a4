using Dorderex.InstrumentLink.Common.RegisterFormat;
using Xunit;

namespace InstrumentLink.Tests
{
    /// <summary>
    /// The formats the live controls show (DeviceLiveTimeLabel, the pump and SmartRun dashboards, the
    /// MCC/WGS word fields). The controls themselves are WPF and can't run here.
    /// </summary>
    public class ControlFormatTests
    {
        [Theory]
        [InlineData(3725, "01:02:05")]
        [InlineData("n/a", "n/a")]
        [InlineData(null, "")]
        public void SecondsAreShownAsHoursMinutesSeconds(object seconds, string shown)
        {
            Assert.Equal(shown, TimeFormatHHMMSS.GetHHMMSS(seconds));
        }

        [Theory]
        [InlineData(125u, "02:05")]
        [InlineData("", "")]
        public void MinutesAreShownAsHoursMinutes(object minutes, string shown)
        {
            Assert.Equal(shown, TimeFormatMinHHMM.GetHHMM(minutes));
        }

        [Fact]
        public void AWordPairSplitsIntoItsLowAndHighWord()
        {
            Assert.Equal("4660", ReadRegisterPos.LowWordUInt32(0x00021234u));
            Assert.Equal("2", ReadRegisterPos.HigWordUInt32(0x00021234u));
            Assert.Equal("text", ReadRegisterPos.LowWordUInt32("text"));
        }
    }
}
