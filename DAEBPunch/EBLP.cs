using System;
using EBReg;

namespace EBLP
{
    /// <summary>
    /// Thrown for a licence key that does not grant the organization its use of the product.
    /// </summary>
    public class ExpiredException : Exception
    {
        public ExpiredException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// What a valid licence key grants.
    /// </summary>
    public class EBApplicationSecurity
    {
    }

    /// <summary>
    /// Checks the licence key the server sends with a login. A key is a registration code of this
    /// product (EBReg) that decodes to the organization, or to its primary organization, and
    /// carries no days left of zero or less.
    /// </summary>
    public class EBEncryption
    {
        public EBApplicationSecurity ValidateKeyEx(string key, int organizationSys, int primaryOrganizationSys)
        {
            string organization;
            int? days;

            try
            {
                organization = EIOBoardRegistration.DecodeActivationCodeEx(key, EIOBoardRegistrationAppType.sytariaebpunch, out days);
            }
            catch (Exception)
            {
                throw Expired("Invalid LicenseKey");
            }

            if (organization != organizationSys.ToString() && organization != primaryOrganizationSys.ToString())
            {
                throw Expired("LicenseKey of another Organization");
            }
            if (days.HasValue && days.Value <= 0)
            {
                throw Expired("");
            }
            return new EBApplicationSecurity();
        }

        private static ExpiredException Expired(string reason)
        {
            return new ExpiredException(String.Format("Your current version is expired{0}.\r\nGo to this link to upgrade your version http://vendor-portal.example",
                reason.Length > 0 ? ", " + reason : ""));
        }
    }
}
