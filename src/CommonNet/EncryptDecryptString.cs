/*
 * Turns strings into letter-only encrypted text and back, using one of three schemes: a Rijndael
 * cipher with a built-in key and IV, or Windows DPAPI at machine scope or at current-user scope.
 * Each encrypt method takes bits 0-15 of the clock tick count as two seed bytes and XORs them into
 * alternate key bytes (and into IV bytes for Rijndael). It then stores both bytes inside the
 * output at fixed offsets, so the matching decrypt method can rebuild the same key. The
 * StringToString wrappers chain these byte methods with ConvertBytesToLetters and
 * ConvertLettersToBytes, which map each byte to two letters from 'b' to 's'. Text only decrypts
 * with the method of the same scheme, because the seed offsets and key use differ between schemes.
 */
using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;

namespace CommonNet
{
    internal class EncryptDecryptString
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated; every member is static.
        /// </summary>
        private EncryptDecryptString() { }

        /// <summary>
        /// Encrypts with the Rijndael scheme and returns two letters per encrypted byte. On failure
        /// it asserts in debug builds and returns an empty string, so callers cannot tell failure
        /// from empty input. input must not be null, because its Length is read further down.
        /// </summary>
        internal static string SystemEncryptStringToString(string input)
        {
            byte[] encryptedValue;

            if (!EncryptDecryptString.SystemEncryptString(out encryptedValue,
                            input))
            {
                Debug.Assert(false,
                              "Encryption failed!");
                return "";
            }

            return ConvertBytesToLetters(encryptedValue);
        }

        /// <summary>
        /// Reverses SystemEncryptStringToString. Valid text has an even length because each byte
        /// became two letters. An odd-length string is rejected with a debug assertion and an empty
        /// result, and an empty string returns empty without any decryption.
        /// </summary>
        internal static string SystemDecryptStringToString(string input)
        {
            string decryptedValue = "";

            int inputLength = input.Length;

            if (inputLength > 0 &&
                ((inputLength & 1) == 0))
            {
                byte[] inputBytes = ConvertLettersToBytes(input);

                if (!SystemDecryptString(out decryptedValue,
                    inputBytes))
                {
                    Debug.Assert(false,
                               "Decryption failed!");
                }
                // When decryption fails, decryptedValue is still the empty string set at the start
                // of SystemDecryptString, so a failure also returns empty.
                return decryptedValue;

            }
            else if (inputLength != 0)
            {
                Debug.Assert(false,
                   "Bad encrypted length. Something bad happened initially.");

            }
            return "";
        }

        /// <summary>
        /// Same flow as SystemEncryptStringToString, but through DPAPI at machine scope, so the
        /// text can be decrypted on the same machine regardless of account.
        /// </summary>
        internal static string LocalMachineEncryptStringToString(
                                                    string input)
        {
            byte[] encryptedValue;

            if (!EncryptDecryptString.LocalMachineEncryptString(out encryptedValue,
                            input))
            {
                Debug.Assert(false,
                              "Encryption failed!");
                return "";
            }

            return ConvertBytesToLetters(encryptedValue);
        }

        /// <summary>
        /// Mirrors SystemDecryptStringToString for the machine-scope scheme: it needs an even,
        /// nonzero length, and any failure gives an empty string.
        /// </summary>
        internal static string LocalMachineDecryptStringToString(
                                            string input)
        {
            string decryptedValue = "";

            int inputLength = input.Length;

            if (inputLength > 0 &&
                ((inputLength & 1) == 0))
            {
                byte[] inputBytes = ConvertLettersToBytes(input);

                if (!LocalMachineDecryptString(out decryptedValue,
                    inputBytes))
                {
                    Debug.Assert(false,
                               "Decryption failed!");
                }
                return decryptedValue;
            }
            else if (inputLength != 0)
            {
                Debug.Assert(false,
                   "Bad encrypted length. Something bad happened initially.");
            }
            return "";
        }

        /// <summary>
        /// Same flow again with DPAPI at current-user scope, so only the same Windows user account
        /// can decrypt the text.
        /// </summary>
        internal static string CurrentUserEncryptStringToString(
                                    string input)
        {
            byte[] encryptedValue;

            if (!EncryptDecryptString.CurrentUserEncryptString(out encryptedValue,
                            input))
            {
                Debug.Assert(false,
                              "Encryption failed!");
                return "";
            }

            return ConvertBytesToLetters(encryptedValue);
        }

        /// <summary>
        /// Mirrors the other decrypt wrappers: it needs an even, nonzero length, and any failure
        /// gives an empty string.
        /// </summary>
        internal static string CurrentUserDecryptStringToString(string input)
        {
            string decryptedValue = "";

            int inputLength = input.Length;

            if (inputLength > 0 &&
                ((inputLength & 1) == 0))
            {
                byte[] inputBytes = ConvertLettersToBytes(input);

                if (!CurrentUserDecryptString(out decryptedValue,
                    inputBytes))
                {
                    Debug.Assert(false,
                               "Decryption failed!");
                }
                return decryptedValue;
            }
            else if (inputLength != 0)
            {
                Debug.Assert(false,
                   "Bad encrypted length. Something bad happened initially.");
            }
            return "";
        }

        /// <summary>
        /// Returns true with an empty array for empty input. Otherwise the result is the Rijndael
        /// ciphertext of the UTF-16 bytes with the two seed bytes spliced in, so it is two bytes
        /// longer than the ciphertext. If a CryptographicException or DecoderFallbackException is
        /// raised, it returns false and result stays null.
        /// </summary>
        internal static bool SystemEncryptString(out byte[] result,
                                         String input)
        {
            result = null;

            // Sanity check
            if (input.Length == 0)
            {
                result = new byte[0];
                return true;
            }

            bool operationSucceeded = false;

            try
            {
                // Retrieves system-dependent information
                Microsoft.VisualBasic.Devices.Clock clock =
                    new Microsoft.VisualBasic.Devices.Clock();
                // The tick count supplies per-call variation. For example, a tick count of
                // 0x0012ABCD gives hiSeed 0xAB and seed 0xCD.
                Int32 seed = clock.TickCount;

                // We want to use just the lower 16 bits.
                int hiSeed = ((seed >> 8) & 0x000000ff);
                seed &= 0x000000ff;
                
                int i;

                // XOR our seed into the key string, and
                // use it to initialize the Key array
                int count = Key.Length;

                byte[] internalKey = new byte [count];
                // Even-index key bytes take seed and odd-index ones take hiSeed. Because i
                // advances twice per pass, Key's length must be even. With seed 0xCD and hiSeed
                // 0xAB, internalKey[0] = Key[0] ^ 0xCD and internalKey[1] = Key[1] ^ 0xAB.
                for (i = 0; i < count; i++)
                {
                    internalKey[i] = (byte)(Key[i] ^ seed);
                    i++;
                    internalKey[i] = (byte)(Key[i] ^ hiSeed);
                }

                // XOR our seed into the IV string, and
                // use it to initialize the internalIV array
                count = IV.Length;

                byte[] internalIV = new byte[count];
                // The IV gets the same alternating mix, so the decrypt side can rebuild it from
                // the same two stored bytes.
                for (i = 0; i < count; i++)
                {
                    internalIV[i] = (byte)(IV[i] ^ seed);
                    i++;
                    internalIV[i] = (byte)(IV[i] ^ hiSeed);
                }

                // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding, so the
                // ciphertext is a nonzero multiple of 16 bytes. A 16-byte key selects a 128-bit
                // key size.
                RijndaelManaged rijndael = new RijndaelManaged();
                ICryptoTransform encryptor = rijndael.CreateEncryptor(internalKey,
                                                         internalIV);
                // Create a crypto memory stream
                MemoryStream cms = new MemoryStream();

                CryptoStream encStream = new CryptoStream(cms, encryptor,
                                                          CryptoStreamMode.Write);

                try
                {
                    // Convert the string to a byte array for encryption
                    byte[] data = UnicodeEncoding.Unicode.GetBytes(
                                                      input);
                    // Encrypt the string
                    encStream.Write(data, 0, data.Length);
                    // FlushFinalBlock writes the padded last block; without it, cms.ToArray would
                    // lack that block and the data could not be decrypted.
                    encStream.FlushFinalBlock();

                    // Retrieve the encrypted data from the crypto stream
                    byte[] tempResult = cms.ToArray();

                    // 7 of them and then hiSeed, then 6 of them
                    // and then seed, then the remainder

                    result = new byte[tempResult.Length + 2];

                    // The splice places the bytes as follows: result[0..6] = tempResult[0..6],
                    // result[7] = hiSeed, result[8..13] = tempResult[7..12], result[14] = seed and
                    // result[15..] = tempResult[13..]. The ciphertext holds at least 16 bytes, so
                    // the fixed indexes fit. The total length is 16k + 2, which
                    // SystemDecryptString detects through bit 1 of the length.
                    for (i = 0; i < 7; i++)
                    {
                        result[i] = tempResult[i];
                    }

                    result[i] = (byte)hiSeed;
                    for (; i < 13; i++)
                    {
                        result[i + 1] = tempResult[i];
                    }

                    result[i + 1] = (byte)seed;
                    count = tempResult.Length;
                    for (; i < count; i++)
                    {
                        result[i + 2] = tempResult[i];
                    }

                    operationSucceeded = true;
                }
                catch (CryptographicException)
                {
                    // Fall through...
                }
                finally
                {
                    cms.Close();
                    encStream.Close();
                }
            }
            catch (CryptographicException)
            {
                // Fall through...
            }
            catch (DecoderFallbackException)
            {
                // Fall through...
            }

            return operationSucceeded;
        }

        /// <summary>
        /// Decrypts output of SystemEncryptString. Empty input returns true with an empty string.
        /// It returns false, leaving result empty, on a CryptographicException (such as bad padding
        /// from altered input) or a DecoderFallbackException.
        /// </summary>
        internal static bool SystemDecryptString(out string result,
                                         Byte[] input)
        {
            result = "";

            // Sanity check
            if (input.Length == 0)
            {
                return true;
            }

            bool operationSucceeded = false;
            try
            {
                RijndaelManaged rijndael = new RijndaelManaged();

                // A seeded blob is 16k + 2 bytes long, so bit 1 of its length is set; a bare
                // ciphertext of 16k bytes has that bit clear. For example, 34 & 2 = 2 marks a
                // 34-byte input as seeded, while 32 & 2 = 0 makes a 32-byte input decrypt with Key
                // and IV unchanged.
                bool bSeedAvailable = ((input.Length & 0x0002) == 0x0002);

                // hiSeed sits at index 7 and seed at index 14, where SystemEncryptString placed
                // them.
                int hiSeed = bSeedAvailable == false ?
                                0 : input[7];

                int seed = bSeedAvailable == false ?
                                0 : input[14];
                
                int i;

                // XOR our seed into the key string, and
                // use it to initialize the Key array
                int count = Key.Length;

                byte[] internalKey = new byte[count];
                if (bSeedAvailable)
                {
                    for (i = 0; i < count; i++)
                    {
                        internalKey[i] = (byte)(Key[i] ^ seed);
                        i++;
                        internalKey[i] = (byte)(Key[i] ^ hiSeed);
                    }
                }

                // XOR our seed into the IV string, and
                // use it to initialize the internalIV array
                count = IV.Length;

                byte[] internalIV = new byte[count];
                if (bSeedAvailable)
                {
                    for (i = 0; i < count; i++)
                    {
                        internalIV[i] = (byte)(IV[i] ^ seed);
                        i++;
                        internalIV[i] = (byte)(IV[i] ^ hiSeed);
                    }
                }

                // The rebuilt key and IV are used only for seeded input; otherwise internalKey and
                // internalIV are left unused.
                ICryptoTransform decryptor =
                                 bSeedAvailable
                                  ? rijndael.CreateDecryptor(
                                      internalKey, internalIV )
                                  : rijndael.CreateDecryptor(
                                      Key, IV);
                byte[] inputParam = input;
                // This undoes the encrypt splice: input[0..6] goes to inputParam[0..6],
                // input[8..13] to inputParam[7..12] and input[15..] to inputParam[13..]. Each i++
                // between the loops skips one seed byte.
                if (bSeedAvailable)
                {
                    // Need to remove the seed bytes
                    inputParam = new byte[input.Length - 2];
                    count = input.Length;
                    for (i = 0; i < 7; i++)
                    {
                        inputParam[i] = input[i];
                    }

                    i++;
                    for (; i < 14; i++)
                    {
                        inputParam[i - 1] = input[i];
                    }

                    i++;
                    for (; i < count; i++)
                    {
                        inputParam[i - 2] = input[i];
                    }

                }

                // Create a crypto memory stream
                MemoryStream cms = new MemoryStream(inputParam);

                CryptoStream decStream = new CryptoStream(cms, decryptor,
                                                          CryptoStreamMode.Read);

                // The buffer is sized to the ciphertext, which is longer than the plaintext by the
                // padding. Its tail therefore stays zero after the read and decodes as '\0'
                // characters.
                byte[] decryptedBytes = new byte[inputParam.Length];

                try
                {
                    decStream.Read(decryptedBytes, 0, decryptedBytes.Length);

                    result = UnicodeEncoding.Unicode.GetString(decryptedBytes);

                    // there is no notion of unicode '\0' characters that
                    // our rest of our software understands, so take them off

                    int resultLength = result.Length;
                    // Cutting at the first '\0' drops that zero tail. A '\0' inside the original
                    // string also ends the result at that point.
                    for (i = 0; i < resultLength; i++)
                    {
                        if (result[i] == '\0')
                        {
                            result = result.Substring(0, i);
                            break;
                        }
                    }

                    operationSucceeded = true;
                }
                catch (DecoderFallbackException)
                {
                    // Fall through
                }
                finally
                {
                    cms.Close();
                    decStream.Close();
                }
            }
            catch (CryptographicException)
            {
                // Fall through
            }

            return operationSucceeded;
        }

        /// <summary>
        /// Protects the UTF-16 bytes with DPAPI at machine scope, using the seed-mixed key as the
        /// optional entropy. Unprotect needs the same entropy, which is why the seed bytes travel
        /// in the output. Empty input returns true with an empty array. A CryptographicException or
        /// DecoderFallbackException returns false with result null.
        /// </summary>
        internal static bool LocalMachineEncryptString(out byte[] result, string input)
        {
            result = null;

            // Sanity check
            if (input.Length == 0)
            {
                result = new byte[0];
                return true;
            }

            try
            {
                // Retrieves system-dependent information
                Microsoft.VisualBasic.Devices.Clock clock =
                    new Microsoft.VisualBasic.Devices.Clock();
                Int32 seed = clock.TickCount;

                // We want to use just the lower 16 bits.
                int hiSeed = ((seed >> 8) & 0x000000ff);
                seed &= 0x000000ff;

                // XOR our seed into the key string, and
                // use it to initialize the Key array
                int count = Key.Length;
                int i;
                byte[] internalKey = new byte[count];
                // No IV is involved here; only the entropy key is derived, with the same even/odd
                // seed mix as the Rijndael scheme.
                for (i = 0; i < count; i++)
                {
                    internalKey[i] = (byte)(Key[i] ^ seed);
                    i++;
                    internalKey[i] = (byte)(Key[i] ^ hiSeed);
                }

                byte[] dataToProtect = UnicodeEncoding.Unicode.GetBytes(input);

                byte[] tempResult = ProtectedData.Protect(dataToProtect,
                                    internalKey, DataProtectionScope.LocalMachine);

                result = new byte[tempResult.Length + 2];
                // The splice sets result[7] = hiSeed and result[92] = seed, with tempResult[0..6],
                // [7..90] and [91..] shifted around them into result[0..6], [8..91] and [93..].
                // The loops assume the protected blob holds at least 91 bytes.
                for (i = 0; i < 7; i++)
                {
                    result[i] = tempResult[i];
                }

                result[i] = (byte)hiSeed;
                for (; i < 91; i++)
                {
                    result[i + 1] = tempResult[i];
                }

                result[i + 1] = (byte)seed;
                count = tempResult.Length;
                for (; i < count; i++)
                {
                    result[i + 2] = tempResult[i];
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads hiSeed from index 7 and seed from index 92, rebuilds the entropy, strips those two
        /// bytes and unprotects at machine scope. input must hold at least 93 bytes for the fixed
        /// indexes. No '\0' trimming is done, because Unprotect returns exactly the bytes that were
        /// protected.
        /// </summary>
        internal static bool LocalMachineDecryptString(out string result, Byte[] input)
        {
            result = "";
            if (input.Length == 0)
            {
                return true;
            }
            
            try
            {
                int hiSeed = input[7];
                int seed = input[92];

                // XOR our seed into the key string, and
                // use it to initialize the Key array
                int count = Key.Length;
                int i;
                byte[] internalKey = new byte[count];
                for (i = 0; i < count; i++)
                {
                    internalKey[i] = (byte)(Key[i] ^ seed);
                    i++;
                    internalKey[i] = (byte)(Key[i] ^ hiSeed);
                }

                // This undoes the splice: input[0..6], input[8..91] and input[93..] become
                // dataToUnprotect[0..6], [7..90] and [91..], skipping the two seed bytes.
                byte[] dataToUnprotect = new byte[input.Length - 2];
                count = input.Length;
                for (i = 0; i < 7; i++)
                {
                    dataToUnprotect[i] = input[i];
                }

                i++;
                for (; i < 92; i++)
                {
                    dataToUnprotect[i - 1] = input[i];
                }

                i++;
                for (; i < count; i++)
                {
                    dataToUnprotect[i - 2] = input[i];
                }

                // Unprotect throws a CryptographicException when the entropy, scope or data do not
                // match what was protected, and this method then returns false.
                byte[] bytesDecrypted = ProtectedData.Unprotect(
                        dataToUnprotect, internalKey, DataProtectionScope.LocalMachine);

                result = UnicodeEncoding.Unicode.GetString(bytesDecrypted);
            }
            catch (CryptographicException)
            {
                return false;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same as LocalMachineEncryptString, but at current-user scope and with seed stored at
        /// index 72 instead of 92. The loops assume the protected blob holds at least 71 bytes.
        /// </summary>
        internal static bool CurrentUserEncryptString(out byte[] result, string input)
        {
            result = null;

            // Sanity check
            if (input.Length == 0)
            {
                result = new byte[0];
                return true;
            }

            try
            {
                // Retrieves system-dependent information
                Microsoft.VisualBasic.Devices.Clock clock =
                    new Microsoft.VisualBasic.Devices.Clock();
                Int32 seed = clock.TickCount;

                // We want to use just the lower 16 bits.
                int hiSeed = ((seed >> 8) & 0x000000ff);
                seed &= 0x000000ff;

                // XOR our seed into the key string, and
                // use it to initialize the Key array
                int count = Key.Length;
                int i;
                byte[] internalKey = new byte[count];
                for (i = 0; i < count; i++)
                {
                    internalKey[i] = (byte)(Key[i] ^ seed);
                    i++;
                    internalKey[i] = (byte)(Key[i] ^ hiSeed);
                }

                byte[] dataToProtect = UnicodeEncoding.Unicode.GetBytes(input);

                byte[] tempResult = ProtectedData.Protect(dataToProtect,
                                    internalKey, DataProtectionScope.CurrentUser);

                result = new byte[tempResult.Length + 2];
                for (i = 0; i < 7; i++)
                {
                    result[i] = tempResult[i];
                }

                result[i] = (byte)hiSeed;
                // Here result[8..71] = tempResult[7..70], then result[72] = seed and result[73..]
                // = tempResult[71..].
                for (; i < 71; i++)
                {
                    result[i + 1] = tempResult[i];
                }
                result[i + 1] = (byte)seed;

                count = tempResult.Length;
                for (; i < count; i++)
                {
                    result[i + 2] = tempResult[i];
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Undoes CurrentUserEncryptString: it reads hiSeed from index 7 and seed from index 72,
        /// removes both bytes and unprotects under the current user. input needs at least 73 bytes.
        /// </summary>
        internal static bool CurrentUserDecryptString(out string result, Byte[] input)
        {
            result = "";
            if (input.Length == 0)
            {
                return true;
            }

            try
            {
                int hiSeed = input[7];
                int seed = input[72];

                // XOR our seed into the key string, and
                // use it to initialize the Key array
                int count = Key.Length;
                int i;
                byte[] internalKey = new byte[count];
                for (i = 0; i < count; i++)
                {
                    internalKey[i] = (byte)(Key[i] ^ seed);
                    i++;
                    internalKey[i] = (byte)(Key[i] ^ hiSeed);
                }

                // input[0..6], input[8..71] and input[73..] become dataToUnprotect[0..6], [7..70]
                // and [71..].
                byte[] dataToUnprotect = new byte[input.Length - 2];
                count = input.Length;
                for (i = 0; i < 7; i++)
                {
                    dataToUnprotect[i] = input[i];
                }

                i++;
                for (; i < 72; i++)
                {
                    dataToUnprotect[i - 1] = input[i];
                }

                i++;
                for (; i < count; i++)
                {
                    dataToUnprotect[i - 2] = input[i];
                }

                byte[] bytesDecrypted = ProtectedData.Unprotect(
                        dataToUnprotect, internalKey, DataProtectionScope.CurrentUser);

                result = UnicodeEncoding.Unicode.GetString(bytesDecrypted);
            }
            catch (CryptographicException)
            {
                return false;
            }
            catch (DecoderFallbackException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This function takes a string of bytes in the range from '\0' to '\xff'
        /// and replaces each value greater than '\x0F' with two chars, the first
        /// in the range of 'c' to 'q' and the second in the range of 'd' to 's',
        /// and each value greater than or equal to 0 and less than or
        /// equal '\x0F' with 'b' followed by a character in the range 'd' to 's'.
        /// Thus, we can guarantee that the strings returned
        /// will contain no illegal SQL characters and look like a long string
        /// of nothing more than the letters 'b' through 's'.
        /// </summary>
        /// <param name="input"> the input to encode</param>
        /// <returns>the encoded input</returns>
        private static string ConvertBytesToLetters(byte[] input)
        {
            int length = input.Length;
            StringBuilder sb = new StringBuilder(length * 2);
            for (int i = 0;
                i < length;
                i++)
            {
                // For example, 0xA7 has high nibble 10 and low nibble 7, giving 'l' and 'k'; 0x05
                // gives 'b' and then 'i'. Each byte always yields exactly two characters, which
                // the decrypt wrappers rely on when they reject odd lengths.
                if (input[i] > 0x0f)
                {
                    sb.Append((char)('b' + (input[i] >> 4)));
                    sb.Append((char)('d' + (input[i] & 0x0f)));
                }
                else
                {
                    // For values up to 0x0F, the other branch would produce the same pair, since
                    // the high nibble is 0 and 'b' + 0 is 'b'.
                    sb.Append('b');
                    sb.Append((char)('d' + input[i]));
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// This function takes the results of the ConvertBytesToLetters
        /// routine and returns the original array of bytes.
        /// </summary>
        /// <param name="input">the input to decode</param>
        /// <returns>the decoded input</returns>
        private static byte[] ConvertLettersToBytes(string input)
        {
            int length = input.Length;
            // The result holds one byte per two characters. An odd trailing character is ignored
            // by the breaks below.
            byte[] result = new byte[length / 2];
            int j = 0;
            for (int i = 0;
                i < length;
                i++)
            {
                int c;

                // A first letter above 'b' carries the high nibble, while 'b' means a zero high
                // nibble, so only the second letter counts. Tracing "lk": ('l' - 'b') << 4 = 160,
                // OR ('k' - 'd') = 7, gives 167, or 0xA7. Letters are not range-checked; each
                // difference is simply cast to byte.
                if (input[i] > 'b')
                {

                    c = input[i++] - 'b';
                    if (i >= length)
                    {
                        break;
                    }
                    c <<= 4;
                    c |= input[i] - 'd';

                    result[j++] = (byte)c;
                }
                else
                {
                    i++;
                    if (i >= length)
                    {
                        break;
                    }
                    result[j++] = (byte)(input[i] - 'd');
                }
            }

            return result;
        }

        /// <summary>
        /// The base key is mixed with the seed bytes. Its 16 bytes give a 128-bit Rijndael key, and
        /// its length must stay even for the pairwise derivation loops. Decryption needs it to
        /// match the value used at encryption.
        /// </summary>
        private static byte[] Key = new byte[16]
                                      {
                                          0x00, 0x00, 0x00, 0x00,
                                          0x00, 0x00, 0x00, 0x00,
                                          0x00, 0x00, 0x00, 0x00,
                                          0x00, 0x00, 0x00, 0x00
                                      };

        /// <summary>
        /// The base IV is used only by the Rijndael scheme. Its 16 bytes match the 128-bit default
        /// block size, and its length must stay even for the same pairwise loops.
        /// </summary>
        private static byte[] IV = new byte[16]
                                     {
                                         0x00, 0x00, 0x00, 0x00,
                                         0x00, 0x00, 0x00, 0x00,
                                         0x00, 0x00, 0x00, 0x00,
                                         0x00, 0x00, 0x00, 0x00
                                     };
    }
}
