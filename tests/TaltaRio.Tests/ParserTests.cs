/*
 * Feeds canned reply text through ResponseParser and checks the typed response it returns, plus
 * two level conversions. The Parse helper is the shared path: the text becomes bytes in a
 * ByteBuffer, which is wrapped in a Response and parsed for the given device map.
 */
using System.Text;
using CCI_Library;
using TaltaRio;
using Xunit;

namespace TaltaRio.Tests
{
    public class ParserTests
    {
        private static Response Parse(DeviceMap type, string text)
        {
            ByteBuffer buffer = new ByteBuffer();
            byte[] bytes = StringUtil.toByteArray(text);
            buffer.Append(bytes, bytes.Length);
            return ResponseParser.Parse(type, new Response(buffer));
        }

        [Fact]
        public void FifteenChannelGtsListIsNotCutToOneOrFourChannels()
        {
            StringBuilder text = new StringBuilder("ACK GTS 0");
            // Only channel 15's blue flag is set, so the last assertion passes only if the list
            // keeps all fifteen channel groups.
            for (int ch = 1; ch <= 15; ch++)
                text.AppendFormat(" CH{0}R=0 CH{0}G=0 CH{0}B={1} CH{0}SC=0", ch, ch == 15 ? 1 : 0);

            ResponseLedAndButtonStateList list = Assert.IsType<ResponseLedAndButtonStateList>(Parse(DeviceMap.TIM_1000, text.ToString()));

            Assert.Equal(15, list.GetLedCount());
            Assert.True(list.GetLedState(15, ColorMap.BLUE));
        }

        [Fact]
        public void FifteenChannelGrgbListIsNotCutToFourChannels()
        {
            StringBuilder text = new StringBuilder("ACK GRGB 0");
            for (int ch = 1; ch <= 15; ch++)
                text.AppendFormat(" CH{0} 1 2 {1}", ch, ch == 15 ? 255 : 3);

            ResponseLedBrightnessList list = Assert.IsType<ResponseLedBrightnessList>(Parse(DeviceMap.TIM_1000, text.ToString()));

            Assert.Equal(15, list.GetLedCount());
            Assert.Equal(65535, list.GetLedBrightness(15, ColorMap.BLUE));
        }

        [Fact]
        public void LedColourWithNoColourMapEntryReadsAsZero()
        {
            // Colour indexes 4 and 0 are read from a state built with null as its first argument,
            // and both are expected to give 0.
            LedsState leds = new LedsState(null, 1, 3);

            Assert.Equal(0, leds.GetState(1, 4));
            Assert.Equal(0, leds.GetBrightness(1, 0));
        }

        [Theory]
        [InlineData(0)]
        [InlineData(-20)]
        [InlineData(6)]
        public void EqLevelSurvivesTheRoundTrip(short decibels)
        {
            // Each value is scaled to the EQ output and back; the cases cover zero, a cut and a
            // boost.
            Assert.Equal(decibels, LevelConverter.ScaleFromCrestronEQ(LevelConverter.ScaleToCrestronEQ(decibels)));
        }
    }
}
