// Stand-in for the vendor framework's Loader.
using System;
using System.Collections.Generic;

namespace Hnc.Frame.Loader
{
    public class Loader
    {
        public static string ConvertString(System.Xml.XmlAttribute attribute) { return attribute == null ? null : attribute.Value; }
        public static bool? ConvertNullableBool(System.Xml.XmlAttribute attribute) { bool value; if (attribute == null || !bool.TryParse(attribute.Value, out value)) return null; return value; }
        public static int ConvertInt(System.Xml.XmlAttribute attribute) { int value; return attribute != null && int.TryParse(attribute.Value, out value) ? value : 0; }
    }
}
