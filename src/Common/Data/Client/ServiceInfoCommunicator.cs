using System;
using Dralevex.Common.Data.Type;

namespace Dralevex.Common.Data.Client
{
    /// <summary>
    /// Sent plain with every request: who asks, for which engine, and how the payload is packed.
    /// </summary>
    [Serializable]
    public class ServiceInfoCommunicator
    {
        public string UserId { get; set; }
        public DatabaseProductType DatabaseProduct { get; set; }
        public bool Compress { get; set; }
        public bool Encrypt { get; set; }
        public string AccessToken { get; set; }
        public DateTime ConnectUTCTime { get; set; }
        public string ApplicationId { get; set; }
        public byte[] ApplicationPsk { get; set; }
    }
}
