/*
 * Tests the string encryption helpers across their three scopes: round trips, output limited to
 * letters b to s, and decryption of a seedless Rijndael value. It also checks that empty,
 * shortened, altered or wrong-scope input gives an empty result.
 */
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace CommonNet.Tests
{
    public class EncryptDecryptStringTests
    {
        /// <summary>
        /// The cases add non-ASCII letters and an apostrophe to plain ASCII, and each must survive
        /// the trip to letters and back.
        /// </summary>
        [Theory]
        [InlineData("password")]
        [InlineData("Grüße, Ærøskøbing")]
        [InlineData("O'Brien")]
        public void SystemKeyRoundTripsInLettersBToS(string text)
        {
            string letters = EncryptDecryptString.SystemEncryptStringToString(text);

            // Every character must fall in b through s, and the result cannot be empty.
            Assert.Matches("^[b-s]+$", letters);
            Assert.Equal(text, EncryptDecryptString.SystemDecryptStringToString(letters));
        }

        [Fact]
        public void LocalMachineRoundTrips()
        {
            string letters = EncryptDecryptString.LocalMachineEncryptStringToString("machine secret");

            Assert.Equal("machine secret", EncryptDecryptString.LocalMachineDecryptStringToString(letters));
        }

        [Fact]
        public void CurrentUserRoundTrips()
        {
            string letters = EncryptDecryptString.CurrentUserEncryptStringToString("user secret");

            Assert.Equal("user secret", EncryptDecryptString.CurrentUserDecryptStringToString(letters));
        }

        [Fact]
        public void SystemDecryptReadsValueStoredWithoutSeed()
        {
            byte[] stored;
            // Encrypts with Rijndael directly, bypassing the class, so the stored bytes are bare
            // ciphertext with no seed.
            using (RijndaelManaged rijndael = new RijndaelManaged())
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor(new byte[16], new byte[16]))
            {
                byte[] data = Encoding.Unicode.GetBytes("stored before seeds");
                stored = encryptor.TransformFinalBlock(data, 0, data.Length);
            }
            // Rijndael's default 128-bit block makes the length a multiple of 16, so bit 1 is
            // clear; the assert pins this property that the test depends on.
            Assert.Equal(0, stored.Length & 2);

            string result;
            Assert.True(EncryptDecryptString.SystemDecryptString(out result, stored));
            Assert.Equal("stored before seeds", result);
        }

        [Fact]
        public void EmptyAndOddLengthInputsGiveEmpty()
        {
            // Empty input to each encrypt and decrypt method must give an empty string rather than
            // an error.
            Assert.Equal("", EncryptDecryptString.SystemEncryptStringToString(""));
            Assert.Equal("", EncryptDecryptString.LocalMachineEncryptStringToString(""));
            Assert.Equal("", EncryptDecryptString.CurrentUserEncryptStringToString(""));
            Assert.Equal("", EncryptDecryptString.SystemDecryptStringToString(""));
            Assert.Equal("", EncryptDecryptString.LocalMachineDecryptStringToString(""));
            Assert.Equal("", EncryptDecryptString.CurrentUserDecryptStringToString(""));

            string letters = EncryptDecryptString.SystemEncryptStringToString("odd");
            // Dropping the first letter damages the encoding, and "bdd" has an odd count of three
            // letters; each must decode to empty instead of throwing.
            Assert.Equal("", EncryptDecryptString.SystemDecryptStringToString(letters.Substring(1)));
            Assert.Equal("", EncryptDecryptString.LocalMachineDecryptStringToString("bdd"));
            Assert.Equal("", EncryptDecryptString.CurrentUserDecryptStringToString("bdd"));
        }

        [Fact]
        public void AlteredOrOtherScopeDpapiValuesGiveEmpty()
        {
            string machine = EncryptDecryptString.LocalMachineEncryptStringToString("machine secret");
            string user = EncryptDecryptString.CurrentUserEncryptStringToString("user secret");

            Assert.Equal("", EncryptDecryptString.LocalMachineDecryptStringToString(Alter(machine)));
            Assert.Equal("", EncryptDecryptString.CurrentUserDecryptStringToString(Alter(user)));
            // A value from one scope must not decrypt under the other, checked in both directions.
            Assert.Equal("", EncryptDecryptString.CurrentUserDecryptStringToString(machine));
            Assert.Equal("", EncryptDecryptString.LocalMachineDecryptStringToString(user));
        }

        // Changes the last letter, which lies past the seed bytes.
        private static string Alter(string letters)
        {
            char last = letters[letters.Length - 1];
            // An 's' steps back to 'r' instead of forward to 't', keeping the string inside b to
            // s; a 'c' becomes 'd'.
            return letters.Substring(0, letters.Length - 1) + (last == 's' ? 'r' : (char)(last + 1));
        }
    }
}
