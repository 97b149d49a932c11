using System;

namespace Dralevex.Common.Data.Client
{
    /// <summary>
    /// A connection as it travels: what the client sets, and what the service reports back on open.
    /// </summary>
    [Serializable]
    public class ConnectionCommunicator
    {
        public string ConnectionString { get; set; }
        public string ProviderName { get; set; }
        public bool isSessionInfoSet { get; set; }
        public GlobalizationCommunicator sessionInfo { get; set; }
        public string ClientId { get; set; }
        public string ServerVersion { get; set; }
        public string Database { get; set; }
        public string DataSource { get; set; }
    }
}
