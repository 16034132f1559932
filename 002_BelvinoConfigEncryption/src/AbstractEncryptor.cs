/*
 * Decides from two yes/no checks whether a value should be encrypted, decrypted and then
 * disclosed, or left alone, and runs the matching caller-supplied actions. No exceptions are
 * caught here, so any thrown by the delegates pass through to the caller.
 */
using System;

namespace Belvino.Config.Encryption
{
    public enum EncryptionResult
    {
        NONE,
        ENCRYPTED,
        DECRYPTED,
        DISCLOSED,

        ERROR
    }

    public static class AbstractEncryptor
    {
        public static EncryptionResult Encrypt(Func<bool> fIsEncryptionNeeded, Func<bool> fIsEncrypted, Action fEncrypt, Action fDecrypt, Action fDisclose)
        {
            EncryptionResult res = EncryptionResult.NONE;

            // A null check delegate counts as false. Null actions are skipped, but the result code
            // is still set.
            bool encryptionNeeded = fIsEncryptionNeeded?.Invoke() ?? false;
            bool encrypted = fIsEncrypted?.Invoke() ?? false;

            // encryption when needed and not already encrypted
            if (encryptionNeeded && !encrypted)
            {
                fEncrypt?.Invoke();

                res = EncryptionResult.ENCRYPTED;
            }

            // decryption when encryption is not needed and object is encrypted
            else if (!encryptionNeeded && encrypted)
            {
                // Disclose runs after decrypt, so it works on the plain value. For example, not
                // needed plus encrypted gives DISCLOSED.
                fDecrypt?.Invoke();
                fDisclose?.Invoke();

                res = EncryptionResult.DISCLOSED;
            }

            return res;
        }

        public static EncryptionResult Decrypt(Func<bool> fIsEncrypted, Action fDecrypt)
        {
            EncryptionResult res = EncryptionResult.NONE;

            bool encrypted = fIsEncrypted?.Invoke() ?? false;

            if (encrypted)
            {
                fDecrypt?.Invoke();

                res = EncryptionResult.DECRYPTED;
            }

            return res;
        }

    }

}
