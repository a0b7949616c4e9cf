namespace ZENVIVIO.Business.Common.Cryptography
{
	using System;
	using System.Security.Cryptography;

	/// <summary>
	/// Identifiers, random keys and hashes.
	/// </summary>
	public static class Hashing
	{
		public enum HashingTypes
		{
			MD5,
			SHA1,
			SHA256,
			SHA384,
			SHA512
		}

		/// <summary>
		/// A new GUID in the product's form: upper case, with dashes.
		/// </summary>
		public static string NewGuid
		{
			get { return Guid.NewGuid().ToString("D").ToUpper(); }
		}

		/// <summary>
		/// A new random 256-bit key as Base64.
		/// </summary>
		public static string Base64KeyGenerator()
		{
			byte[] key = new byte[32];
			using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
			{
				rng.GetBytes(key);
			}
			return Convert.ToBase64String(key);
		}

		/// <summary>
		/// The Base64 hash of the data.
		/// </summary>
		public static string Hash(byte[] data, HashingTypes hashingType)
		{
			using (HashAlgorithm algorithm = CreateAlgorithm(hashingType))
			{
				return Convert.ToBase64String(algorithm.ComputeHash(data));
			}
		}

		private static HashAlgorithm CreateAlgorithm(HashingTypes hashingType)
		{
			switch (hashingType)
			{
				case HashingTypes.MD5:
					return MD5.Create();
				case HashingTypes.SHA1:
					return SHA1.Create();
				case HashingTypes.SHA256:
					return SHA256.Create();
				case HashingTypes.SHA384:
					return SHA384.Create();
				default:
					return SHA512.Create();
			}
		}
	}
}
