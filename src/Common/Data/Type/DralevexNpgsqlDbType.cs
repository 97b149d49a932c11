namespace Dralevex.Common.Data.Type
{
    /// <summary>
    /// PostgreSQL parameter types, named as the Npgsql provider names them; the service maps them
    /// by name.
    /// </summary>
    public enum DralevexNpgsqlDbType
    {
        Integer,
        Bigint,
        Numeric,
        Varchar,
        Text,
        Date,
        Timestamp,
        Time
    }
}
