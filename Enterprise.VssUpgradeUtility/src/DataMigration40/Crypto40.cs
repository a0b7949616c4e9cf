using Enterprise.Arsenal.Cryptography;

namespace Enterprise.VssUpgradeUtility.DataMigration40
{
    /// <summary>
    /// The 4.0 registry encryption: the product's Crypto, with the 4.0 crypto type (both enums
    /// number their types alike).
    /// </summary>
    public class Crypto40 : Crypto
    {
        public Crypto40(CryptoTypes cryptoType)
            : base((ZENVIVIO.Business.Common.Enums.CryptoTypes)(int)cryptoType)
        {
        }
    }
}
