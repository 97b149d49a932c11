using System;

namespace Dralevex.Common.Data.Client
{
    /// <summary>
    /// A command builder call as it travels: the adapter whose select command the service builds
    /// from, which command to build, and the built command back in cmdReturn.
    /// </summary>
    [Serializable]
    public class CommandBuilderCommunicator
    {
        /// <summary>
        /// The command that a GetCommand request asks for.
        /// </summary>
        public enum CommandType
        {
            Insert,
            Update,
            Delete
        }

        public DataAdapterCommunicator DataAdapter { get; set; }
        public string QuotePrefix { get; set; }
        public string QuoteSuffix { get; set; }
        public string SchemaSeparator { get; set; }
        public bool? CaseSensitive { get; set; }
        public CommandType CommandTypeToGet { get; set; }
        public CommandCommunicator cmdReturn { get; set; }
    }
}
