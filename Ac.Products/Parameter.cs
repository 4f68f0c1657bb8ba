namespace Ac.Products
{
    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
