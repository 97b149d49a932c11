namespace Dralevex.Common.Data.Type
{
    /// <summary>
    /// Oracle parameter types, named as the Oracle provider names them.
    /// </summary>
    public enum DralevexOracleDbType
    {
        Int32,
        Int64,
        Decimal,
        Varchar2,
        Clob,
        Date,
        TimeStamp
    }
}
