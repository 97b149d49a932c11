/*
 * Holds a session's globalization settings for the trip to the data service inside a connection's
 * sessionInfo. Each string setting starts empty, so an unset one is sent as an empty string rather
 * than null, while the one flag starts null.
 */
using System;

namespace Dralevex.Common.Data.Client
{
    /// <summary>
    /// Session globalization settings sent with a connection. A fresh one holds empty strings and no
    /// flag.
    /// </summary>
    [Serializable]
    public class GlobalizationCommunicator
    {
        public string Calendar { get; set; } = string.Empty;
        public string Comparison { get; set; } = string.Empty;
        public string Currency { get; set; } = string.Empty;
        public string DateFormat { get; set; } = string.Empty;
        public string DateLanguage { get; set; } = string.Empty;
        public string DualCurrency { get; set; } = string.Empty;
        public string ISOCurrency { get; set; } = string.Empty;
        public string Language { get; set; } = string.Empty;
        public string LengthSemantics { get; set; } = string.Empty;
        public bool? NCharConversionException { get; set; }
        public string NumericCharacters { get; set; } = string.Empty;
        public string Sort { get; set; } = string.Empty;
        public string Territory { get; set; } = string.Empty;
        public string TimeStampFormat { get; set; } = string.Empty;
        public string TimeStampTZFormat { get; set; } = string.Empty;
        /// <summary>
        /// The stub service reads only this setting, and only when the connection's
        /// isSessionInfoSet is true and the value is not empty; it then becomes the PostgreSQL
        /// session time zone.
        /// </summary>
        public string TimeZone { get; set; } = string.Empty;
    }
}
