namespace Dralevex.Common
{
    public static class DralevexClientConsts
    {
        /// <summary>
        /// Logger name for the client classes, read once when their static loggers are created.
        /// </summary>
        public static string LoggerName = "cdbcclient";
    }
}
