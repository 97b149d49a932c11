/*
 * Transaction type that returns the connection held in dralevexConnection through the DbConnection
 * property.
 */
using System.Data.Common;
using System.Data;

namespace Dralevex.Data.Client
{
    public class DralevexTransaction:DbTransaction
    {
        internal DralevexConnection dralevexConnection;

        /// <summary>
        /// Get-only and never assigned by the shown constructor, so it keeps the enum's default
        /// value.
        /// </summary>
        public override IsolationLevel IsolationLevel { get; }
        protected override DbConnection DbConnection {
            // Returns dralevexConnection as assigned; the parameterless constructor leaves it null.
            get { return dralevexConnection; }
        }
        public DralevexTransaction()
        { 
        }

        public override void Commit()
        { 
          
        }
        public override void Rollback()
        {
          
        }
    }
}
