/*
 * Checks HibcBarcode.parse against whole scans and reads the results back through
 * getValueFromHIBCClass. The scans cover primary codes, secondary codes joined after '/' or on
 * their own line with a link character, and supplementary data identifiers. They also include one
 * malformed or foreign scan for each failure code.
 */
using Xunit;

namespace LorreDor.Tests
{
    public class HibcBarcodeTests
    {
        /// <summary>
        /// Fails the test unless the scan parses with Success, so the field checks never run on a
        /// result that stopped partway.
        /// </summary>
        private static HibcBarcode Parsed(string input)
        {
            var hibc = new HibcBarcode(input);
            Assert.Equal(HibcBarcode.ResultCode.Success, hibc.parse());
            return hibc;
        }

        [Fact]
        public void ProgramSampleGivesEveryField()
        {
            // The last Q is the check character. The primary gives LIC J015, PCN 20136107
            // (everything between the labeler code and the final unit digit) and UOM 1. Next comes
            // the lot after '$', then S, 16D and Q06 as data identifiers.
            HibcBarcode hibc = Parsed("+J015201361071/$LOTSTEVKA/S6285470266/16D20210202/Q06Q");

            Assert.Equal("J015", hibc.getValueFromHIBCClass("LIC"));
            Assert.Equal("20136107", hibc.getValueFromHIBCClass("PCN"));
            Assert.Equal("1", hibc.getValueFromHIBCClass("UOM"));
            Assert.Equal("LOTSTEVKA", hibc.getValueFromHIBCClass("LOT"));
            Assert.Equal("6285470266", hibc.getValueFromHIBCClass("SERIAL"));
            Assert.Equal("20210202", hibc.getValueFromHIBCClass("PROD_DATE"));
            Assert.Equal("06", hibc.getValueFromHIBCClass("QUANTITY"));
            Assert.Equal("Q", hibc.getValueFromHIBCClass("CHECK"));
            Assert.Equal("", hibc.getValueFromHIBCClass("EXPIRATION_DATE"));
            Assert.Equal("", hibc.getValueFromHIBCClass("NO_SUCH_KEY"));
        }

        [Theory]
        [InlineData("+A99912345Z")]
        [InlineData("*+A99912345Z*")]
        public void PrimaryDataAlone(string input)
        {
            HibcBarcode hibc = Parsed(input);

            Assert.Equal("A999", hibc.getValueFromHIBCClass("LIC"));
            Assert.Equal("1234", hibc.getValueFromHIBCClass("PCN"));
            Assert.Equal("5", hibc.getValueFromHIBCClass("UOM"));
            Assert.Equal("Z", hibc.getValueFromHIBCClass("CHECK"));
            Assert.Equal("", hibc.getValueFromHIBCClass("LOT"));
        }

        [Fact]
        public void PrimaryAndSecondaryDataConcatenated()
        {
            HibcBarcode hibc = Parsed("+A99912345/$$3231231LOT1X");

            Assert.Equal("1234", hibc.getValueFromHIBCClass("PCN"));
            // After "$$" the flag 3 calls for six YYMMDD digits, 231231, and LOT1 is what remains.
            Assert.Equal("231231", hibc.getValueFromHIBCClass("EXPIRATION_DATE"));
            Assert.Equal("LOT1", hibc.getValueFromHIBCClass("LOT"));
            // Joined to the primary code, the secondary code carries no link character, so LINK
            // stays empty.
            Assert.Equal("", hibc.getValueFromHIBCClass("LINK"));
        }

        /// <summary>
        /// In the first case flag 8 takes quantity 05 and the leading 1 starts an MMYY date, 1225.
        /// In the second, "+" selects SERIAL, flag 9 takes 00010 and flag 6 takes seven digits,
        /// 2612312. The last case has no '$', so 26001 is read as a YYJJJ date.
        /// </summary>
        [Theory]
        [InlineData("+$$80512251234567LC", "LOT", "1234567", "1225", "05")]
        [InlineData("+$$+90001062612312SN7LC", "SERIAL", "SN7", "2612312", "00010")]
        [InlineData("+$+SN7LC", "SERIAL", "SN7", "", "")]
        [InlineData("+26001LOT9LC", "LOT", "LOT9", "26001", "")]
        public void SecondaryLineWithLinkCharacter(string input, string key, string value, string expiry, string quantity)
        {
            HibcBarcode hibc = Parsed(input);

            Assert.Equal(value, hibc.getValueFromHIBCClass(key));
            Assert.Equal(expiry, hibc.getValueFromHIBCClass("EXPIRATION_DATE"));
            Assert.Equal(quantity, hibc.getValueFromHIBCClass("QUANTITY"));
            Assert.Equal("L", hibc.getValueFromHIBCClass("LINK"));
            Assert.Equal("C", hibc.getValueFromHIBCClass("CHECK"));
            Assert.Equal("", hibc.getValueFromHIBCClass("LIC"));
        }

        [Fact]
        public void SupplementaryDataIdentifiers()
        {
            // 14D starts with only two digits, so it is not taken for a YYJJJ secondary date and
            // goes to the data identifiers instead.
            HibcBarcode hibc = Parsed("+A99912345/14D20261231/S77/Q12Z");

            Assert.Equal("20261231", hibc.getValueFromHIBCClass("EXPIRATION_DATE"));
            Assert.Equal("77", hibc.getValueFromHIBCClass("SERIAL"));
            Assert.Equal("12", hibc.getValueFromHIBCClass("QUANTITY"));
        }

        /// <summary>
        /// Each scan stops at its first fault. +1234X5Z starts with a digit but holds only four
        /// before X, so it is neither primary nor secondary. $$312LOT needs seven characters for
        /// flag 3 and its six date digits but has only six.
        /// </summary>
        [Theory]
        [InlineData("0107611711502696", HibcBarcode.ResultCode.BarcodeNotHibc)]
        [InlineData("+a99912345Z", HibcBarcode.ResultCode.InvalidCharacter)]
        [InlineData("+A", HibcBarcode.ResultCode.BarcodeTooShort)]
        [InlineData("+A991Z", HibcBarcode.ResultCode.BarcodeTooShort)]
        [InlineData("+A-9912345Z", HibcBarcode.ResultCode.InvalidLabelerCode)]
        [InlineData("+1234X5Z", HibcBarcode.ResultCode.InvalidLabelerCode)]
        [InlineData("+A9991-2345Z", HibcBarcode.ResultCode.InvalidProductNumber)]
        [InlineData("+A9991234XZ", HibcBarcode.ResultCode.InvalidUnitOfMeasure)]
        [InlineData("+A99912345/$$X1Z", HibcBarcode.ResultCode.InvalidDate)]
        [InlineData("+A99912345/$$312LOTZ", HibcBarcode.ResultCode.InvalidDate)]
        [InlineData("+A99912345/16D2021Z", HibcBarcode.ResultCode.InvalidDate)]
        [InlineData("+A99912345/$$8X1Z", HibcBarcode.ResultCode.InvalidQuantity)]
        [InlineData("+A99912345/QXZ", HibcBarcode.ResultCode.InvalidQuantity)]
        [InlineData("+A99912345/$Z", HibcBarcode.ResultCode.InvalidLotOrSerial)]
        [InlineData("+A99912345/$LOT/X1Z", HibcBarcode.ResultCode.UnknownDataIdentifier)]
        [InlineData("+A99912345/$+77/S77Z", HibcBarcode.ResultCode.DuplicateField)]
        public void MalformedOrForeignCodeGivesItsResult(string input, HibcBarcode.ResultCode expected)
        {
            Assert.Equal(expected, new HibcBarcode(input).parse());
        }
    }
}
