namespace Enterprise.Arsenal.Cryptography
{
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using System.Text;

	using ZENVIVIO.Business.Common.Enums;

	/// <summary>
	/// Symmetric encryption of strings (the secrets SecureRegistry keeps in the registry). The text
	/// is encrypted as UTF-8 and handed back as Base64, so it never holds the delimiters
	/// SecureRegistry.DecryptStringSections splits on.
	/// </summary>
	public class Crypto
	{
		/// <summary>
		/// The key and IV come from PassPhrase, the crypto type's number and Salt. Changing any of
		/// them makes text encrypted earlier unreadable.
		/// </summary>
		private const string PassPhrase = "ZENVIVIO Business SecureRegistry";

		private static readonly byte[] Salt = Encoding.UTF8.GetBytes("Enterprise.Arsenal.Cryptography");

		private readonly CryptoTypes _cryptoType;

		public Crypto(CryptoTypes cryptoType)
		{
			_cryptoType = cryptoType;
		}

		public CryptoTypes CryptoType
		{
			get { return _cryptoType; }
		}

		public string Encrypt(string plainText)
		{
			using (SymmetricAlgorithm algorithm = CreateAlgorithm())
			using (ICryptoTransform encryptor = algorithm.CreateEncryptor())
			{
				// Null plain text is encrypted as empty text.
				byte[] plainBytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
				return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
			}
		}

		public string Decrypt(string cipherText)
		{
			using (SymmetricAlgorithm algorithm = CreateAlgorithm())
			using (ICryptoTransform decryptor = algorithm.CreateDecryptor())
			{
				// Null or non-Base64 input throws here. Text encrypted with another type or key
				// fails in TransformFinalBlock.
				byte[] cipherBytes = Convert.FromBase64String(cipherText);
				return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
			}
		}

		private SymmetricAlgorithm CreateAlgorithm()
		{
			SymmetricAlgorithm algorithm;
			switch (_cryptoType)
			{
				case CryptoTypes.DES:
					algorithm = DES.Create();
					break;
				case CryptoTypes.RC2:
					algorithm = RC2.Create();
					break;
				case CryptoTypes.TripleDES:
					algorithm = TripleDES.Create();
					break;
				case CryptoTypes.Rijndael:
				// Licensing uses the same Rijndael set-up but gets its own key, because the type's
				// number is part of the passphrase.
				case CryptoTypes.Licensing:
					algorithm = Rijndael.Create();
					algorithm.KeySize = 256;
					break;
				default:
					throw new NotSupportedException(string.Format("Crypto type {0} is not supported.", _cryptoType));
			}

			// One derivation stream supplies both values: the key takes the first KeySize/8 bytes
			// and the IV the next BlockSize/8. For Rijndael that is 32 bytes, then 16. A given
			// type always yields the same pair, which is what lets Decrypt read what Encrypt
			// wrote.
			using (Rfc2898DeriveBytes keyBytes = new Rfc2898DeriveBytes(PassPhrase + (int)_cryptoType, Salt, 1000))
			{
				algorithm.Key = keyBytes.GetBytes(algorithm.KeySize / 8);
				algorithm.IV = keyBytes.GetBytes(algorithm.BlockSize / 8);
			}
			// Encrypt and Decrypt both build their algorithm here, so mode and padding always
			// match.
			algorithm.Mode = CipherMode.CBC;
			algorithm.Padding = PaddingMode.PKCS7;
			return algorithm;
		}
	}
}
