/*
 * AES helpers built on one shared setup. Every encrypt and decrypt overload gets a Rijndael
 * instance from crypto_algorithm (CBC mode, PKCS7 padding, 128-bit block and key) and builds a
 * transform from the caller's key. The byte results come from transform, which pushes the input
 * through a CryptoStream into memory. aes_decrypt_to_string instead reads the decrypted stream
 * back as text. generate_key supplies a fresh 128-bit key to use with these calls.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace common.module
{
	public static class crypto
	{
		public static byte[] aes_encrypt(byte[] data, byte[] key)
		{
			using(var crypto = crypto_algorithm()) {
				using(ICryptoTransform encryptor = crypto.CreateEncryptor(key, key)) {
					return transform(data, encryptor);
				}
			}
		}

		public static byte[] aes_decrypt(byte[] data, byte[] key)
		{
			using(var crypto = crypto_algorithm()) {
				using(ICryptoTransform decryptor = crypto.CreateDecryptor(key, key)) {
					return transform(data, decryptor);
				}
			}
		}

		public static byte[] aes_encrypt(string data, byte[] key)
		{
			using(var crypto = crypto_algorithm()) {
				using(ICryptoTransform encryptor = crypto.CreateEncryptor(key, key)) {
					// The string is encoded as UTF-8 before encryption. StreamReader reads UTF-8
					// by default, so aes_decrypt_to_string gets the same text back.
					return transform(Encoding.UTF8.GetBytes(data), encryptor);
				}
			}
		}

		/// <summary>
		/// 바이트 배열형태의 byte를 복호화 하여 문자로 변환한다.
		/// </summary>
		/// <param name="input_bytes">byte[]</param>
		/// <param name="key">byte[], 128bit key.</param>
		/// <returns>byte[]</returns>
		public static string aes_decrypt_to_string(byte[] input_bytes, byte[] key)
		{
			byte[] encrypt_bytes = input_bytes;
			string result = string.Empty;
			using(var mem_stream = new MemoryStream(encrypt_bytes)) {
				// Decryption reads through the CryptoStream, so the padding is checked and
				// stripped when the reader reaches the end of the data.
				using(var crypto_stream = new CryptoStream(mem_stream, crypto_algorithm().CreateDecryptor(key, key), CryptoStreamMode.Read)) {
					using(var stream_reader = new StreamReader(crypto_stream)) {
						result = stream_reader.ReadToEnd();
					}
				}
			}
			return result;
		}


		private static byte[] transform(byte[] bytes, ICryptoTransform transform)
		{
			using(var mem_stream = new MemoryStream()) {
				// Disposing the CryptoStream at the end of this block flushes the final padded
				// block into mem_stream. ToArray is called after that block for this reason;
				// called earlier, it would miss the last 16 bytes.
				using(var crypto_stream = new CryptoStream(mem_stream, transform, CryptoStreamMode.Write)) {
					foreach(byte b in bytes)
						crypto_stream.WriteByte(b);
				}
				return mem_stream.ToArray();
			}
		}

		private static RijndaelManaged crypto_algorithm() 
		{
			var r = new System.Security.Cryptography.RijndaelManaged();
			// PKCS7 always adds padding, so the output is the next multiple of 16 above the input
			// length. For example, 20 input bytes give 32 output bytes, and 16 input bytes also
			// give 32.
			r.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
			r.Mode = System.Security.Cryptography.CipherMode.CBC;
			// generate_key produces a 16-byte key, which matches this 128-bit setting.
			r.KeySize = 128;
			r.BlockSize = 128;
			return r;
		}

		/// <summary>
		/// 128비트 key를 생성한다. (AES)
		/// </summary>
		/// <returns>byte[]</returns>
		public static byte[] generate_key()
		{
			var aes = new AesCryptoServiceProvider();
			aes.KeySize = 128;
			aes.GenerateKey();
			return aes.Key;
		}
	}
} //namespace
