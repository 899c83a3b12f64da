using System.Collections.Generic;

namespace ATVLIFTTopologyPanel
{
    /// <summary>
    /// An entry of the reference filter configuration: one firmware version, or several joined
    /// with "|", and the references it supports.
    /// </summary>
    public class FirmWareReferenceInfo
    {
        public string FirmWareVersion { get; set; }

        public List<ReferenceInfo> ReferenceInfoCollection { get; set; } = new List<ReferenceInfo>();
    }
}
