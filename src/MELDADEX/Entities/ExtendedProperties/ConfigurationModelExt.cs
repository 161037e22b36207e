using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MELDADEX.Entities.ExtendedProperties
{
    /// <summary>
    /// The extended configuration kept as XML in CONFIGURATIONEXT.
    /// </summary>
    public class ConfigurationModelExt
    {
        public int CentralMode { get; set; }
        public string ServerURL { get; set; }
        public string CodeRandomWeightEAN13 { get; set; }
        public int DoNotAllowNegativeTendering { get; set; }
        public string HubURL { get; set; }
        public int IsForceUpdate { get; set; }

        /// <summary>
        /// The properties as a Configuration document, one element a property.
        /// </summary>
        public string GetXmlData(List<PropData> properties)
        {
            return new XElement("Configuration", properties.Select(p => new XElement(p.PropertyName, p.Value))).ToString();
        }
    }

    public class PropData
    {
        public string PropertyName { get; set; }
        public string DisplayName { get; set; }
        public Type PropertyType { get; set; }
        public object Value { get; set; }
    }
}
