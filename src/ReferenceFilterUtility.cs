using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace ATVLIFTTopologyPanel
{
    /// <summary>
    /// Reads the reference filter configuration and answers the panel's filter questions. "All.."
    /// is the first entry of every list it returns.
    /// </summary>
    public class ReferenceFilterUtility
    {
        private const string DEFAULT_ALL = "All..";

        /// <summary>
        /// The loaded configuration, null until LoadReferenceDependancies has read it.
        /// </summary>
        public FirmwareReferenceInfoCollection FirmWareReferenceInfoMapping { get; private set; }

        /// <summary>
        /// Reads the configuration file.
        /// </summary>
        public void LoadReferenceDependancies(string configurationFilePath)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(FirmwareReferenceInfoCollection));
            using (FileStream stream = File.OpenRead(configurationFilePath))
            {
                this.FirmWareReferenceInfoMapping = (FirmwareReferenceInfoCollection)serializer.Deserialize(stream);
            }
        }

        /// <summary>
        /// Every firmware version of the configuration in file order, each once.
        /// </summary>
        public void PoplulateFirmwareVersions(ref List<string> firmwareVersionList)
        {
            firmwareVersionList = this.GetFirmWareList(entry => true);
        }

        /// <summary>
        /// The references of the entry holding selectedFirmware, and their powers and voltages;
        /// every reference of the configuration for "All.." or an unknown version.
        /// </summary>
        public void PopulateReferenceDependancies(string selectedFirmware, ref List<ReferenceInfo> referenceList, ref List<string> powerList, ref List<string> voltageList)
        {
            bool isKnownFirmware = this.FirmWareReferenceInfoMapping.FirmWareReferenceInfoCollObj.Exists(entry => HoldsFirmware(entry, selectedFirmware));
            referenceList = this.GetReferences(entry => !isKnownFirmware || HoldsFirmware(entry, selectedFirmware), reference => true);
            powerList = new List<string>();
            voltageList = new List<string>();
            foreach (ReferenceInfo reference in referenceList)
            {
                AddOnce(powerList, reference.Power);
                AddOnce(voltageList, reference.Voltage);
            }
        }

        /// <summary>
        /// The references with that power, and with that voltage unless it is "All..".
        /// </summary>
        public List<ReferenceInfo> GetFilteredReferenceForSelectedPower(string selectedPower, string selectedVoltage)
        {
            return this.GetReferences(entry => true, reference => Matches(reference.Power, selectedPower) && Matches(reference.Voltage, selectedVoltage));
        }

        /// <summary>
        /// The references with that voltage, and with that power unless it is "All..".
        /// </summary>
        public List<ReferenceInfo> GetFilteredReferenceForSelectedVoltage(string selectedVoltage, string selectedPower)
        {
            return this.GetFilteredReferenceForSelectedPower(selectedPower, selectedVoltage);
        }

        /// <summary>
        /// The firmware versions whose entry holds the reference.
        /// </summary>
        public List<string> GetFirmWareListForReference(ReferenceInfo referenceInfo)
        {
            return this.GetFirmWareListForReference(new List<ReferenceInfo> { referenceInfo });
        }

        /// <summary>
        /// The firmware versions whose entry holds any of the references.
        /// </summary>
        public List<string> GetFirmWareListForReference(List<ReferenceInfo> referenceInfoList)
        {
            return this.GetFirmWareList(entry => entry.ReferenceInfoCollection.Exists(referenceInfoList.Contains));
        }

        private List<string> GetFirmWareList(Predicate<FirmWareReferenceInfo> entryFilter)
        {
            List<string> firmwareList = new List<string> { DEFAULT_ALL };
            foreach (FirmWareReferenceInfo entry in this.FirmWareReferenceInfoMapping.FirmWareReferenceInfoCollObj.FindAll(entryFilter))
            {
                foreach (string firmware in entry.FirmWareVersion.Split('|'))
                {
                    AddOnce(firmwareList, firmware);
                }
            }

            return firmwareList;
        }

        private List<ReferenceInfo> GetReferences(Predicate<FirmWareReferenceInfo> entryFilter, Predicate<ReferenceInfo> referenceFilter)
        {
            List<ReferenceInfo> referenceList = new List<ReferenceInfo>
            {
                new ReferenceInfo { Reference = DEFAULT_ALL, Voltage = DEFAULT_ALL, Power = DEFAULT_ALL }
            };
            foreach (FirmWareReferenceInfo entry in this.FirmWareReferenceInfoMapping.FirmWareReferenceInfoCollObj.FindAll(entryFilter))
            {
                foreach (ReferenceInfo reference in entry.ReferenceInfoCollection.FindAll(referenceFilter))
                {
                    AddOnce(referenceList, reference);
                }
            }

            return referenceList;
        }

        private static bool HoldsFirmware(FirmWareReferenceInfo entry, string firmware)
        {
            return Array.IndexOf(entry.FirmWareVersion.Split('|'), firmware) >= 0;
        }

        private static bool Matches(string value, string selectedValue)
        {
            return selectedValue == DEFAULT_ALL || value == selectedValue;
        }

        private static void AddOnce<T>(List<T> list, T item)
        {
            if (!list.Contains(item))
            {
                list.Add(item);
            }
        }
    }
}
