// Stand-in for the LogicNP CryptoLicensing library, which no package registry serves. It holds
// only the members the program calls, and it always refuses: every code, the trial licence's
// included, is an evaluation licence that has expired, with no days left. Nothing makes it
// answer Valid.
namespace LogicNP.CryptoLicensing
{
    public enum LicenseStatus
    {
        Valid = 0,
        EvaluationExpired = 26496
    }

    public class CryptoLicense
    {
        public CryptoLicense(string licenseCode, string validationKey)
        {
        }

        public LicenseStatus Status
        {
            get { return LicenseStatus.EvaluationExpired; }
        }

        public int RemainingUsageDays
        {
            get { return 0; }
        }

        public bool IsEvaluationLicense()
        {
            return true;
        }
    }
}
