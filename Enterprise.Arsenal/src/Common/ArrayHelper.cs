namespace ZENVIVIO.Business.Common.Helpers
{
	using System;
	using System.Collections.Generic;
	using System.Security.Cryptography;
	using System.Text;

	/// <summary>
	/// A byte buffer built from a Base64 salt with strings appended (as UTF-16); Base64String is the
	/// salted hash of the buffer (SHA-1, as Base64).
	/// </summary>
	public class ArrayHelper
	{
		private readonly List<byte> _data = new List<byte>();

		public ArrayHelper()
		{
		}

		public ArrayHelper(string base64Data)
		{
			_data.AddRange(Convert.FromBase64String(base64Data));
		}

		public void Add(string value)
		{
			_data.AddRange(Encoding.Unicode.GetBytes(value ?? string.Empty));
		}

		public void Add(byte[] value)
		{
			_data.AddRange(value);
		}

		public byte[] Data
		{
			get { return _data.ToArray(); }
		}

		public string Base64String
		{
			get
			{
				using (HashAlgorithm algorithm = new SHA1CryptoServiceProvider())
				{
					return Convert.ToBase64String(algorithm.ComputeHash(_data.ToArray()));
				}
			}
		}
	}
}
