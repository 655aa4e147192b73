// Stand-in for Unity IAP (UnityEngine.Purchasing): only the types the scripts name; nothing is ever bought.
namespace UnityEngine.Purchasing
{
    public class ProductMetadata
    {
        public string localizedPriceString = "", localizedTitle = "", localizedDescription = "", isoCurrencyCode = "";
        public decimal localizedPrice;
    }
}
