namespace Dralevex.Common.Data.Type
{
    /// <summary>
    /// The database engine that the service runs a connection's requests on.
    /// </summary>
    public enum DatabaseProductType
    {
        oracle,
        sqlserver,
        mysql,
        postgresql
    }
}
