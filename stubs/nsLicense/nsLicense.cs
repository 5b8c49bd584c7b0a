// Stand-in for the maker's licence reader nsLicense (not available). It always refuses: whatever
// file it is given reads as an unlicensed trial with no product, version or company, so AlteTia
// runs in its trial mode. The constructor never throws (PolicyHandler builds one in a static field).
using System;

namespace nsLicense
{
    public class nsLicense
    {
        public nsLicense(string licenseFile)
        {
        }

        public string ProductName { get { return String.Empty; } }

        public string Versionnnumber { get { return String.Empty; } }

        public string CompanyName { get { return String.Empty; } }

        public string CompanyAddress { get { return String.Empty; } }

        public string ContactName { get { return String.Empty; } }

        public string ContactEmail { get { return String.Empty; } }

        public bool IsTrial { get { return true; } }

        public bool IsLimitedDate { get { return false; } }

        public bool IsLimitedNumber { get { return true; } }

        public int LimitNumber { get { return 0; } }

        public DateTime LimitDate { get { return DateTime.MinValue; } }

        public DateTime SupportEndDate { get { return DateTime.MinValue; } }

        public int forests()
        {
            return 0;
        }
    }
}
