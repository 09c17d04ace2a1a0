/*
 * Converts a bound XML menu node into the value of its File attribute, for one-way WPF bindings.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using System.Windows;
using System.Xml;

namespace Demo
{
    public class UriConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null input yields null; any non-null value must be an XmlNode.
            if (value == null)
                return null;

            XmlNode node = value as XmlNode;
            string result = null;
            // Only MenuItem and SubMenuItem nodes are read. Other nodes, or these nodes without a
            // File attribute, give null.
            if (node.Name == "MenuItem" || node.Name == "SubMenuItem")
            {
                XmlAttribute attribute = node.Attributes["File"];
                if (attribute != null) result = attribute.Value;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting back is not supported, so bindings must be one-way.
            throw new NotSupportedException();
        }
    }
}
