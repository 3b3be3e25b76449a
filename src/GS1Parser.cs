/*
 * Splits a scanned barcode string into GS1 fields keyed by AI prefix. parse runs
 * parseCustomPatterns, which peels customPatterns matches off the front, then gives any leftover
 * to parseGS1, which turns each KnownAIs row into an anchored regex and keeps cutting the first
 * matching AI off the front. Both passes send each match to putValueToGS1Class, which strips the
 * AI, cleans the value and throws Gs1DuplicateException when that field is already filled. All of
 * it writes into the retGS1 field, which parse replaces per call and getValueFromGS1Class reads
 * afterwards, so an instance answers only for its latest parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace LorreDor
{
    public class GS1Parser
    {
        /// <summary>
        /// Builds a new list on every call, so callers can't change the rows parseGS1 uses.
        /// parseGS1 reads the AI at index 0, the minimum and maximum value length at 2 and 3
        /// (characters after the AI) and the FieldType name at 4. Rows are tried in list order and
        /// the scan restarts at the top after each match, so position decides which row wins when
        /// more than one fits the front of the input.
        /// </summary>
        public static List<string[]> KnownAIs()
        {
            List<string[]> retAIs = new List<string[]>();
            // The type column holds FieldType.ToString(), the enum member name, which parseGS1
            // compares with alphanumeric.ToString(); the numeric values 1 and 2 play no part in
            // matching.
            retAIs.Add(new string[] {"00", "SSCC - Zaporedna koda zabojnika SSCC"                        , "18", "18", CommonFunctions.FieldType.numeric.ToString(), "false"});
            // AI 01 takes exactly 14 digits; putValueToGS1Class then drops one leading zero, if
            // there is one.
            retAIs.Add(new string[] {"01", "GTIN - Globalna trgovinska številka izdelka "               , "14", "14", CommonFunctions.FieldType.numeric.ToString(), "false"});
            retAIs.Add(new string[] {"02", "CONTENT - prodajnih enot, vsebovanih v logistični enoti"     , "14", "14", CommonFunctions.FieldType.numeric.ToString(), "false"});
            // Min and max differ here, so the pattern allows 1 to 20 non-delimiter characters plus
            // one optional trailing delimiter; the value ends at the first delimiter or after 20
            // characters.
            retAIs.Add(new string[] {"10", "LOT - Številka serije ali partije "                          , "1" , "20", CommonFunctions.FieldType.alphanumeric.ToString() , "false"});
            // The date rows take exactly six digits with no delimiter after them, and those digits
            // are stored unparsed.
            retAIs.Add(new string[] {"11", "PROD_DATE - Datum proizvodnje (LLMMDD) "                     , "6" , "6" , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"12", "DUE_DATE - Datum zapadlosti računa (LLMMDD) "                , "6" , "6" , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"13", "PACK_DATE - Datum pakiranja (LLMMDD) "                       , "6" , "6" , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"15", "BEST BEFORE DATE  - Minimalni rok trajanja (kakovost) (LLMMDD) "       , "6" , "6" , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"17", "EXPIRATION DATE  - Maksimalni rok trajanja (varnost) (LLMMDD) ",       "6" , "6" , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"20", "VARIANT  - različica izdelka"                                , "2" , "2" , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"21", "SERIAL  - Serijska številka"                                 , "1" , "20", CommonFunctions.FieldType.alphanumeric.ToString() , "false"});
            retAIs.Add(new string[] {"240","ADDITIONAL ID  - Dodatna identifikacija izdelka, ki jo določi proizvajalec", "1","30", CommonFunctions.FieldType.alphanumeric.ToString() , "false"});
            retAIs.Add(new string[] {"241","CUSTOMER PART NUMBER  - Dodatna identifikacija izdelka, ki jo določi stranka", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString()      , "false"});
            retAIs.Add(new string[] { "250", "SECONDARY SERIAL  -  Sekundarna serijska številka", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            // Rows 30 and 37 fill the same count field, so a scan carrying both throws a duplicate
            // on whichever comes second.
            retAIs.Add(new string[] {"30", "VAR. COUNT - Count of items (variable measure trade item)"   , "1" , "8"  , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            // The seven digits of rows 310–316 and 330–336 are a decimal count followed by six
            // digits; setDecimalPoint turns them into a decimal string.
            retAIs.Add(new string[] {"310","NET WEIGHT  - Neto teža  "                                   , "7" , "7"  , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"311","LENGTH  - Dolžina ali 1. dimenzija, trgovsko  "              , "7" , "7"  , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"312","WIDTH  - Širina, premer ali 2. dimenzija, trgovsko  "         , "7" , "7"  , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"313","HEIGHT  - Globina, debelina, višina ali 3. dimenzija, trgovsko  ",  "7", "7", CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"314","AREA - Površina, trgovsko"                                  , "7" , "7"  , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"315","NET VOLUME_L - Neto volumen (litri)"                        , "7" , "7"  , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] {"316","NET VOLUME_M3 - Neto volumen (kubični metri)"               , "7" , "7"  , CommonFunctions.FieldType.numeric.ToString()      , "false"});
            retAIs.Add(new string[] { "330", "GROSS WEIGHT -Bruto teža", "7", "7", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] { "331", "LENGTH - Dolžina ali 1. dimenzija, logistično", "7", "7", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] { "332", "WIDTH - Širina, premer ali 2. dimenzija, logistično", "7", "7", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] { "333", "HEIGHT - Globina, debelina, višina ali 3. dimenzija, logistično", "7", "7", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] { "334", "AREA - Površina, logistično", "7", "7", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] { "335", "BRUTO VOLUME_L - Bruto volument (litri)", "7", "7", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] { "336", "BRUTO VOLUME_M3 - Bruto volument (kubični metri)", "7", "7", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] {"37", "COUNT - Število prodajnih enot v logistični enoti (uporablja se v kombinaciji z AI 02)",   "1", "8", CommonFunctions.FieldType.numeric.ToString(), "false" });
            retAIs.Add(new string[] {"400", "ORDER NUMBER - Številka nabavnega naloga (naročilnice) kupca", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] {"401", "CONSIGNMENT - Številka pošiljke", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] {"402", "SHIPMENT NO - Identifikacijska številka pošiljke", "17", "17", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            // Six digits whose leading zeros are stripped when stored; no decimal point is
            // inserted.
            retAIs.Add(new string[] {"8005", "PRICE PER UNIT - Cena za enoto mere",      "6", "6", CommonFunctions.FieldType.numeric.ToString(), "false" });
            // Rows 90 to 99 each fill their own field, with up to 30 non-delimiter characters.
            retAIs.Add(new string[] {"90", "INTERNAL - Interna uporaba", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "91", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "92", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "93", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "94", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "95", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "96", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "97", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "98", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "99", "INTERNAL_FIRM - Interne informacije podjetja", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });

            // parse runs the custom patterns over the input first, so text starting with 1P or 1T
            // that fits those patterns is taken there, as GTIN or LOT, before parseGS1 sees these
            // rows.
            retAIs.Add(new string[] { "1P", "Special ANSI  MH10 Product code", "1", "13", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });
            retAIs.Add(new string[] { "1T", "Special ANSI  MH10 LOT code", "1", "30", CommonFunctions.FieldType.alphanumeric.ToString(), "false" });

            return retAIs;
        }

        /// <summary>
        /// Each entry is {AI to store under, description, regex}. The match must start with the
        /// two-character 1P or 1T prefix, because putValueToGS1Class strips two characters as if
        /// they were the AI. The '.' takes any one character after the prefix and keeps it in the
        /// value: "1PX1234" stores GTIN "X1234", while "1P01234" stores "1234" by the GTIN
        /// leading-zero rule. [^\s] stops the value at the first whitespace.
        /// </summary>
        List<string[]> customPatterns = new List<string[]>()
        {
            new string[] { "01", "Special ANSI  MH10 Product code", @"^1P.[^\s]{1,14}"},
            new string[] { "10", "Special ANSI  MH10 LOT code", @"^1T.[^\s]{1,30}"}
        };

        /// <summary>
        /// Created once per instance from createDelimiterList; removeDelimiters and both pattern
        /// builders read it, so a change here alters value cleaning and field splitting together.
        /// </summary>
        List<string> delimiters = createDelimiterList();

        /// <summary>
        /// Returns the control characters 0 through 31 as one-character strings, except 16.
        /// </summary>
        private static List<string> createDelimiterList()
        {
            List<string> delimiters = new List<string>();
            delimiters.Add(((char)0).ToString());
            delimiters.Add(((char)1).ToString());
            delimiters.Add(((char)2).ToString());
            delimiters.Add(((char)3).ToString());
            delimiters.Add(((char)4).ToString());
            delimiters.Add(((char)5).ToString());
            delimiters.Add(((char)6).ToString());
            delimiters.Add(((char)7).ToString());
            delimiters.Add(((char)8).ToString());
            delimiters.Add(((char)9).ToString());
            delimiters.Add(((char)10).ToString());
            delimiters.Add(((char)11).ToString());
            delimiters.Add(((char)12).ToString());
            delimiters.Add(((char)13).ToString());
            delimiters.Add(((char)14).ToString());
            delimiters.Add(((char)15).ToString());
            // Code 16 is skipped, so removeDelimiters leaves it in values and the pattern classes
            // treat it as ordinary value text.
            delimiters.Add(((char)17).ToString());
            delimiters.Add(((char)18).ToString());
            delimiters.Add(((char)19).ToString());
            delimiters.Add(((char)20).ToString());
            delimiters.Add(((char)21).ToString());
            delimiters.Add(((char)22).ToString());
            delimiters.Add(((char)23).ToString());
            delimiters.Add(((char)24).ToString());
            delimiters.Add(((char)25).ToString());
            delimiters.Add(((char)26).ToString());
            delimiters.Add(((char)27).ToString());
            delimiters.Add(((char)28).ToString());
            delimiters.Add(((char)29).ToString());
            delimiters.Add(((char)30).ToString());
            delimiters.Add(((char)31).ToString());
            return delimiters;
        }

        /// <summary>
        /// value is the whole regex match with the AI still in front. Each case cuts the AI by its
        /// length (2, 3 or 4 characters), cleans the rest for its field and stores it in retGS1. A
        /// field that already holds anything, even an empty string, throws Gs1DuplicateException,
        /// so each field is filled once per parse. Custom matches arrive as ai 01 or 10 with their
        /// 1P/1T prefix, which the same two-character cut removes.
        /// </summary>
        private void putValueToGS1Class(string ai, string value)
        {
            try
            {
                // An ai with no case here leaves retGS1 as it is and raises nothing.
                switch (ai)
                {
                    case "00":
                        if (retGS1.getSscc() == null)
                        {
                            // Stored as the 18 digits after the AI, unchanged.
                            retGS1.setSscc(value.Substring(2));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "01":
                        if (retGS1.getGtin() == null)
                        {
                            // One leading zero is dropped: "0104012345678901" stores
                            // "4012345678901", while "0112345678901234" keeps all 14 digits. The
                            // Length test stops Substring(2, 1) from throwing when value is only
                            // the AI.
                            if (value.Length > 2 && value.Substring(2, 1).Equals("0"))
                            {
                                retGS1.setGtin(value.Substring(3));
                            }
                            else
                            {
                                retGS1.setGtin(value.Substring(2));
                            }
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "02":
                        if (retGS1.getContent() == null)
                        {
                            // Same one-zero rule as for GTIN.
                            if (value.Length > 2 && value.Substring(2, 1).Equals("0"))
                            {
                                retGS1.setContent(value.Substring(3));
                            }
                            else
                            {
                                retGS1.setContent(value.Substring(2));
                            }
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "10":
                        if (retGS1.getLot() == null)
                        {
                            // removeDelimiters takes off the trailing delimiter the
                            // variable-length pattern may have swallowed, and any control
                            // character the custom 1T pattern let through.
                            retGS1.setLot(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "11":
                        if (retGS1.getProdDate() == null)
                        {
                            // Kept as the six digits scanned; nothing here checks that they form a
                            // real date.
                            retGS1.setProdDate(value.Substring(2));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "12":
                        if (retGS1.getDueDate() == null)
                        {
                            retGS1.setDueDate(value.Substring(2));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "13":
                        if (retGS1.getPackDate() == null)
                        {
                            retGS1.setPackDate(value.Substring(2));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "15":
                        if (retGS1.getBestBeforeDate() == null)
                        {
                            retGS1.setBestBeforeDate(value.Substring(2));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "17":
                        if (retGS1.getExpirationDate() == null)
                        {
                            retGS1.setExpirationDate(value.Substring(2));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "20":
                        if (retGS1.getVariant() == null)
                        {
                            // Two digits, stored as scanned.
                            retGS1.setVariant(value.Substring(2));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "21":
                        if (retGS1.getSerial() == null)
                        {
                            retGS1.setSerial(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "240":
                        if (retGS1.getAdditionalId() == null)
                        {
                            // Three-character AIs are cut with Substring(3).
                            retGS1.setAdditionalId(removeDelimiters(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "241":
                        if (retGS1.getCustomerPartNumber() == null)
                        {
                            retGS1.setCustomerPartNumber(removeDelimiters(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "250":
                        if (retGS1.getSecondarySerial() == null)
                        {
                            retGS1.setSecondarySerial(removeDelimiters(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "30":
                    case "37":
                        // Both count AIs land here: "3700012" stores "12", and an all-zero value
                        // such as "37000" stores an empty string, which still counts as filled for
                        // the duplicate check.
                        if (retGS1.getCount() == null)
                        {
                            retGS1.setCount(removeLeadingZeroes(removeDelimiters(value.Substring(2))));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "310":
                        if (retGS1.getNetWeight() == null)
                        {
                            // The text after the AI is a decimal-count digit plus six digits:
                            // "3102001250" passes "2001250" and stores "12.50".
                            retGS1.setNetWeight(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "311":
                        if (retGS1.gettLength() == null)
                        {
                            retGS1.settLength(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "312":
                        if (retGS1.gettWidth() == null)
                        {
                            retGS1.settWidth(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "313":
                        if (retGS1.gettHeight() == null)
                        {
                            retGS1.settHeight(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "314":
                        if (retGS1.gettArea() == null)
                        {
                            retGS1.settArea(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "315":
                        if (retGS1.gettNetVolumeL() == null)
                        {
                            retGS1.settNetVolumeL(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "316":
                        if (retGS1.gettNetVolumeM3() == null)
                        {
                            retGS1.settNetVolumeM3(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "330":
                        if (retGS1.getGrossWeight() == null)
                        {
                            retGS1.setGrossWeight(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "331":
                        if (retGS1.getlLength() == null)
                        {
                            retGS1.setlLength(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "332":
                        if (retGS1.getlWidth() == null)
                        {
                            retGS1.setlWidth(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "333":
                        if (retGS1.getlHeight() == null)
                        {
                            retGS1.setlHeight(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "334":
                        if (retGS1.getlArea() == null)
                        {
                            retGS1.setlArea(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "335":
                        if (retGS1.getlVolumeL() == null)
                        {
                            retGS1.setlVolumeL(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "336":
                        if (retGS1.getlVolumeM3() == null)
                        {
                            retGS1.setlVolumeM3(setDecimalPoint(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "400":
                        if (retGS1.getOrderNumber() == null)
                        {
                            retGS1.setOrderNumber(removeDelimiters(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "401":
                        if (retGS1.getConsignment() == null)
                        {
                            retGS1.setConsignment(removeDelimiters(value.Substring(3)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "402":
                        if (retGS1.getShipmentNo() == null)
                        {
                            // Stored as the text after the AI, without delimiter removal or zero
                            // trimming.
                            retGS1.setShipmentNo(value.Substring(3));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "8005":
                        if (retGS1.getPricePerUnit() == null)
                        {
                            // Leading zeros go and no decimal point is added: "8005000150" stores
                            // "150".
                            retGS1.setPricePerUnit(removeLeadingZeroes(value.Substring(4)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "90":
                        if (retGS1.getInternal90() == null)
                        {
                            // Rows 90–99 are stored the same way as LOT, each in its own field.
                            retGS1.setInternal90(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "91":
                        if (retGS1.getInternalFirm91() == null)
                        {
                            retGS1.setInternalFirm91(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "92":
                        if (retGS1.getInternalFirm92() == null)
                        {
                            retGS1.setInternalFirm92(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "93":
                        if (retGS1.getInternalFirm93() == null)
                        {
                            retGS1.setInternalFirm93(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "94":
                        if (retGS1.getInternalFirm94() == null)
                        {
                            retGS1.setInternalFirm94(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "95":
                        if (retGS1.getInternalFirm95() == null)
                        {
                            retGS1.setInternalFirm95(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "96":
                        if (retGS1.getInternalFirm96() == null)
                        {
                            retGS1.setInternalFirm96(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "97":
                        if (retGS1.getInternalFirm97() == null)
                        {
                            retGS1.setInternalFirm97(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "98":
                        if (retGS1.getInternalFirm98() == null)
                        {
                            retGS1.setInternalFirm98(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                    case "99":
                        if (retGS1.getInternalFirm99() == null)
                        {
                            retGS1.setInternalFirm99(removeDelimiters(value.Substring(2)));
                        }
                        else
                        {
                            throw new Gs1DuplicateException("duplicate AI");
                        }
                        break;
                }
            }
            catch (Gs1DuplicateException be)
            {
                // The duplicate travels back to the calling pass, which turns it into an unmatched
                // result.
                throw be;
            }
        }



        /// <summary>
        /// Reads a field of the latest parse back by AI code, giving "" when the field is unset. It
        /// reads retGS1 directly, so parse must run first; before that retGS1 is null and any
        /// listed code throws NullReferenceException. Values come back in their stored form, e.g.
        /// "12.50" for 310 rather than the scanned digits.
        /// </summary>
        public string getValueFromGS1Class(string ai)
        {
            switch (ai)

            {
                case "00":

                    if (retGS1.getSscc() != null)

                    {

                        return retGS1.getSscc();

                    }

                    else

                    {

                        return "";

                    }

                case "01":

                    if (retGS1.getGtin() != null)

                    {

                        // The GTIN comes back as stored, so a 14-digit GTIN that began with a zero
                        // returns 13 digits.
                        return retGS1.getGtin();

                    }

                    else

                    {

                        return "";

                    }

                case "02":

                    if (retGS1.getContent() != null)

                    {

                        return retGS1.getContent();

                    }

                    else

                    {

                        return "";

                    }

                case "10":

                    if (retGS1.getLot() != null)

                    {

                        return retGS1.getLot();

                    }

                    else

                    {

                        return "";

                    }

                case "11":

                    if (retGS1.getProdDate() != null)

                    {

                        return retGS1.getProdDate();

                    }

                    else

                    {

                        return "";

                    }

                case "12":

                    if (retGS1.getDueDate() != null)

                    {

                        return retGS1.getDueDate();

                    }

                    else

                    {

                        return "";

                    }

                case "13":

                    if (retGS1.getPackDate() != null)

                    {

                        return retGS1.getPackDate();

                    }

                    else

                    {

                        return "";

                    }

                case "15":

                    if (retGS1.getBestBeforeDate() != null)

                    {

                        return retGS1.getBestBeforeDate();

                    }

                    else

                    {

                        return "";

                    }

                case "17":

                    if (retGS1.getExpirationDate() != null)

                    {

                        return retGS1.getExpirationDate();

                    }

                    else

                    {

                        return "";

                    }

                case "20":

                    if (retGS1.getVariant() != null)

                    {

                        return retGS1.getVariant();

                    }

                    else

                    {

                        return "";

                    }

                case "21":

                    if (retGS1.getSerial() != null)

                    {

                        return retGS1.getSerial();

                    }

                    else

                    {

                        return "";

                    }

                case "240":

                    if (retGS1.getAdditionalId() != null)

                    {

                        return  retGS1.getAdditionalId();

                    }

                    else

                    {

                        return "";

                    }

                case "241":

                    if (retGS1.getCustomerPartNumber() != null)

                    {

                        return retGS1.getCustomerPartNumber();

                    }

                    else

                    {

                        return "";

                    }

                case "250":

                    if (retGS1.getSecondarySerial() != null)

                    {

                        return retGS1.getSecondarySerial();

                    }

                    else

                    {

                        return "";

                    }

                // 30 and 37 return the same count, so the caller can't tell which of them was
                // scanned.
                case "30":

                case "37":

                    if (retGS1.getCount() != null)

                    {

                        return retGS1.getCount();

                    }

                    else

                    {

                        return "";

                    }

                case "310":

                    if (retGS1.getNetWeight() != null)

                    {

                        return retGS1.getNetWeight();

                    }

                    else

                    {

                        return "";

                    }

                case "311":

                    if (retGS1.gettLength() != null)

                    {

                        return retGS1.gettLength();

                    }

                    else

                    {

                        return "";

                    }

                case "312":

                    if (retGS1.gettWidth() != null)

                    {

                        return retGS1.gettWidth();

                    }

                    else

                    {

                        return "";

                    }

                case "313":

                    if (retGS1.gettHeight() != null)

                    {

                        return retGS1.gettHeight();

                    }

                    else

                    {

                        return "";

                    }

                case "314":

                    if (retGS1.gettArea() != null)

                    {

                        return retGS1.gettArea();

                    }

                    else

                    {

                        return "";

                    }

                case "315":

                    if (retGS1.gettNetVolumeL() != null)

                    {

                        return retGS1.gettNetVolumeL();

                    }

                    else

                    {

                        return "";

                    }

                case "316":

                    if (retGS1.gettNetVolumeM3() != null)

                    {

                        return retGS1.gettNetVolumeM3();

                    }

                    else

                    {

                        return "";

                    }

                case "330":

                    if (retGS1.getGrossWeight() != null)

                    {

                        return retGS1.getGrossWeight();

                    }

                    else

                    {

                        return "";

                    }

                case "331":

                    if (retGS1.getlLength() != null)

                    {

                        return retGS1.getlLength();

                    }

                    else

                    {

                        return "";

                    }

                case "332":

                    if (retGS1.getlWidth() != null)

                    {

                        return retGS1.getlWidth();

                    }

                    else

                    {

                        return "";

                    }

                case "333":

                    if (retGS1.getlHeight() != null)

                    {

                        return retGS1.getlHeight();

                    }

                    else

                    {

                        return "";

                    }

                case "334":

                    if (retGS1.getlArea() != null)

                    {

                        return retGS1.getlArea();

                    }

                    else

                    {

                        return "";

                    }

                case "335":

                    if (retGS1.getlVolumeL() != null)

                    {

                        return retGS1.getlVolumeL();

                    }

                    else

                    {

                        return "";

                    }

                case "336":

                    if (retGS1.getlVolumeM3() != null)

                    {

                        return retGS1.getlVolumeM3();

                    }

                    else

                    {

                        return "";

                    }

                case "400":

                    if (retGS1.getOrderNumber() != null)

                    {

                        return retGS1.getOrderNumber();

                    }

                    else

                    {

                        return "";

                    }

                case "401":

                    if (retGS1.getConsignment() != null)

                    {

                        return retGS1.getConsignment();

                    }

                    else

                    {

                        return "";

                    }

                case "402":

                    if (retGS1.getShipmentNo() != null)

                    {

                        return retGS1.getShipmentNo();

                    }

                    else

                    {

                        return "";

                    }

                case "8005":

                    if (retGS1.getPricePerUnit() != null)

                    {

                        // The price comes back without leading zeros and without a decimal point.
                        return retGS1.getPricePerUnit();

                    }

                    else

                    {

                        return "";

                    }

                case "90":

                    if (retGS1.getInternal90() != null)

                    {

                        return retGS1.getInternal90();

                    }

                    else

                    {

                        return "";

                    }

                case "91":

                    if (retGS1.getInternalFirm91() != null)

                    {

                        return retGS1.getInternalFirm91();

                    }

                    else

                    {

                        return "";

                    }

                case "92":

                    if (retGS1.getInternalFirm92() != null)

                    {

                        return retGS1.getInternalFirm92();

                    }

                    else

                    {

                        return "";

                    }

                case "93":

                    if (retGS1.getInternalFirm93() != null)

                    {

                        return retGS1.getInternalFirm93();

                    }

                    else

                    {

                        return "";

                    }

                case "94":

                    if (retGS1.getInternalFirm94() != null)

                    {

                        return retGS1.getInternalFirm94();

                    }

                    else

                    {

                        return "";

                    }

                case "95":

                    if (retGS1.getInternalFirm95() != null)

                    {

                        return retGS1.getInternalFirm95();

                    }

                    else

                    {

                        return "";

                    }

                case "96":

                    if (retGS1.getInternalFirm96() != null)

                    {

                        return retGS1.getInternalFirm96();

                    }

                    else

                    {

                        return "";

                    }

                case "97":

                    if (retGS1.getInternalFirm97() != null)

                    {

                        return retGS1.getInternalFirm97();

                    }

                    else

                    {

                        return "";

                    }

                case "98":

                    if (retGS1.getInternalFirm98() != null)

                    {

                        return retGS1.getInternalFirm98();

                    }

                    else

                    {

                        return "";

                    }

                case "99":

                    if (retGS1.getInternalFirm99() != null)

                    {

                        return retGS1.getInternalFirm99();

                    }

                    else

                    {

                        return "";

                    }

                // Unknown codes, 1P and 1T among them, give the same "" as an unset field.
                default:
                    return "";
            }
        }

        /*
        * Method puts decimal point into elements of decimal type
        * the first digit in input defines the number of decimal places
        * param content - value after the AI (its first digit is the decimal point location)
        */

        private string setDecimalPoint(String content)
        {
            // The first character is the decimal count; in the callers here the text comes from a
            // \d pattern, so Convert.ToInt32 gets a digit.
            int dec = Convert.ToInt32(content.Substring(0, 1));
            content = content.Substring(1);

            //pad input with leading zeroes before adding decimal point
            content = padLeft(content, 9);

            // Padding to nine keeps content.Length - dec at zero or more for any count 0–9; the
            // six digits alone would make Substring throw for counts 7 to 9. Trace: "2001250"
            // gives dec 2 and "001250", padded "000001250", split as "0000012" + "." + "50", then
            // "12.50". With "6001250": "000.001250" becomes ".001250" and then "0.001250".
            return removeLeadingZeroes(content.Substring(0, content.Length - dec) + "." + content.Substring(content.Length - dec));
        }

        /// <summary>
        /// Pads on the left with '0' to n characters; a string already n long or longer comes back
        /// unchanged.
        /// </summary>
        public static string padLeft(string s, int n)
        {
            return s.PadLeft(n, '0');
        }

        /*
    Method removes leading zeroes from input
     */
        private string removeLeadingZeroes(string content)
        {
            // Every leading '0' goes; a result that then starts with '.' gets one '0' back, so
            // "000.25" gives "0.25". An all-zero input such as "000" gives an empty string.
            string retContent = content.TrimStart(new char[] { '0' });
            if (retContent.StartsWith("."))
            {
                return "0" + retContent;
            }
            return retContent;
        }

        /*
         Method removes delimiters from input
         */
        private string removeDelimiters(string content)
        {
            string retContent = content;
            // Each delimiter is removed everywhere in the string, not only at its ends.
            foreach (string del in delimiters)
            {
                retContent = retContent.Replace(del, "");
            }
            return retContent;
        }

        /// <summary>
        /// The result being built, shared by parse, both passes, putValueToGS1Class and
        /// getValueFromGS1Class. It is null until the first parse, and two parse calls running at
        /// once on one instance would write into the same object.
        /// </summary>
        private GS1 retGS1;

        /// <summary>
        /// delimiters and customPatterns come from field initializers, which run before this body.
        /// </summary>
        public GS1Parser()
        {

        }
        /**
* Construct pattern for matching every character except delimiters
*/
        private String constructDelimiterPattern()
        {
            // Yields a negated class of all delimiters: one character that is not a delimiter,
            // letters, digits and spaces included. The characters go in unescaped, which works
            // because none of codes 0–31 has a special meaning inside a regex class; a delimiter
            // such as ']', '\', '^' or '-' would need Regex.Escape.
            String pattern = "[^";

            foreach (String del in delimiters)
            {
                pattern += del;
            }
            pattern += "]";

            return pattern;
        }

        private String constructDelimiterEndPattern()
        {
            // Same characters, not negated, with {0,1}: a variable-length field may take one
            // trailing delimiter, so the next AI starts right after it, and a field at the end of
            // input needs none.
            String pattern = "[";

            foreach (String del in delimiters)
            {
                pattern += del;
            }
            pattern += "]{0,1}";

            return pattern;
        }

        public List<string[]> getCustomPatterns()
        {
            // The live list, not a copy: an entry a caller adds is tried by the next parse on this
            // instance.
            return customPatterns;
        }

        /*
        * Method receives input from scanner and parses it according to the rules of GS1 128
        * param input - input from  scanner
        * @return instance of GS1 class wchich holds parsed fields
        */
        public GS1 parse(String input)
        {
            // A new GS1 per call, so objects returned by earlier calls stay as they were, but
            // getValueFromGS1Class now answers for this call.
            retGS1 = new GS1();

            if (input == null)
            {
                // Null input gives a new GS1 with no original input recorded and no pass run.
                return retGS1;
            }

            retGS1 = parseCustomPatterns(input);
            // Empty remnants mean the custom pass used up the input, and parseGS1 is skipped; if
            // no custom pattern matched, the remnants are the whole input.
            if (retGS1.getRemnants() != null && retGS1.getRemnants().Length > 0)
            {
                // parseGS1 goes on from the text the custom pass left, into the same GS1, so the
                // fields that pass found are kept.
                retGS1 = parseGS1(retGS1.getRemnants());//parse with standard mapping pattern
            }


            if (retGS1 != null)
            {
                // Records the input as passed in, before any custom match, space or prefix was
                // cut.
                retGS1.setOriginalInput(input);
            }

            return retGS1;
        }


        public List<string[]> getKnownAIs()
        {
            // Hands out a fresh table, so editing it has no effect on parsing.
            return KnownAIs();
        }

        /*
        * Method for parsing of non standard (with custom patters) AI pattern. 
        * Method returns GS1 instance after parsing - the instance holds all parsed AIs in fields according to their code
        * @param input, String input to parse - value from barcode
        * @return GS1 instance
        */
        private GS1 parseCustomPatterns(String input)
        {
            String ai;


            // inputOld keeps the untouched text for the duplicate branch.
            String inputOld = input;
            // Replaces the shared field, because putValueToGS1Class writes into retGS1, not into a
            // local.
            retGS1 = new GS1();

            // After a match i becomes -1, so the loop's i++ restarts at the first pattern; the
            // loop ends when one full pass finds no match at the front or the input is used up.
            // With the two listed patterns each match removes at least four characters, so the
            // restarts come to an end.
            for (int i = 0; i < getCustomPatterns().Count(); i++)
            {
                // Column 0 is the AI the value is stored under; column 2 holds the regex.
                ai = getCustomPatterns()[i][0];

                //construct pattern
                Regex reg = new Regex(getCustomPatterns()[i][2]);
                MatchCollection matches = reg.Matches(input);


                if (matches.Count > 0)
                {
                    // For a ^-anchored pattern any match is at position 0; for an unanchored one
                    // added by a caller, this keeps only a match whose text also begins the input.
                    if (input.IndexOf(matches[0].Value) == 0)
                    {
                        try
                        {
                            // Trim removes whitespace around the match before it is stored.
                            putValueToGS1Class(ai, matches[0].Value.Trim());
                        }
                        catch (Gs1DuplicateException)
                        {
                            retGS1.setRemnants(inputOld);
                            retGS1.setGS1MatchResult(false);
                            return new GS1();
                        }
                        // Only the leading match is cut off. Leading spaces are then trimmed so
                        // that the next prefix sits at position 0.
                        input = input.Substring(matches[0].Value.Length);
                        input = input.TrimStart(new char[] { ' ' });
                        i = -1;
                        // One stored prefix marks the result matched; parseGS1 may later set it
                        // back to false.
                        retGS1.setGS1MatchResult(true);
                    }
                }
                // Stops as soon as the input is used up.
                if (String.IsNullOrEmpty(input))
                {
                    break;
                }
            }
            // Leftover text, possibly empty, becomes the input for parseGS1; the spaces trimmed
            // before it are gone.
            retGS1.setRemnants(input);
            return retGS1;
        }

        /*
        * Function for parsing a single input (GS1 - UID) according to GS1-128 parsing rule.
        * @param input - input string
        * @return GS1 instance
        */
        private GS1 parseGS1(String input)
        {
            String ai;
            int min;
            int max;
            String type;
            String pattern;

            // inputOld is the text as received, before the prefix cut below, so the duplicate
            // branch returns all of it as remnants.
            String inputOld = input;
            // retGS1 holds what the custom pass found; only its remnants are cleared.
            retGS1.setRemnants(null);
            // Called before this pass stores anything; the closing check reads getParsedAICount.
            retGS1.resetParsedAICount();

            // Only the first character decides: a leading ']' drops three characters and a leading
            // 'C' two, once, before matching. Input shorter than the cut throws
            // ArgumentOutOfRangeException.
            if (input.StartsWith("]"))
                input = input.Substring(3);
            else if (input.StartsWith("C"))
                input = input.Substring(2);

            // Rows are tried in table order; after a match i = -1 restarts at the first row. A
            // full pass with no match at the front ends the loop with text left over.
            for (int i = 0; i < getKnownAIs().Count(); i++)
            {
                ai = getKnownAIs()[i][0];
                // The lengths count characters after the AI; Convert.ToInt32 parses the table's
                // length strings.
                min = Convert.ToInt32(getKnownAIs()[i][2]);
                max = Convert.ToInt32(getKnownAIs()[i][3]);
                type = getKnownAIs()[i][4];
                // Numeric rows start with ^AI\d and alphanumeric ones with ^AI, followed by the
                // length quantifier: row 11 gives ^11\d{6,6}, row 37 gives ^37\d{1,8} plus the
                // optional delimiter, and row 10 gives ^10[^delimiters]{1,20} plus the optional
                // delimiter.
                if (CommonFunctions.FieldType.alphanumeric.ToString().Equals(type))
                {
                    pattern = "^" + ai;
                }
                else
                {
                    pattern = "^" + ai + @"\d";
                }
                // Only variable-length rows get the optional trailing delimiter; a fixed-length
                // field takes exactly its length, so the next character starts the next AI.
                if (!(min == max))
                {
                    if (CommonFunctions.FieldType.alphanumeric.ToString().Equals(type))
                    {
                        // Alphanumeric values accept any non-delimiter character, so an
                        // unterminated one runs on: "10ABC12317251231" stores LOT "ABC12317251231"
                        // and AI 17 is never seen.
                        pattern = pattern + constructDelimiterPattern();
                    }
                    pattern = pattern + "{" + String.Format("{0},{1}", min, max) + "}" + constructDelimiterEndPattern();
                }
                else
                {
                    // Fixed-length rows use {n,n}, e.g. {14,14} for AI 01, which needs exactly
                    // that many digits.
                    pattern = pattern + "{" + String.Format("{0},{1}", min, max) + "}";
                }

                Regex reg = new Regex(pattern);
                // Only matches[0] is used; the pattern is anchored, so it sits at the front.
                MatchCollection matches = reg.Matches(input);


                if (matches.Count > 0)
                {
                    if (matches[0] != null && matches[0].Value != null && !String.IsNullOrEmpty(matches[0].Value))
                    {
                        try
                        {
                            // Trace for "0104012345678901" + "10ABC123" + delimiter + "17251231":
                            // row 01 stores GTIN "4012345678901"; after the restart row 10 takes
                            // "10ABC123" with the delimiter and stores "ABC123"; row 17 takes the
                            // last eight characters and stores "251231"; the input is empty and
                            // the loop ends.
                            putValueToGS1Class(ai, matches[0].Value.Trim());
                        }
                        catch (Gs1DuplicateException)
                        {
                            // A duplicate AI ends parsing with a new empty GS1, discarding every
                            // field found so far; it keeps the input as remnants.
                            retGS1 = new GS1();
                            // Example: for "1P12345 0104012345678901" the custom pass stores GTIN
                            // "12345" and trims the space, then row 01 meets the filled GTIN, so
                            // the result is a new GS1 with remnants "0104012345678901".
                            retGS1.setRemnants(inputOld);
                            retGS1.setGS1MatchResult(false);
                            return retGS1;
                        }
                        // Patterns are anchored, so the match is cut off the front only.
                        input = input.Substring(matches[0].Value.Length);
                        // Restarting lets rows earlier in the table try the new front of the
                        // input.
                        i = -1;
                        retGS1.setGS1MatchResult(true);
                    }
                }
                // Stops once the input is used up.
                if (String.IsNullOrEmpty(input))
                {
                    break;
                }
            }
            // Text left over means the front matched no row: it is kept as remnants and the result
            // marked unmatched, while fields already stored stay set; "0104012345678901XYZ" keeps
            // GTIN "4012345678901" and remnants "XYZ".
            if (!String.IsNullOrEmpty(input))
            {
                retGS1.setRemnants(input);
                retGS1.setGS1MatchResult(false);
            }
            else if (String.IsNullOrEmpty(input) && retGS1.getParsedAICount() == 1 && retGS1.getSscc() == null && retGS1.getGtin() == null && retGS1.getContent() == null)
            {
                retGS1.setRemnants(input);
                retGS1.setGS1MatchResult(false);
            }

            return retGS1;
        }
    }
}
