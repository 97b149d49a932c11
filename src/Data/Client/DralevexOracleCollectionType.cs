/*
 * Two-value enum: no collection, or an associative array.
 */
namespace Dralevex.Data.Client
{
    public enum DralevexOracleCollectionType
    {
        /// <summary>
        /// Zero, so an unassigned value of this type reads as None.
        /// </summary>
        None = 0,
        PLSQLAssociativeArray = 1
    }
}
