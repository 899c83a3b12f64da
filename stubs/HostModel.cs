// Stand-in for the host framework's model data: the kernel with the two parameter bricks that the
// topology panel reads and writes, as the host would load them for a device. The example and the
// tests both start from here.
using ArchitectureLayer.Architecture;
using DD.FM.Architecture;
using ParametersManager.Valorizations.Attributes;
using System.Collections.Generic;

namespace ParametersManager.Architecture
{
    /// <summary>
    /// Builds the host's kernel with the topology and environment models of one lift drive.
    /// </summary>
    public static class HostModel
    {
        public const string TopologyBrickPath = "ATVLIFT#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
        public const string EnvironmentBrickPath = "ATVLIFT#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        public const string Drive = "MDL#Topology|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_";
        public const string OB1 = "MDL#Topology|CFG#RsxOB1_Temp|PRM#RsxOB1_Identification|ATB#RsxOB1_";
        public const string OB2 = "MDL#Topology|CFG#RsxOB2_Temp|PRM#RsxOB2_Identification|ATB#RsxOB2_";
        public const string EB = "MDL#Topology|CFG#RsxEB_Temp|PRM#RsxEB_Identification|ATB#RsxEB_";
        public const string UserLevel = "MDL#Environment|CFG#ProjectInformation|PRM#UserInformation|ATB#UserLevel";
        public const string DeviceName = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";
        private const string SUPPORTED = "|PPT#SupportedValues";

        /// <summary>
        /// Creates the kernel of domain "ATVLIFT" with its data files in dataFolder.
        /// </summary>
        public static Kernel CreateKernel(string dataFolder)
        {
            Kernel kernel = new Kernel("ATVLIFT", dataFolder);
            kernel.ElementsProvider.AddElement(TopologyBrickPath, new ParametersManagerBrick
            {
                { Drive + "Version", new ModelAttribute("V3.3IEXX.AFE") },
                { Drive + "Product Version", new ModelAttribute("V3.3IEXX.AFE") },
                { Drive + "Reference", new ModelAttribute(string.Empty) },
                { Drive + "Reference_VHP", new ModelAttribute(string.Empty) },
                { Drive + "Reference_WaterC", new ModelAttribute(string.Empty) },
                { Drive + "Reference_Size5A", new ModelAttribute(string.Empty) },
                { Drive + "Reference_AFE", new ModelAttribute("ATVLIFT1100N4AFE") },
                { Drive + "DisplayedReference", new ModelAttribute("ATVLIFT1100N4AFE") },
                { Drive + "Voltage", new ModelAttribute("400V") },
                { Drive + "Power", new ModelAttribute("11kW") },
                { OB1 + "Name", new ModelAttribute("CANopen") },
                { OB1 + "Name" + SUPPORTED, Values("empty", "None", "CANopen", "Profibus DP", "Ethernet/IP", "Lift Controller Card", "Logic I/O", "Extended I/O", "Relay Output") },
                { OB1 + "Not Classified Board" + SUPPORTED, Values("empty", "None") },
                { OB1 + "Communication Board" + SUPPORTED, Values("empty", "CANopen", "Profibus DP", "Ethernet/IP", "CANopen") },
                { OB1 + "Applicative Board" + SUPPORTED, Values("empty", "Water Solution", "Lift Controller Card", "Multi Pump") },
                { OB1 + "Basic I/O Board" + SUPPORTED, Values("empty", "Logic I/O") },
                { OB1 + "Extended I/O Board" + SUPPORTED, Values("empty", "Extended I/O", "Relay Output", "Extended I/O") },
                { OB2 + "Name", new ModelAttribute("Logic I/O") },
                { EB + "Name", new ModelAttribute("Resolver") },
                { EB + "Name" + SUPPORTED, Values("empty", "Incremental Encoder", "SinCos Encoder", "Resolver", "Incremental Encoder") },
                { EB + "Not Classified Board" + SUPPORTED, Values("empty", "None") },
            });
            kernel.ElementsProvider.AddElement(EnvironmentBrickPath, new ParametersManagerBrick
            {
                { "MDL#Environment|CFG#ApplicativeStates|PRM#Topology_OK_Button_State|ATB#value", new ModelAttribute(false) },
                { UserLevel, new ModelAttribute("expert") },
                { DeviceName, new ModelAttribute("Lift drive 1") },
            });
            kernel.ElementsProvider.AddElement("ATVLIFT#FunctionModule#FunctionModule.DD.UserFunctions", new FunctionsManagerBrick());
            return kernel;
        }

        private static ModelAttribute Values(params string[] values)
        {
            return new ModelAttribute(new List<string>(values));
        }
    }
}
