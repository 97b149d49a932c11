/*
 * Holds Oracle globalization settings, inherited from GlobalizationCommunicator, and can clone
 * itself or copy them into a plain communicator for transport. Clone copies every listed property
 * as it is. ToGlobalizationCommunicator skips any string property equal to String.Empty, so the
 * new communicator's default is kept for that property.
 */
using System;
using System.Data.Common;

namespace Dralevex.Data.Client
{

    public class DralevexOracleGlobalization : Common.Data.Client.GlobalizationCommunicator, IDisposable, ICloneable
    {
       /// <summary>复制出一个新的CdbcOracleGlobalization对象
        /// </summary>       
        public object Clone()
        {
            // Copies sixteen properties by assignment into a new instance. Empty and null values
            // are copied unchanged, unlike in ToGlobalizationCommunicator.
            return new DralevexOracleGlobalization()
            {
                Calendar = Calendar,
                Comparison = Comparison,
                Currency = Currency,
                DateFormat = DateFormat,
                DateLanguage = DateLanguage,
                DualCurrency = DualCurrency,
                ISOCurrency = ISOCurrency,
                Language = Language,
                LengthSemantics = LengthSemantics,
                NCharConversionException = NCharConversionException,
                NumericCharacters = NumericCharacters,
                Sort = Sort,
                Territory = Territory,
                TimeStampFormat = TimeStampFormat,
                TimeStampTZFormat = TimeStampTZFormat,
                TimeZone = TimeZone
            };
        }

        public void Dispose()
        {
            
        }
        /// <summary>生成Common.Data.Client.GlobalizationCommunicator对象
        /// </summary>
        /// <returns></returns>
        public Common.Data.Client.GlobalizationCommunicator ToGlobalizationCommunicator()
        {
            // A fresh communicator supplies the fallback value for each property that is skipped
            // below.
            var globalization = new Common.Data.Client.GlobalizationCommunicator();
            
            // Only an exact String.Empty falls back to the default. Null is not equal to
            // String.Empty, so it is copied. For example, Calendar "" keeps the communicator's own
            // Calendar, while a null Calendar overwrites it with null.
            globalization.Calendar = this.Calendar != String.Empty ? this.Calendar : globalization.Calendar;
            globalization.Comparison = this.Comparison != String.Empty ? this.Comparison : globalization.Comparison;
            globalization.Currency = this.Currency != String.Empty ? this.Currency : globalization.Currency;
            globalization.DateFormat = this.DateFormat != String.Empty ? this.DateFormat : globalization.DateFormat;
            globalization.DateLanguage = this.DateLanguage != String.Empty ? this.DateLanguage : globalization.DateLanguage;
            globalization.DualCurrency = this.DualCurrency != String.Empty ? this.DualCurrency : globalization.DualCurrency;
            globalization.ISOCurrency = this.ISOCurrency != String.Empty ? this.ISOCurrency : globalization.ISOCurrency;
            globalization.Language = this.Language != String.Empty ? this.Language : globalization.Language;
            globalization.LengthSemantics = this.LengthSemantics != String.Empty ? this.LengthSemantics : globalization.LengthSemantics;
            // This property is tested against null instead of String.Empty, so only null keeps the
            // communicator's default.
            globalization.NCharConversionException =
                this.NCharConversionException != null ? this.NCharConversionException
                    : globalization.NCharConversionException;
            globalization.NumericCharacters = this.NumericCharacters != String.Empty ? this.NumericCharacters : globalization.NumericCharacters;
            globalization.Sort = this.Sort != String.Empty ? this.Sort : globalization.Sort;
            globalization.Territory = this.Territory != String.Empty ? this.Territory : globalization.Territory;
            globalization.TimeStampFormat = this.TimeStampFormat != String.Empty ? this.TimeStampFormat : globalization.TimeStampFormat;
            globalization.TimeStampTZFormat = this.TimeStampTZFormat != String.Empty ? this.TimeStampTZFormat : globalization.TimeStampTZFormat;
            globalization.TimeZone = this.TimeZone != String.Empty ? this.TimeZone : globalization.TimeZone;
            return globalization;
        }
    }
}
