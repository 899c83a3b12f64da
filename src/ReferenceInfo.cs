namespace ATVLIFTTopologyPanel
{
    /// <summary>
    /// One drive reference (catalogue number) with its supply voltage and power. Two ReferenceInfo
    /// with the same Reference are the same reference.
    /// </summary>
    public class ReferenceInfo
    {
        public string Reference { get; set; }

        public string Voltage { get; set; }

        public string Power { get; set; }

        /// <summary>
        /// True when obj is a ReferenceInfo with the same Reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            ReferenceInfo other = obj as ReferenceInfo;
            return other != null && other.Reference == this.Reference;
        }

        /// <summary>
        /// Hash of the Reference.
        /// </summary>
        public override int GetHashCode()
        {
            return this.Reference == null ? 0 : this.Reference.GetHashCode();
        }
    }
}
