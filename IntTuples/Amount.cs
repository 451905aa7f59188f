/*
 * Stores a decimal amount and a currency string on top of ContentBase. FormattedValue returns the
 * inherited Prefix() followed by Resources.IdGenerator.aasi() and reads neither the amount nor the
 * currency.
 */
using App.ArticleScoring;

namespace IntTuples
{
    public class Amount : ContentBase
    {
        public decimal Value()
        {
            return amount;
        }
        public void Value(decimal value)
        {
            amount = value;
        }
        public string Currency()
        {
            return currency;
        }
        public void Currency(string value)
        {
            currency = value;
        }
        public string FormattedValue()
        {
            return Prefix() + Resources.IdGenerator.aasi();
        }
        /// <summary>
        /// Currency starts with the result of aasj(), and the amount starts at zero.
        /// </summary>
        private string currency = Resources.IdGenerator.aasj();
        private decimal amount;
    }
}
