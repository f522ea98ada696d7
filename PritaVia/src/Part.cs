/*
 * Value type pairing a shipping name with a Roman flag, both set by its constructor.
 */
namespace PritaVia 
{
    public struct Part 
    {
        public string  ShippingName;
        public bool    Roman;

        public Part(string  shippingName, bool    roman)
        {
            ShippingName = shippingName;
            Roman        = roman;
        }
    }
}
