/*
 * Round-trips activation codes through EIOBoardRegistration: creating a code for a registration
 * code and product, decoding it back, and checking it against a registration code. The tests cover
 * codes with no expiry, with an expiry, and built with no separator. Each test works from one code
 * it creates itself, so nothing is shared between tests.
 */
using System;
using EBReg;
using Xunit;

namespace EIOBoardPunch.Tests
{
    public class RegistrationTests
    {
        const EIOBoardRegistrationAppType App = EIOBoardRegistrationAppType.sytariaebpunch;

        [Fact]
        public void CodeWithoutExpiryDecodesAndChecksOnlyForItsRegistrationCode()
        {
            string code = EIOBoardRegistration.CreateActivationCode("MADEUP-1234", App, null);
            int? days;

            // The plain decode returns the raw payload, the registration code then a separator and
            // NO when there is no expiry, while the Ex form strips the expiry part and reports no
            // days.
            Assert.Equal("MADEUP-1234| NO", EIOBoardRegistration.DecodeActivationCode(code, App));
            Assert.Equal("MADEUP-1234", EIOBoardRegistration.DecodeActivationCodeEx(code, App, out days));
            Assert.Null(days);
            Assert.True(EIOBoardRegistration.CheckActivation("MADEUP-1234", code, App));
            Assert.False(EIOBoardRegistration.CheckActivation("MADEUP-9999", code, App));
            // Decoded for another product the code is noise and no longer matches.
            Assert.False(EIOBoardRegistration.CheckActivation("MADEUP-1234", code, EIOBoardRegistrationAppType.sytariakiosk));
        }

        [Fact]
        public void CodeWithExpiryCarriesTheDaysLeft()
        {
            string code = EIOBoardRegistration.CreateActivationCode("MADEUP-1234", App, DateTime.Now.AddDays(10.5));
            int? days;

            Assert.Equal("MADEUP-1234", EIOBoardRegistration.DecodeActivationCodeEx(code, App, out days));
            // An expiry 10.5 days ahead reports 10, because the fraction is dropped.
            Assert.Equal(10, days);
            Assert.True(EIOBoardRegistration.CheckActivation("MADEUP-1234", code, App));
        }

        [Fact]
        public void CodeWithoutSeparatorNeverChecks()
        {
            // The two-argument form encodes the registration code alone, with no "|" part.
            string code = EIOBoardRegistration.CreateActivationCode("MADEUP-1234", App);

            Assert.Equal("MADEUP-1234", EIOBoardRegistration.DecodeActivationCode(code, App));
            // The separator is missing, so the check fails even for the matching registration code
            // and product.
            Assert.False(EIOBoardRegistration.CheckActivation("MADEUP-1234", code, App));
        }
    }
}
