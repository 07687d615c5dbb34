// Part of the search engine stand-in (PrivacyManagerProxy): sets an open password on a zip-based Office document as Office
// does (agile encryption): the package encrypted with AES-256 in 4096-byte segments under a random key, the key kept under
// the password (SHA-512, 100000 rounds), an HMAC over the encrypted package, all in an OLE compound file that NPOI writes.
// The served NPOI's own agile encryptor is unfinished (its data stream and HMAC throw), so only its file system is used.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.FileSystem;

namespace EvraRix.AppModule
{
    internal static class OfficeDocumentPassword
    {
        private const int SpinCount = 100000, SegmentSize = 4096;
        private static readonly byte[] VerifierInputBlock = { 0xfe, 0xa7, 0xd2, 0x76, 0x3b, 0x4b, 0x9e, 0x79 };
        private static readonly byte[] VerifierValueBlock = { 0xd7, 0xaa, 0x0f, 0x6d, 0x30, 0x61, 0x34, 0x4e };
        private static readonly byte[] KeyValueBlock = { 0x14, 0x6e, 0x0b, 0xe7, 0xab, 0xac, 0xd0, 0xd6 };
        private static readonly byte[] HmacKeyBlock = { 0x5f, 0xb2, 0xad, 0x01, 0x0c, 0xb9, 0xe1, 0xf6 };
        private static readonly byte[] HmacValueBlock = { 0xa0, 0x67, 0x7f, 0x02, 0xb2, 0x2c, 0x84, 0x33 };
        private const string KeyAttributes = "saltSize=\"16\" blockSize=\"16\" keyBits=\"256\" hashSize=\"64\" cipherAlgorithm=\"AES\" cipherChaining=\"ChainingModeCBC\" hashAlgorithm=\"SHA512\" saltValue=\"{0}\"";

        public static void Set(string file, string password)
        {
            byte[] package = File.ReadAllBytes(file);
            byte[] keySalt = Random(16), passwordSalt = Random(16), key = Random(32), hmacKey = Random(64), verifier = Random(16);

            MemoryStream encrypted = new MemoryStream();
            encrypted.Write(BitConverter.GetBytes((long)package.Length), 0, 8);
            for (int i = 0; i * SegmentSize < package.Length; i++)
            {
                byte[] segment = Encrypt(key, Iv(keySalt, BitConverter.GetBytes(i)), package, i * SegmentSize, Math.Min(SegmentSize, package.Length - i * SegmentSize));
                encrypted.Write(segment, 0, segment.Length);
            }
            byte[] hmacValue;
            using (HMACSHA512 hmac = new HMACSHA512(hmacKey))
                hmacValue = hmac.ComputeHash(encrypted.ToArray());

            byte[] passwordHash = Hash(passwordSalt, Encoding.Unicode.GetBytes(password));
            for (int i = 0; i < SpinCount; i++)
                passwordHash = Hash(BitConverter.GetBytes(i), passwordHash);

            string xml = "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>\r\n"
                + "<encryption xmlns=\"http://schemas.microsoft.com/office/2006/encryption\" xmlns:p=\"http://schemas.microsoft.com/office/2006/keyEncryptor/password\">"
                + "<keyData " + string.Format(KeyAttributes, Base64(keySalt)) + "/>"
                + string.Format("<dataIntegrity encryptedHmacKey=\"{0}\" encryptedHmacValue=\"{1}\"/>",
                    Base64(Encrypt(key, Iv(keySalt, HmacKeyBlock), hmacKey)), Base64(Encrypt(key, Iv(keySalt, HmacValueBlock), hmacValue)))
                + "<keyEncryptors><keyEncryptor uri=\"http://schemas.microsoft.com/office/2006/keyEncryptor/password\"><p:encryptedKey spinCount=\"100000\" "
                + string.Format(KeyAttributes, Base64(passwordSalt))
                + string.Format(" encryptedVerifierHashInput=\"{0}\" encryptedVerifierHashValue=\"{1}\" encryptedKeyValue=\"{2}\"/></keyEncryptor></keyEncryptors></encryption>",
                    Base64(Encrypt(PasswordKey(passwordHash, VerifierInputBlock), passwordSalt, verifier)),
                    Base64(Encrypt(PasswordKey(passwordHash, VerifierValueBlock), passwordSalt, Hash(verifier))),
                    Base64(Encrypt(PasswordKey(passwordHash, KeyValueBlock), passwordSalt, key)));
            MemoryStream info = new MemoryStream();
            info.Write(new byte[] { 4, 0, 4, 0, 0x40, 0, 0, 0 }, 0, 8);
            byte[] descriptor = new UTF8Encoding(false).GetBytes(xml);
            info.Write(descriptor, 0, descriptor.Length);

            POIFSFileSystem fs = new POIFSFileSystem();
            DataSpaceMapUtils.AddDefaultDataSpace(fs.Root);
            fs.CreateDocument(new MemoryStream(info.ToArray()), "EncryptionInfo");
            fs.CreateDocument(new MemoryStream(encrypted.ToArray()), "EncryptedPackage");
            MemoryStream output = new MemoryStream();
            fs.WriteFileSystem(output);
            fs.Close();
            File.WriteAllBytes(file, output.ToArray());
        }

        private static byte[] Random(int length)
        {
            byte[] bytes = new byte[length];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            return bytes;
        }

        private static byte[] Hash(params byte[][] parts)
        {
            using (SHA512 sha = SHA512.Create())
            {
                foreach (byte[] part in parts)
                    sha.TransformBlock(part, 0, part.Length, null, 0);
                sha.TransformFinalBlock(new byte[0], 0, 0);
                return sha.Hash;
            }
        }

        private static byte[] Iv(byte[] salt, byte[] block) { return Truncate(Hash(salt, block), 16); }

        private static byte[] PasswordKey(byte[] passwordHash, byte[] block) { return Truncate(Hash(passwordHash, block), 32); }

        private static byte[] Truncate(byte[] bytes, int length)
        {
            Array.Resize(ref bytes, length);
            return bytes;
        }

        private static string Base64(byte[] bytes) { return Convert.ToBase64String(bytes); }

        private static byte[] Encrypt(byte[] key, byte[] iv, byte[] data) { return Encrypt(key, iv, data, 0, data.Length); }

        // AES-CBC without padding over the data filled up with zeros to whole blocks.
        private static byte[] Encrypt(byte[] key, byte[] iv, byte[] data, int offset, int count)
        {
            byte[] blocks = new byte[(count + 15) / 16 * 16];
            Buffer.BlockCopy(data, offset, blocks, 0, count);
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform encryptor = aes.CreateEncryptor(key, iv))
                    return encryptor.TransformFinalBlock(blocks, 0, blocks.Length);
            }
        }
    }
}
