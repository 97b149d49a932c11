namespace Dralevex.Common.Data.Type
{
    /// <summary>
    /// MySQL parameter types, named as the MySQL provider names them.
    /// </summary>
    public enum DralevexMySqlDbType
    {
        Int32,
        Int64,
        Decimal,
        VarChar,
        Text,
        Date,
        DateTime,
        Time
    }
}
