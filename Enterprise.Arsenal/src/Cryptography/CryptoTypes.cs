namespace ZENVIVIO.Business.Common.Enums
{
	/// <summary>
	/// The cipher a Crypto instance uses.
	/// </summary>
	public enum CryptoTypes
	{
		Unknown = -1,
		DES = 0,
		RC2 = 1,
		Rijndael = 2,
		TripleDES = 3,

		/// <summary>
		/// The cipher of the licensing data sent to the licensing server.
		/// </summary>
		Licensing = 4
	}
}
