using Belvofen.QUANOMEX.Utils;
using Xunit;

namespace IxdeRia.Tests
{
    public class CryptoTests
    {
        // SMTP passwords and SMS keys are kept in the service's variables through this pair
        [Fact]
        public void EncryptedSecretDecryptsToItselfAndIsNotStoredInClear()
        {
            string sEncrypted = Crypto.EncryptingString("s3cret pässword");

            // A round trip alone would pass if encrypting returned its input, so the ciphertext
            // must also differ.
            Assert.NotEqual("s3cret pässword", sEncrypted);
            Assert.Equal("s3cret pässword", Crypto.DecryptingString(sEncrypted));
        }
    }
}
