/*
 * Picks an IFormatter for a format choice: Xml gives a SoapFormatter and anything else gives the
 * binary one.
 */
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters.Soap;

namespace Nova.Runtime.Serialization
{
    /// <summary>
    /// 序列化格式器工厂
    /// </summary>
    public static class FormatterCreator
    {
        public enum FormatType
        {
            Binary,
            Xml,
        }

        public static IFormatter CreateFormatter(FormatType type)
        {
            // Any value other than Xml, including an undefined enum value, gives BinaryFormatter.
            if (type == FormatType.Xml)
            {
                return new SoapFormatter();
            }
            return new BinaryFormatter();
        }
    }
}
