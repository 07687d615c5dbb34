// Stand-in for the vendor framework's AttributeName.
using System;
using System.Collections.Generic;

namespace Hnc.Frame.UxXml
{
    public class AttributeName
    {
        public const string Command = "Command";
        public const string HasBorder = "HasBorder";
        public const string LanguageStyle = "LanguageStyle";
    }
}
