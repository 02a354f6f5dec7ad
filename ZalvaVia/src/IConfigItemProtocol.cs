/*
 * Declares a three-level AwareLevel scale and the contract for a named config item under a parent
 * section, with typed views of its value.
 */
namespace ZalvaVia
{
    public enum AwareLevel
    {
        Low = 0,
        Slight = 1,
        High = 2,
    }
    public interface IConfigItemProtocol
    {
        IConfigSectionProtocol Parent { get; }
        string Name { get; }
        string this[string name] { get; }  

        string Value { get; set; }
        int IntValue { get; set; }
        long LongValue { get; set; }
        double DoubleValue { get; set; }
        bool BoolValue { get; set; }
    }
}
