using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LorreDor
{
    /// <summary>
    /// Splits one scanner read into the fields of the HIBC Supplier Labeling Standard: a primary
    /// code, a secondary code, the two joined after '/', and supplementary data identifiers.
    /// </summary>
    public class HibcBarcode
    {
        public enum ResultCode
        {
            Success,
            /// <summary>
            /// No leading '+' flag.
            /// </summary>
            BarcodeNotHibc,
            /// <summary>
            /// A character outside the 43 characters that HIBC allows.
            /// </summary>
            InvalidCharacter,
            /// <summary>
            /// Too short to hold its data and the check character.
            /// </summary>
            BarcodeTooShort,
            InvalidLabelerCode,
            InvalidProductNumber,
            InvalidUnitOfMeasure,
            /// <summary>
            /// An unknown date format flag, or too few date digits.
            /// </summary>
            InvalidDate,
            InvalidQuantity,
            InvalidLotOrSerial,
            UnknownDataIdentifier,
            /// <summary>
            /// A field given twice, for example a serial in the secondary and the supplementary data.
            /// </summary>
            DuplicateField
        }

        /// <summary>
        /// Each row holds the key used in $HIBC{key} and its description.
        /// </summary>
        public static List<string[]> KnownAIs()
        {
            List<string[]> retAIs = new List<string[]>();
            retAIs.Add(new string[] { "LIC", "LIC - Identifikacijska koda dobavitelja" });
            retAIs.Add(new string[] { "PCN", "PCN - Številka izdelka ali kataloška številka" });
            retAIs.Add(new string[] { "UOM", "UOM - Enota mere" });
            retAIs.Add(new string[] { "LOT", "LOT - Številka serije ali partije" });
            retAIs.Add(new string[] { "SERIAL", "SERIAL - Serijska številka" });
            retAIs.Add(new string[] { "EXPIRATION_DATE", "EXPIRATION DATE - Rok uporabnosti (števke, kot jih ima koda)" });
            retAIs.Add(new string[] { "PROD_DATE", "PROD_DATE - Datum proizvodnje (LLLLMMDD)" });
            retAIs.Add(new string[] { "QUANTITY", "QUANTITY - Količina" });
            retAIs.Add(new string[] { "LINK", "LINK - Povezovalni znak sekundarne kode" });
            retAIs.Add(new string[] { "CHECK", "CHECK - Kontrolni znak" });
            return retAIs;
        }

        /// <summary>
        /// Number of date digits after each date format flag of the secondary data: 2 MMDDYY,
        /// 3 YYMMDD, 4 YYMMDDHH, 5 YYJJJ, 6 YYJJJHH, 7 no date. A first digit of 0 or 1 is no
        /// flag but the start of an MMYY date.
        /// </summary>
        private static readonly Dictionary<char, int> dateFlagLengths = new Dictionary<char, int>
        {
            { '2', 6 }, { '3', 6 }, { '4', 8 }, { '5', 5 }, { '6', 7 }, { '7', 0 }
        };

        private static readonly Regex alphanumeric = new Regex(@"^[A-Z0-9]{1,18}$");

        private readonly string input;
        private readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public HibcBarcode(string input)
        {
            this.input = input ?? "";
        }

        /// <summary>
        /// The check character is kept but not verified, since scanners and labels in use do not
        /// always carry the mod 43 sum.
        /// </summary>
        public ResultCode parse()
        {
            fields.Clear();
            string code = input.Trim();
            // Code 39 start and stop characters
            if (code.Length > 1 && code.StartsWith("*") && code.EndsWith("*"))
                code = code.Substring(1, code.Length - 2);
            if (!code.StartsWith("+"))
                return ResultCode.BarcodeNotHibc;
            if (!code.All(c => "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%".Contains(c)))
                return ResultCode.InvalidCharacter;
            if (code.Length < 3)
                return ResultCode.BarcodeTooShort;

            fields["CHECK"] = code.Substring(code.Length - 1);
            string data = code.Substring(1, code.Length - 2);
            if (char.IsLetter(data[0]))
            {
                string[] segments = data.Split('/');
                ResultCode result = parsePrimary(segments[0]);
                // Joined to the primary data, the secondary data has no link character.
                int supplementaryStart = 1;
                if (result == ResultCode.Success && segments.Length > 1 && isSecondary(segments[1]))
                {
                    result = parseSecondary(segments[1]);
                    supplementaryStart = 2;
                }
                return result == ResultCode.Success ? parseSupplementary(segments.Skip(supplementaryStart)) : result;
            }
            else
            {
                // A secondary code on its own line ends with the link character, the primary
                // code's check character, before its own check character.
                if (data.Length < 2)
                    return ResultCode.BarcodeTooShort;
                fields["LINK"] = data.Substring(data.Length - 1);
                string[] segments = data.Substring(0, data.Length - 1).Split('/');
                // Neither a primary code, whose labeler code starts with a letter, nor a secondary one.
                if (!isSecondary(segments[0]))
                    return ResultCode.InvalidLabelerCode;
                ResultCode result = parseSecondary(segments[0]);
                return result == ResultCode.Success ? parseSupplementary(segments.Skip(1)) : result;
            }
        }

        /// <summary>
        /// Returns the field's value, or "" when the key is unknown or the barcode did not carry
        /// the field.
        /// </summary>
        public string getValueFromHIBCClass(string key)
        {
            return fields.TryGetValue(key, out string value) ? value : "";
        }

        /// <summary>
        /// Labeler code (4 characters, the first a letter), product number (1 to 18) and a unit of
        /// measure digit.
        /// </summary>
        private ResultCode parsePrimary(string primary)
        {
            if (primary.Length < 6)
                return ResultCode.BarcodeTooShort;
            string labeler = primary.Substring(0, 4);
            if (!Regex.IsMatch(labeler, "^[A-Z][A-Z0-9]{3}$"))
                return ResultCode.InvalidLabelerCode;
            string product = primary.Substring(4, primary.Length - 5);
            if (!alphanumeric.IsMatch(product))
                return ResultCode.InvalidProductNumber;
            char unit = primary[primary.Length - 1];
            if (!char.IsDigit(unit))
                return ResultCode.InvalidUnitOfMeasure;
            fields["LIC"] = labeler;
            fields["PCN"] = product;
            fields["UOM"] = unit.ToString();
            return ResultCode.Success;
        }

        /// <summary>
        /// Secondary data starts with a '$' flag or with a five-digit YYJJJ date.
        /// </summary>
        private static bool isSecondary(string segment)
        {
            return segment.StartsWith("$") || Regex.IsMatch(segment, @"^\d{5}");
        }

        /// <summary>
        /// "$" lot, "$+" serial, "$$" or "$$+" an optional quantity, an expiry date in the format
        /// its flag gives, then the lot or serial; with no flag, a YYJJJ date and the lot.
        /// </summary>
        private ResultCode parseSecondary(string secondary)
        {
            string rest;
            string key = "LOT";
            if (!secondary.StartsWith("$"))
            {
                fields["EXPIRATION_DATE"] = secondary.Substring(0, 5);
                rest = secondary.Substring(5);
            }
            else if (secondary.StartsWith("$$"))
            {
                rest = secondary.Substring(2);
                if (rest.StartsWith("+"))
                {
                    key = "SERIAL";
                    rest = rest.Substring(1);
                }
                // Flag 8 gives a two-digit quantity, 9 a five-digit one, before the date.
                if (rest.StartsWith("8") || rest.StartsWith("9"))
                {
                    int quantityLength = rest[0] == '8' ? 2 : 5;
                    if (rest.Length <= quantityLength || !rest.Substring(1, quantityLength).All(char.IsDigit))
                        return ResultCode.InvalidQuantity;
                    fields["QUANTITY"] = rest.Substring(1, quantityLength);
                    rest = rest.Substring(1 + quantityLength);
                }
                int dateStart = 1;
                int dateLength;
                if (rest.StartsWith("0") || rest.StartsWith("1"))
                {
                    dateStart = 0;
                    dateLength = 4;
                }
                else if (rest.Length == 0 || !dateFlagLengths.TryGetValue(rest[0], out dateLength))
                {
                    return ResultCode.InvalidDate;
                }
                if (rest.Length < dateStart + dateLength || !rest.Substring(dateStart, dateLength).All(char.IsDigit))
                    return ResultCode.InvalidDate;
                if (dateLength > 0)
                    fields["EXPIRATION_DATE"] = rest.Substring(dateStart, dateLength);
                rest = rest.Substring(dateStart + dateLength);
            }
            else if (secondary.StartsWith("$+"))
            {
                key = "SERIAL";
                rest = secondary.Substring(2);
            }
            else
            {
                rest = secondary.Substring(1);
            }
            if (!alphanumeric.IsMatch(rest))
                return ResultCode.InvalidLotOrSerial;
            fields[key] = rest;
            return ResultCode.Success;
        }

        /// <summary>
        /// Data identifiers: S serial, 14D expiry date and 16D manufacture date (YYYYMMDD), Q quantity.
        /// </summary>
        private ResultCode parseSupplementary(IEnumerable<string> segments)
        {
            foreach (string segment in segments)
            {
                Match match = Regex.Match(segment, @"^(S|14D|16D|Q)(.*)$");
                if (!match.Success)
                    return ResultCode.UnknownDataIdentifier;
                string value = match.Groups[2].Value;
                string key;
                switch (match.Groups[1].Value)
                {
                    case "S":
                        if (!alphanumeric.IsMatch(value))
                            return ResultCode.InvalidLotOrSerial;
                        key = "SERIAL";
                        break;
                    case "Q":
                        if (!Regex.IsMatch(value, @"^\d+$"))
                            return ResultCode.InvalidQuantity;
                        key = "QUANTITY";
                        break;
                    default:
                        if (!Regex.IsMatch(value, @"^\d{8}$"))
                            return ResultCode.InvalidDate;
                        key = match.Groups[1].Value == "14D" ? "EXPIRATION_DATE" : "PROD_DATE";
                        break;
                }
                if (fields.ContainsKey(key))
                    return ResultCode.DuplicateField;
                fields[key] = value;
            }
            return ResultCode.Success;
        }
    }
}
