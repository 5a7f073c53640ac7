/*
 * Splits a phone string into country prefix, remaining number and extension, using libphonenumber
 * with Austria as the default region, and joins such parts back into one string. Splitting removes
 * the leading "00", "0" or "+" form of the country code and cuts the extension at "x". Joining
 * trims each part, drops a prefix equal to the number, and falls back to a comma-separated
 * description if it fails.
 */
using System;
using libphonenumber;

namespace Gartetix.GartetixX.Types
{
    public class Phone
    {
        public enum PhoneFormat
        {
            PfDin5008 = 0,
            PfE123 = 1,
            PfMicrosoft = 2,
            PfRfc3966 = 3,
            PfAtDe = 4
        }

        public static void SplitPhonenumber(string aString, out string aPrefix, out string aPhonenumber, out string aExtension)
        {
            // Outputs start empty so every return path, including the early one and the catch,
            // leaves them non-null.
            aPrefix = "";
            aPhonenumber = "";
            aExtension = "";

            if (String.IsNullOrEmpty(aString))
            {
                return;
            }

            try
            {
                // "AT" is the region assumed for numbers written without an international prefix;
                // unparsable input throws and lands in the catch.
                PhoneNumber phoneNumber = PhoneNumberUtil.Instance.Parse(aString, "AT");
                int? countryCode = phoneNumber.CountryCode;
                if (countryCode > 0)
                {
                    aPrefix = "+" + countryCode.ToString();

                    // With prefix "+43" (length 3): "0043664123" gives "664123", "+43664123" gives
                    // "664123", and "0664123" only loses its leading zero, giving "664123".
                    if (aString.Substring(0, 2) == "00")
                        aPhonenumber = aString.Substring(aPrefix.Length + 1);
                    else if (aString.Substring(0, 1) == "0")
                        aPhonenumber = aString.Substring(1);
                    else if (aString.Substring(0, 1) == "+")
                        aPhonenumber = aString.Substring(aPrefix.Length);
                    else
                        aPhonenumber = aString;
                }
                else
                    aPhonenumber = aString;

                // Only the first "x" splits; index must be above zero, so "664x12" yields number
                // "664" and extension "12", while a leading "x" is left in place.
                var endCutIndex = aPhonenumber.IndexOf("x");
                if (endCutIndex > 0)
                {
                    aExtension = aPhonenumber.Substring(endCutIndex + 1);
                    aPhonenumber = aPhonenumber.Substring(0, endCutIndex);

                }
            }
            catch (Exception ex)
            {
                // Outputs keep whatever was assigned before the exception.
                Gartetix.GartetixX.Log.ErrorLogger.StaticLogger.Log(Gartetix.GartetixX.Log.ErrorLogLevel.Error, "Phone", "Error in parsing phonenumber: " + aString, ex);
            }
        }

        public static string BuildPhoneNumber(string aNumber, bool aReturnDescription = false)
        {
            return BuildPhoneNumber("", aNumber, "", aReturnDescription);
        }

        public static string BuildPhoneNumber(string aPrefix, string aPhonenumber, string aExtension, bool aReturnDescription = false)
        {
            string tDescription = "";
            // A non-empty join is returned; otherwise the description, which only the catch path
            // fills, is returned instead.
            string tResult = BuildPhoneNumber(aPrefix, aPhonenumber, aExtension, ref tDescription);

            if (tResult != "")
                return tResult;
            else
                return tDescription;
        }

        public static string BuildPhoneNumber(string aPrefix, string aPhonenumber, string aExtension, ref string aDescription)
        {
            if (String.IsNullOrEmpty(aPrefix))
                aPrefix = "";
            if (String.IsNullOrEmpty(aPhonenumber))
                aPhonenumber = "";
            if (String.IsNullOrEmpty(aExtension))
                aExtension = "";

            string trimmedPrefix = aPrefix.Trim();
            string trimmedPhonenumber = aPhonenumber.Trim();
            string trimmedExtension = aExtension.Trim();

            try
            {
                // Avoids doubling when the same value arrives as both prefix and number.
                if (trimmedPrefix == trimmedPhonenumber)
                    trimmedPrefix = "";

                // Without a number the result is empty even if prefix or extension are set.
                if (trimmedPhonenumber == "")
                    return "";

                if (!String.IsNullOrEmpty(trimmedExtension))
                    return trimmedPrefix + trimmedPhonenumber + "x" + trimmedExtension;
                else
                    return trimmedPrefix + trimmedPhonenumber;
            }
            catch
            {
                // Built from the raw, untrimmed arguments; AppendString trims each piece.
                aDescription = aPrefix;
                aDescription = AppendString(aDescription, aPhonenumber);
                aDescription = AppendString(aDescription, aExtension);
                return "";
            }
        }

        private static string AppendString(string aCurrentString, string aNewString)
        {
            // Empty pieces are skipped and others joined with ", ", so "+43" then "664" gives
            // "+43, 664".
            aCurrentString = aCurrentString.Trim();
            aNewString = aNewString.Trim();

            if (aNewString == "")
                return aCurrentString;

            if (aCurrentString != "")
                aCurrentString += ", ";

            return aCurrentString + aNewString;
        }
    }
}
