/*
 * XmlSerializer maps a distribution element's type and subtype attributes and its omni, neutral
 * and clan children onto these classes. Each faction keeps its percent as raw text and parses it
 * only when Percent is read.
 */
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace AoLib.Utils
{
    public class ServerStatusResult_Distribution
    {
        [XmlAttribute("type")]
        public String Type;
        [XmlAttribute("subtype")]
        public String SubType;

        [XmlElement("omni")]
        public ServerStatusResult_DistributionFaction Omni;
        [XmlElement("neutral")]
        public ServerStatusResult_DistributionFaction Neutral;
        [XmlElement("clan")]
        public ServerStatusResult_DistributionFaction Clan;
    }

    public class ServerStatusResult_DistributionFaction
    {
        [XmlAttribute("percent")]
        public String _percent;
        public double Percent
        {
            get
            {
                // Commas become dots, so both "12,5" and "12.5" parse as 12.5 under the invariant
                // culture.
                String tmp = _percent.Replace(",", ".");
                try
                {
                    return Double.Parse(tmp, CultureInfo.InvariantCulture);
                }
                catch
                {
                    // Text that still fails to parse reads as 0.0 instead of throwing.
                    return 0.0;
                }
            }
        }
        public override string ToString()
        {
            return _percent.ToString();
        }
    }
}
