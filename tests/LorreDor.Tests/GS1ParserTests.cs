/*
 * Checks how GS1Parser splits a scanned string into application identifier fields: fixed-length
 * fields, fields ended by the group separator, ANSI MH10 prefixes, measures with an implied
 * decimal point, and a leading symbology identifier. Each test parses a string and asks the
 * returned GS1 object whether the whole string was valid. It then reads values back from the same
 * parser by AI.
 */
using Xunit;

namespace LorreDor.Tests
{
    public class GS1ParserTests
    {
        /// <summary>
        /// ASCII group separator, which ends a variable-length field.
        /// </summary>
        private const char GS = '\u001D';

        [Fact]
        public void FixedLengthAIsFollowEachOther()
        {
            var parser = new GS1Parser();

            // AI 01 takes the next 14 digits, 07611711502696, and AI 17 takes the six after them,
            // 231200, with no separator between the two fields.
            Assert.True(parser.parse("010761171150269617231200").isGS1());
            // The leading zero of a GTIN is dropped.
            Assert.Equal("7611711502696", parser.getValueFromGS1Class("01"));
            Assert.Equal("231200", parser.getValueFromGS1Class("17"));
        }

        [Fact]
        public void VariableLengthAIEndsAtGroupSeparator()
        {
            var parser = new GS1Parser();

            // After the 14 digits of 01, AI 10 runs up to the first GS and gives 00491, and 21
            // likewise gives SN7; the last field, 17, needs no separator.
            Assert.True(parser.parse("01076117115026961000491" + GS + "21SN7" + GS + "17231200").isGS1());
            Assert.Equal("00491", parser.getValueFromGS1Class("10"));
            Assert.Equal("SN7", parser.getValueFromGS1Class("21"));
            Assert.Equal("231200", parser.getValueFromGS1Class("17"));
        }

        [Fact]
        public void AnsiMh10PrefixesFillGtinAndLot()
        {
            var parser = new GS1Parser();

            // 1P fills AI 01 and 1T fills AI 10, and the space ends the first prefixed value.
            Assert.True(parser.parse("1P4711 1TABC12").isGS1());
            Assert.Equal("4711", parser.getValueFromGS1Class("01"));
            Assert.Equal("ABC12", parser.getValueFromGS1Class("10"));

            // Standard fields after a prefix are read on, and the prefix's value is kept.
            Assert.True(parser.parse("1P4711 17231200").isGS1());
            Assert.Equal("4711", parser.getValueFromGS1Class("01"));
            Assert.Equal("231200", parser.getValueFromGS1Class("17"));
        }

        [Fact]
        public void LaterFieldKeepsTheTextOfAnEarlierOne()
        {
            var parser = new GS1Parser();

            // AI 10 is variable-length and comes last, so it runs to the end, and its value keeps
            // the text 17231200 even though that text also looks like an AI 17 field.
            Assert.True(parser.parse("0107611711502696" + "17231200" + "10A17231200").isGS1());
            Assert.Equal("A17231200", parser.getValueFromGS1Class("10"));
        }

        /// <summary>
        /// The fourth digit gives the number of decimals: 310 with 2 and 001250 is 12.50, and 313
        /// with 3 and 000750 is 0.750.
        /// </summary>
        [Theory]
        [InlineData("3102001250", "310", "12.50")]
        [InlineData("3133000750", "313", "0.750")]
        public void MeasureAIsPlaceTheDecimalPoint(string measure, string ai, string expected)
        {
            var parser = new GS1Parser();

            Assert.True(parser.parse("0107611711502696" + measure).isGS1());
            Assert.Equal(expected, parser.getValueFromGS1Class(ai));
        }

        [Fact]
        public void RepeatedAIMakesTheCodeNotGS1()
        {
            var parser = new GS1Parser();

            // Two AI 01 fields of 14 digits each.
            GS1 gs1 = parser.parse("01076117115026960109501101530003");

            Assert.False(gs1.isGS1());
            // A rejected parse leaves no value for the AI.
            Assert.Equal("", parser.getValueFromGS1Class("01"));
        }

        [Fact]
        public void LeftoverTextOrALoneFieldIsNotGS1()
        {
            GS1 leftover = new GS1Parser().parse("0107611711502696XYZ");
            Assert.False(leftover.isGS1());
            // Text that fits no field is kept as the remnant.
            Assert.Equal("XYZ", leftover.getRemnants());

            // A single field on its own is rejected.
            Assert.False(new GS1Parser().parse("17231200").isGS1());
        }

        [Fact]
        public void LeadingSymbologyIdentifierIsSkipped()
        {
            var parser = new GS1Parser();

            // ]C1 is dropped before the fields are read.
            Assert.True(parser.parse("]C1010761171150269617231200").isGS1());
            Assert.Equal("7611711502696", parser.getValueFromGS1Class("01"));
        }
    }
}
