using System.Collections.Generic;

namespace ATVLIFTTopologyPanel
{
    /// <summary>
    /// The reference filter configuration: the default firmware and every firmware entry.
    /// </summary>
    public class FirmwareReferenceInfoCollection
    {
        public string DefaultSelectedFirmWare { get; set; }

        public List<FirmWareReferenceInfo> FirmWareReferenceInfoCollObj { get; set; } = new List<FirmWareReferenceInfo>();
    }
}
