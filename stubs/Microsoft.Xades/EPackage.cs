// Replaces Microsoft.Xades: the package of signed data entries (each entry with its XAdES signatures).
using System.Collections.Generic;

namespace Microsoft.Xades
{
    /// <summary>
    /// Data entries to sign, each with the signatures made over it.
    /// </summary>
    public class EPackage
    {
        private readonly List<DataEntry> _data = new List<DataEntry>();

        public List<DataEntry> Data
        {
            get { return _data; }
        }

        public class DataEntry
        {
            private List<SignatureEntry> _signatures = new List<SignatureEntry>();

            public string Id { get; set; }
            public string Name { get; set; }
            public byte[] Data { get; set; }

            public List<SignatureEntry> Signatures
            {
                get { return _signatures; }
                set { _signatures = value ?? new List<SignatureEntry>(); }
            }
        }

        /// <summary>
        /// One signature: Data holds the ds:Signature XML; Valid and Message are set by verification.
        /// </summary>
        public class SignatureEntry : DataEntry
        {
            public bool? Valid { get; set; }
            public string Message { get; set; }
        }
    }
}
