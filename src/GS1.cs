/*
 * Stores the values taken from one GS1-style input string, one string field per data element,
 * along with flags that a caller sets to report how the input matched. Each element setter stores
 * its value unchanged and adds one to a shared counter. Only setDueDate alters its value first,
 * turning a trailing "00" into "01". setOriginalInput and resetParsedAICount zero the counter, so
 * a parser should call setOriginalInput before the element setters for getParsedAICount to cover
 * that input alone. A few getters fall back to other elements when their own is null, and
 * getSerialDueDate turns the first non-empty date into a DateTime through
 * CommonFunctions.getGs1DateFormat.
 */
using System;

namespace LorreDor
{
    /// <summary>
    /// Holds no parsing logic itself; all values arrive through the setters, and a fresh instance
    /// reports every element as null, both match flags as false and a count of zero.
    /// </summary>
    public class GS1
    {
        /// <summary>
        /// Written only by setGS1MatchResult and read by isGS1; it stays false until a caller
        /// reports a result.
        /// </summary>
        private bool gs1Match = false;

        /// <summary>
        /// Kept apart from gs1Match and set through its own setter; nothing here ties the two flags
        /// together, so both may be true at once.
        /// </summary>
        private bool gs1FakeMatch = false;

        /// <summary>
        /// Changed only through setModifiedAfterParse; editing elements through the setters does
        /// not set it.
        /// </summary>
        private bool modifiedAfterParse = false;

        /// <summary>
        /// An empty string is stored as given, but getOriginalInput reports it as null.
        /// </summary>
        private String originalInput;

        private String sscc;

        private String gtin;

        private String content;

        private String lot;

        private String prodDate;

        private String dueDate;

        private String packDate;

        private String bestBeforeDate;

        private String expirationDate;

        private String variant;

        private String serial;

        private String additionalId;

        private String customerPartNumber;

        private String secondarySerial;

        private String netWeight;

        /// <summary>
        /// These measurement values, like the weights, are kept as raw strings with no unit or
        /// decimal handling in this class.
        /// </summary>
        private String tLength;

        private String tWidth;

        private String tHeight;

        private String tArea;

        private String tNetVolumeL;

        private String tNetVolumeM3;

        private String grossWeight;

        private String lLength;

        private String lWidth;

        private String lHeight;

        private String lArea;

        private String lVolumeL;

        private String lVolumeM3;

        private String count;

        private String orderNumber;

        private String consignment;

        private String shipmentNo;

        private String pricePerUnit;

        /// <summary>
        /// The values in this group are stored and returned verbatim, each counted like any other
        /// element.
        /// </summary>
        private String internal90;

        private String internalFirm91;

        private String internalFirm92;

        private String internalFirm93;

        private String internalFirm94;

        private String internalFirm95;

        private String internalFirm96;

        private String internalFirm97;

        private String internalFirm98;

        private String internalFirm99;

        /// <summary>
        /// Set without touching parsedAICount, so leftover text never adds to the element count.
        /// </summary>
        private String remnants;

        /// <summary>
        /// Incremented by every element setter, even when the value is null or the same element is
        /// set twice. A second setLot call therefore yields a count of 2 for one lot value. The
        /// match-flag, remnants and original-input setters do not count.
        /// </summary>
        private int parsedAICount = 0;

        /// <summary>
        /// Checks only for null, so an empty serial still wins over a set lot. The result is null
        /// only when both are null.
        /// </summary>
        public String getSerialOrLot()
        {
            return getSerial() != null ? getSerial() : getLot();
        }

        /// <summary>
        /// Tries the due date, then the expiration date, then the best-before date, and converts
        /// the first one that is neither null nor empty. For example, with no due date and an
        /// expiration date "250331", the result is getGs1DateFormat("250331"). If all three are
        /// missing, the result is null without any call.
        /// </summary>
        public DateTime? getSerialDueDate()
        {
            if (!String.IsNullOrEmpty(getDueDate()))
            {
                return CommonFunctions.getGs1DateFormat(getDueDate());
            }
            else if (!String.IsNullOrEmpty(getExpirationDate()))
            {
                return CommonFunctions.getGs1DateFormat(getExpirationDate());
            }
            else if (!String.IsNullOrEmpty(getBestBeforeDate()))
            {
                return CommonFunctions.getGs1DateFormat(getBestBeforeDate());
            }

            return null;
        }

        public void setGS1MatchResult(bool parseSuccessful)
        {
            gs1Match = parseSuccessful;
        }

        public void setGS1FakeMatchResult(bool parseSuccessful)
        {
            gs1FakeMatch = parseSuccessful;
        }

        public void setModifiedAfterParse(bool modified)
        {
            modifiedAfterParse = modified;
        }

        public Boolean isGS1()
        {
            return gs1Match;
        }

        public Boolean isFakeGS1()
        {
            return gs1FakeMatch;
        }

        public Boolean isModifiedAfterParse()
        {
            return modifiedAfterParse;
        }

        public string getRemnants()
        {
            return remnants;
        }

        public void setRemnants(String remnants)
        {
            this.remnants = remnants;
        }

        /// <summary>
        /// Folds empty and null together so callers need only a null check.
        /// </summary>
        public String getOriginalInput()
        {
            if (String.IsNullOrEmpty(originalInput))
            {
                return null;
            }
            return originalInput;
        }

        /// <summary>
        /// Zeroes the counter so the count afterwards reflects only elements stored for this input.
        /// The other element fields keep their earlier values, so reusing an instance leaves old
        /// elements readable.
        /// </summary>
        public void setOriginalInput(String originalInput)
        {
            this.originalInput = originalInput;
            parsedAICount = 0;
        }

        public String getSscc()
        {
            return sscc;
        }

        public void setSscc(String sscc)
        {
            this.sscc = sscc;
            parsedAICount++;
        }

        /// <summary>
        /// The fallback applies only when gtin is null; an empty gtin string is returned as is.
        /// Within the fallback, content is checked before additional id, and additional id before
        /// customer part number. Each is tested only for null, so an empty content string is
        /// returned before a filled additional id.
        /// </summary>
        public String getGtin()
        {
            if (gtin == null)
            {
                //vordefinierte Zuordnung
                if (getContent() != null)
                {
                    return getContent();
                }
                if (getAdditionalId() != null)
                {
                    return getAdditionalId();
                }
                if (getCustomerPartNumber() != null)
                {
                    return getCustomerPartNumber();
                }
            }
            return gtin;
        }

        public void setGtin(String gtin)
        {
            this.gtin = gtin;
            parsedAICount++;
        }

        public String getContent()
        {
            return content;
        }

        public void setContent(String content)
        {
            this.content = content;
            parsedAICount++;
        }

        public String getLot()
        {
            return lot;
        }

        public void setLot(String lot)
        {
            this.lot = lot;
            parsedAICount++;
        }

        public String getProdDate()
        {
            return prodDate;
        }

        public void setProdDate(String prodDate)
        {
            this.prodDate = prodDate;
            parsedAICount++;
        }

        public String getDueDate()
        {
            return dueDate;
        }

        public void setDueDate(String dueDate)
        {
            // For inputs longer than two characters, the last two characters are taken as the day.
            // Otherwise the whole string is compared, so "00" becomes "01" and "0" stays
            // unchanged. A null argument throws at the Length access before anything is stored or
            // counted.
            String endingDay = dueDate.Length > 2 ? dueDate.Substring(dueDate.Length - 2) : dueDate;
            if ("00".Equals(endingDay))
            {
                // Rewrites only the last two characters, so "250300" is stored as "250301".
                // Because getSerialDueDate prefers the due date, this stored form is the one it
                // converts.
                dueDate = dueDate.Substring(0, dueDate.Length - 2) + "01";
            }
            this.dueDate = dueDate;
            parsedAICount++;
        }

        public String getPackDate()
        {
            return packDate;
        }

        public void setPackDate(String packDate)
        {
            this.packDate = packDate;
            parsedAICount++;
        }

        public String getBestBeforeDate()
        {
            return bestBeforeDate;
        }

        public void setBestBeforeDate(String bestBeforeDate)
        {
            this.bestBeforeDate = bestBeforeDate;
            parsedAICount++;
        }

        public String getExpirationDate()
        {
            return expirationDate;
        }

        public void setExpirationDate(String expirationDate)
        {
            this.expirationDate = expirationDate;
            parsedAICount++;
        }

        public String getVariant()
        {
            return variant;
        }

        public void setVariant(String variant)
        {
            this.variant = variant;
            parsedAICount++;
        }

        public String getSerial()
        {
            return serial;
        }

        public void setSerial(String serial)
        {
            this.serial = serial;
            parsedAICount++;
        }

        public String getAdditionalId()
        {
            return additionalId;
        }

        public void setAdditionalId(String additionalId)
        {
            this.additionalId = additionalId;
            parsedAICount++;
        }

        public String getCustomerPartNumber()
        {
            return customerPartNumber;
        }

        public void setCustomerPartNumber(String customerPartNumber)
        {
            this.customerPartNumber = customerPartNumber;
            parsedAICount++;
        }

        public String getSecondarySerial()
        {
            return secondarySerial;
        }

        public void setSecondarySerial(String secondarySerial)
        {
            this.secondarySerial = secondarySerial;
            parsedAICount++;
        }

        public String getNetWeight()
        {
            return netWeight;
        }

        public void setNetWeight(String netWeight)
        {
            this.netWeight = netWeight;
            parsedAICount++;
        }

        public String gettLength()
        {
            return tLength;
        }

        public void settLength(String tLength)
        {
            this.tLength = tLength;
            parsedAICount++;
        }

        public String gettWidth()
        {
            return tWidth;
        }

        public void settWidth(String tWidth)
        {
            this.tWidth = tWidth;
            parsedAICount++;
        }

        public String gettHeight()
        {
            return tHeight;
        }

        public void settHeight(String tHeight)
        {
            this.tHeight = tHeight;
            parsedAICount++;
        }

        public String gettArea()
        {
            return tArea;
        }

        public void settArea(String tArea)
        {
            this.tArea = tArea;
            parsedAICount++;
        }

        public String gettNetVolumeL()
        {
            return tNetVolumeL;
        }

        public void settNetVolumeL(String tNetVolumeL)
        {
            this.tNetVolumeL = tNetVolumeL;
            parsedAICount++;
        }

        public String gettNetVolumeM3()
        {
            return tNetVolumeM3;
        }

        public void settNetVolumeM3(String tNetVolumeM3)
        {
            this.tNetVolumeM3 = tNetVolumeM3;
            parsedAICount++;
        }

        public String getGrossWeight()
        {
            return grossWeight;
        }

        public void setGrossWeight(String grossWeight)
        {
            this.grossWeight = grossWeight;
            parsedAICount++;
        }

        public String getlLength()
        {
            return lLength;
        }

        public void setlLength(String lLength)
        {
            this.lLength = lLength;
            parsedAICount++;
        }

        public String getlWidth()
        {
            return lWidth;
        }

        public void setlWidth(String lWidth)
        {
            this.lWidth = lWidth;
            parsedAICount++;
        }

        public String getlHeight()
        {
            return lHeight;
        }

        public void setlHeight(String lHeight)
        {
            this.lHeight = lHeight;
            parsedAICount++;
        }

        public String getlArea()
        {
            return lArea;
        }

        public void setlArea(String lArea)
        {
            this.lArea = lArea;
            parsedAICount++;
        }

        public String getlVolumeL()
        {
            return lVolumeL;
        }

        public void setlVolumeL(String lVolumeL)
        {
            this.lVolumeL = lVolumeL;
            parsedAICount++;
        }

        public String getlVolumeM3()
        {
            return lVolumeM3;
        }

        public void setlVolumeM3(String lVolumeM3)
        {
            this.lVolumeM3 = lVolumeM3;
            parsedAICount++;
        }

        /// <summary>
        /// Net weight takes precedence: whenever it is non-null, even empty, it is returned and the
        /// stored count is ignored. The count field is returned only when net weight is null.
        /// </summary>
        public String getCount()
        {
            if (getNetWeight() != null)
            {
                return getNetWeight();
            }
            else
            {
                return count;
            }
        }

        /// <summary>
        /// Stores into the field that getCount reads only when no net weight is present, though the
        /// call is counted either way.
        /// </summary>
        public void setCount(String count)
        {
            this.count = count;
            parsedAICount++;
        }

        public String getOrderNumber()
        {
            return orderNumber;
        }

        public void setOrderNumber(String orderNumber)
        {
            this.orderNumber = orderNumber;
            parsedAICount++;
        }

        public String getConsignment()
        {
            return consignment;
        }

        public void setConsignment(String consignment)
        {
            this.consignment = consignment;
            parsedAICount++;
        }

        public String getShipmentNo()
        {
            return shipmentNo;
        }

        public void setShipmentNo(String shipmentNo)
        {
            this.shipmentNo = shipmentNo;
            parsedAICount++;
        }

        public String getPricePerUnit()
        {
            return pricePerUnit;
        }

        public void setPricePerUnit(String pricePerUnit)
        {
            this.pricePerUnit = pricePerUnit;
            parsedAICount++;
        }

        public String getInternal90()
        {
            return internal90;
        }

        public void setInternal90(String internal90)
        {
            this.internal90 = internal90;
            parsedAICount++;
        }

        public String getInternalFirm91()
        {
            return internalFirm91;
        }

        public void setInternalFirm91(String internalFirm91)
        {
            this.internalFirm91 = internalFirm91;
            parsedAICount++;
        }

        public String getInternalFirm92()
        {
            return internalFirm92;
        }

        public void setInternalFirm92(String internalFirm92)
        {
            this.internalFirm92 = internalFirm92;
            parsedAICount++;
        }

        public String getInternalFirm93()
        {
            return internalFirm93;
        }

        public void setInternalFirm93(String internalFirm93)
        {
            this.internalFirm93 = internalFirm93;
            parsedAICount++;
        }

        public String getInternalFirm94()
        {
            return internalFirm94;
        }

        public void setInternalFirm94(String internalFirm94)
        {
            this.internalFirm94 = internalFirm94;
            parsedAICount++;
        }

        public String getInternalFirm95()
        {
            return internalFirm95;
        }

        public void setInternalFirm95(String internalFirm95)
        {
            this.internalFirm95 = internalFirm95;
            parsedAICount++;
        }

        public String getInternalFirm96()
        {
            return internalFirm96;
        }

        public void setInternalFirm96(String internalFirm96)
        {
            this.internalFirm96 = internalFirm96;
            parsedAICount++;
        }

        public String getInternalFirm97()
        {
            return internalFirm97;
        }

        public void setInternalFirm97(String internalFirm97)
        {
            this.internalFirm97 = internalFirm97;
            parsedAICount++;
        }

        public String getInternalFirm98()
        {
            return internalFirm98;
        }

        public void setInternalFirm98(String internalFirm98)
        {
            this.internalFirm98 = internalFirm98;
            parsedAICount++;
        }

        public String getInternalFirm99()
        {
            return internalFirm99;
        }

        public void setInternalFirm99(String internalFirm99)
        {
            this.internalFirm99 = internalFirm99;
            parsedAICount++;
        }

        /// <summary>
        /// Reports how many element setter calls occurred since the last reset, not how many
        /// distinct elements hold values.
        /// </summary>
        public int getParsedAICount()
        {
            return parsedAICount;
        }

        /// <summary>
        /// Clears only the counter; stored elements, flags, remnants and the original input are
        /// left as they are.
        /// </summary>
        public void resetParsedAICount()
        {
            parsedAICount = 0;
        }

    }
}
