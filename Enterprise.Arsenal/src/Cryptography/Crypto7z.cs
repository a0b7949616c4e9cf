namespace Enterprise.Arsenal.Cryptography
{
	using System;
	using System.IO;
	using System.IO.Compression;
	using System.Text;

	using ZENVIVIO.Business.Common.Enums;

	/// <summary>
	/// Compresses a large text and encrypts it with a Crypto of the given type, for sending to the
	/// licensing server.
	/// </summary>
	public class Crypto7z
	{
		private readonly Crypto _crypto;

		public Crypto7z(CryptoTypes cryptoType)
		{
			_crypto = new Crypto(cryptoType);
		}

		public string CompressAndEncrypt(string plainText)
		{
			byte[] plainBytes = Encoding.UTF8.GetBytes(plainText ?? string.Empty);
			using (MemoryStream compressed = new MemoryStream())
			{
				using (GZipStream gzip = new GZipStream(compressed, CompressionLevel.Optimal, true))
				{
					gzip.Write(plainBytes, 0, plainBytes.Length);
				}

				return _crypto.Encrypt(Convert.ToBase64String(compressed.ToArray()));
			}
		}
	}
}
