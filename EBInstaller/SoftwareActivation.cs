using System;
using EBReg;
using HelperLibrary;

namespace EBInstaller
{
    public static class SoftwareActivation
    {
        /// <summary>
        /// Whether the stored activation is one made for this device and, when it carries days,
        /// still within them.
        /// </summary>
        public static bool IsActivated(InstallationSession session)
        {
            InstallationInfo info = session.GetRegistryInstallationInfo();
            if (info == null || info.DeviceID != session.DeviceID)
                return false;
            try
            {
                if (!EIOBoardRegistration.CheckActivation(session.DeviceID, info.ActivationCode, EIOBoardRegistrationAppType.sytariaebpunch))
                    return false;
                int? days;
                EIOBoardRegistration.DecodeActivationCodeEx(info.ActivationCode, EIOBoardRegistrationAppType.sytariaebpunch, out days);
                return !days.HasValue || (info.ActivationDate.HasValue && info.ActivationDate.Value.AddDays(days.Value) > DateTime.Now);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Passes with a valid activation or while the trial runs. Otherwise, with showUI, the
        /// registration dialog lets the user enter an activation code; without one that holds it
        /// throws.
        /// </summary>
        public static void ValidateRegistration(InstallationSession session, Version version, bool showUI)
        {
            if (IsActivated(session))
                return;
            int? daysLeft = session.GetTrialDaysLeft();
            if (daysLeft > 0)
                return;
            if (showUI)
            {
                FormTrial.ShowForm("EB Punch Registration", session, version, daysLeft);
                if (IsActivated(session))
                    return;
            }
            throw new PException("The trial period of EIOBoard Punch " + version + " is over and it is not registered.");
        }
    }
}
