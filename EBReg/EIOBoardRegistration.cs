/*
 * Turns a registration code into an activation code and back by XOR-ing each character with the
 * lowercase name of an application type, cycling through that name as the key. Each XOR result is
 * written as decimal digits, and decoding reads the digits back in pairs. One create overload adds
 * a '|' suffix carrying either a day count or " NO". DecodeActivationCodeEx and CheckActivation
 * rely on that suffix to split the decoded text.
 */
using System;

namespace EBReg {
    public static class EIOBoardRegistration
    {
        public static string CreateActivationCode(string strRegistrationCode, EIOBoardRegistrationAppType type, DateTime? date)
        {
            string strActivationCode = "";
            Int32 intTempActCtr;
            Int32 intTempActIdx;
            string strRegType = type.ToString();

            // The day count is the whole days from now until the date, truncated toward zero, so a
            // date 10.5 days ahead adds "|10". A past date gives a negative count.
            if (date.HasValue)
            {
                strRegistrationCode += "|" + ((int)(date.Value - DateTime.Now).TotalDays).ToString();
            }
            else
            {
                strRegistrationCode += "| NO";
            }

            for (intTempActCtr = 1; intTempActCtr <= strRegistrationCode.Length; intTempActCtr++)
            {
                // Counter c picks key character (c-1) % key length. With a 12-letter key, c=12
                // uses index 11 and c=13 wraps to index 0.
                intTempActIdx = intTempActCtr % strRegType.Length;

                if (intTempActIdx == 0)
                {
                    intTempActIdx = strRegType.Length;
                }

                // Each character becomes at least two decimal digits, for example 'A' (65) XOR 's'
                // (115) gives "50".
                strActivationCode = strActivationCode + (Convert.ToInt32(strRegType[intTempActIdx - 1] ^
                   strRegistrationCode[intTempActCtr - 1])).ToString("0#");
            }
            return (strActivationCode);
        }

        public static string CreateActivationCode(string strRegistrationCode, EIOBoardRegistrationAppType type)
        {
            string strActivationCode = "";
            Int32 intTempActCtr;
            Int32 intTempActIdx;
            string strRegType = type.ToString();

            // This loop is the same as the one in the dated overload, but the input gets no '|'
            // suffix.
            for (intTempActCtr = 1; intTempActCtr <= strRegistrationCode.Length; intTempActCtr++)
            {
                intTempActIdx = intTempActCtr % strRegType.Length;

                if (intTempActIdx == 0)
                {
                    intTempActIdx = strRegType.Length;
                }

                strActivationCode = strActivationCode + (Convert.ToInt32(strRegType[intTempActIdx - 1] ^
                   strRegistrationCode[intTempActCtr - 1])).ToString("0#");
            }
            return (strActivationCode);
        }

        public static string DecodeActivationCode(string strActivationCode, EIOBoardRegistrationAppType type)
        {
            string strDecodedCode = "";
            Int32 intTempActCtr;
            Int32 intTempActIdx;
            string strRegType = type.ToString();

            for (intTempActCtr = 1; intTempActCtr <= strActivationCode.Length; intTempActCtr += 2)
            {
                // Rounding (c/2) away from zero turns c=1,3,5 into character positions 1,2,3,
                // which match the encoder's counter.
                intTempActIdx = (int)Math.Round((double)intTempActCtr / 2.0, MidpointRounding.AwayFromZero) % strRegType.Length;

                if (intTempActIdx == 0)
                {
                    intTempActIdx = strRegType.Length;
                }

                strDecodedCode = strDecodedCode + ((char)(strRegType[intTempActIdx - 1] ^
                   Convert.ToInt32(strActivationCode.Substring(intTempActCtr - 1, 2), 10))).ToString();
            }
            return (strDecodedCode);
        }

        public static string DecodeActivationCodeEx(string strActivationCode, EIOBoardRegistrationAppType type, out Int32? days)
        {
            string strDecodedCode = DecodeActivationCode(strActivationCode, type);
            string[] splitDecoded = strDecodedCode.Split('|');

            // This indexing needs a '|' in the decoded text, and " NO" includes the leading space
            // the encoder writes.
            if (splitDecoded[1] == " NO")
            {
                days = null;
            }
            else
            {
                days = Convert.ToInt32(splitDecoded[1]);
            }

            return (splitDecoded[0]);
        }

        public static bool CheckActivation(string strRegistationCode, string strActivationCode, EIOBoardRegistrationAppType type)
        {
            string strDecodedCode;
            bool blRetStat = true;

            strDecodedCode = DecodeActivationCode(strActivationCode, type);

            try
            {
                // Only the text before the first '|' is compared. If there is no '|', IndexOf
                // returns -1, Substring throws, and the catch returns false.
                if (strDecodedCode.Substring(0, strDecodedCode.IndexOf("|")) == strRegistationCode)
                {
                    blRetStat = true;
                }
                else
                {
                    blRetStat = false;
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("[Warning]: {0}", ex.Message));
                blRetStat = false;
            }

            return (blRetStat);
        }
    }

    /// <summary>
    /// The member names are used as the XOR keys, so renaming a member changes every code made for
    /// it.
    /// </summary>
    public enum EIOBoardRegistrationAppType
    {
        sytariakiosk,
        sytariaebpunch,
        edocsavant,
        sytariaoffline
    }
}
