// Replacement for the old libphonenumber-csharp-portable package (namespace libphonenumber), which NuGet does not serve.
// It holds only the members that Phone.SplitPhonenumber calls and hands the parsing on to libphonenumber-csharp.
namespace libphonenumber
{
    public class PhoneNumberUtil
    {
        public static PhoneNumberUtil Instance { get; } = new PhoneNumberUtil();

        public PhoneNumber Parse(string aNumber, string aRegion)
        {
            return new PhoneNumber(PhoneNumbers.PhoneNumberUtil.GetInstance().Parse(aNumber, aRegion).CountryCode);
        }
    }

    public class PhoneNumber
    {
        public PhoneNumber(int aCountryCode)
        {
            CountryCode = aCountryCode;
        }

        public int CountryCode { get; private set; }
    }
}
