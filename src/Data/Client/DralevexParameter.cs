/*
 * Holds a command parameter with up to five type tags: generic DbType, Oracle, MySQL, Npgsql and
 * SqlDbType. Each tag is a nullable field, and ToParameterCommunicator sends only the tags that
 * are set. The public type setters clear every tag first, so the last one set wins. Reading a type
 * whose tag is null throws InvalidOperationException from Nullable.Value. Constructors set
 * Direction to Input and then apply their arguments, and most log a failure with the client logger
 * before rethrowing it.
 */
using System;
using System.Data;
using System.Data.Common;
using Dralevex.Data.Client;
using log4net;

namespace Dralevex.Data.Client
{
    public class DralevexParameter : DbParameter, IDisposable, ICloneable
    {
        private static readonly ILog logger = LogManager.GetLogger(Common.DralevexClientConsts.LoggerName);
        /// <summary>
        /// Null means this type was not chosen. The same convention holds for the four tags below.
        /// </summary>
        internal Nullable<System.Data.DbType> _dbType;
        internal Nullable<Dralevex.Common.Data.Type.DralevexOracleDbType> _oracleDbType { get; set; }
        internal Nullable<Dralevex.Common.Data.Type.DralevexMySqlDbType> _mySqlDbType { get; set; }
        internal Nullable<Dralevex.Common.Data.Type.DralevexNpgsqlDbType> _npgsqlDbType { get; set; }
        internal Nullable<SqlDbType> _sqlDbType { get; set; }
        /// <summary>通用数据类型
        /// </summary>
        public override DbType DbType
        {
            get
            {
                // Throws InvalidOperationException when no generic type is set. For example, new
                // DralevexParameter("p", SqlDbType.Int).DbType throws, because only _sqlDbType
                // holds a value.
                return _dbType.Value;
            }
            set
            {
                // Clearing first keeps a single tag. Setting OracleDbType and then DbType leaves
                // only _dbType set.
                ClearParameterDbType();
                this._dbType = value;
            }
        }           
        /// <summary>用于ORACLE,数据类型
        /// </summary>
        public Dralevex.Common.Data.Type.DralevexOracleDbType OracleDbType
        {
            get
            {
                return _oracleDbType.Value;
            }
            set
            {
                ClearParameterDbType();
                this._oracleDbType = value;
            }
        }
        /// <summary>用于MYSQL,数据类型
        /// </summary>
        public Dralevex.Common.Data.Type.DralevexMySqlDbType MySqlDbType
        {
            get
            {
                return _mySqlDbType.Value;
            }
            set
            {
                ClearParameterDbType();
                this._mySqlDbType = value;
            }
        }
        /// <summary>用于POSTGRE,数据类型
        /// </summary>
        public Dralevex.Common.Data.Type.DralevexNpgsqlDbType NpgsqlDbType
        {
            get
            {
                return _npgsqlDbType.Value;
            }
            set
            {
                ClearParameterDbType();
                this._npgsqlDbType = value;
            }
        }
        /// <summary>用于SQLSERVER,数据类型
        /// </summary>
        public SqlDbType SqlDbType
        {
            get
            {
                return _sqlDbType.Value;
            }
            set
            {
                ClearParameterDbType();
                this._sqlDbType = value;
            }
        }
        /// <summary>用于为参数输入，输出类型
        /// </summary>
        public override ParameterDirection Direction
        {
            get;
            set;
        }
        /// <summary>参数是否接受null值
        /// </summary>
        public override Boolean IsNullable
        {
            get;
            set;
        }
        /// <summary>用于指定参数的名称
        /// </summary>
        public override String ParameterName
        {
            get;
            set;
        }
        /// <summary>为参数指定大小
        /// </summary>
        public override Int32 Size
        {
            get;
            set;
        }
        /// <summary>源列的名称
        /// </summary>
        public override string SourceColumn
        {
            get;
            set;
        }
        /// <summary>源列是否可为空
        /// </summary>
        public override Boolean SourceColumnNullMapping
        {
            get;
            set;
        }
        /// <summary>更新时使用的DataRow的版本，指明哪一版本的数据被映射到参数
        /// </summary>
        public override DataRowVersion SourceVersion
        {
            get;
            set;
        }
        /// <summary>参数值
        /// </summary>
        public override Object Value
        {
            get;
            set;
        }
        /// <summary>不带参的构造方法，将Direction属性的输入输出形式置为Input
        /// 
        /// </summary>
        public DralevexParameter()
            : base()
        {
            try
            {
                // No type tag is set here, so every type getter throws until one of the setters is
                // used.
                Direction = ParameterDirection.Input;                
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，利用提交的ParameterName和Cdbc.Common.Data.Type.DralevexOracleDbType参数初始化ParameterName,OracleDbType属性
        /// 
        /// </summary>
        public DralevexParameter(string parameterName, Dralevex.Common.Data.Type.DralevexOracleDbType oraType)
        {
            try
            {
                // Assigns the field directly instead of using the setter. On a new instance all
                // other tags are already null, so the result is the same.
                this._oracleDbType = oraType;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，通过在应用程序中分配的Data.SqlDbType对象及参数名来初始化ParameterName,SqlDbType
        /// </summary>
        public DralevexParameter(string parameterName, SqlDbType sqlType)
        {
            try
            {
                // This constructor goes through the SqlDbType setter, which clears the other tags
                // before storing this one.
                this.SqlDbType = sqlType;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，利用提交的ParameterName和Cdbc.Common.Data.Type.DralevexMySqlDbType参数初始化ParameterName，MySqlDbType属性
        /// 
        /// </summary>
        public DralevexParameter(string parameterName, Dralevex.Common.Data.Type.DralevexMySqlDbType myDbType)
        {
            try
            {
                this._mySqlDbType = myDbType;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，通过在应用程序中分配的NpgsqlDbType对象及参数名来初始化ParameterName,NpgsqlDbType
        /// </summary>
        public DralevexParameter(string parameterName, Dralevex.Common.Data.Type.DralevexNpgsqlDbType pgType)
        {
            try
            {
                this._npgsqlDbType = pgType;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，通过在应用程序中分配的Data.DbType对象及参数名来初始化ParameterName,DbType，
        /// </summary>
        public DralevexParameter(string parameterName, System.Data.DbType dbType)
        {
            // This constructor has no try/catch, so a failure here propagates without being
            // logged.
            this.DbType = dbType;
            this.setDefaultValue(parameterName);
        }
        /// <summary>带参的构造方法，通过在应用程序中分配的oraDbType对象，设定参数大小及参数名来初始化ParameterName,OracleDbType，Size属性
        /// </summary>
        public DralevexParameter(string parameterName, Dralevex.Common.Data.Type.DralevexOracleDbType oraType, int size)
        {
            try
            {
                this._oracleDbType = oraType;
                // A Size of 0 is treated as unset by ToParameterCommunicator and is not sent.
                this.Size = size;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，通过在应用程序中分配的Data.SqlDbType对象，设定参数大小及参数名来初始化ParameterName,SqlDbType，Size属性
        /// </summary>
        public DralevexParameter(string parameterName, SqlDbType sqlType, int size)
        {
            try
            {
                this.SqlDbType = sqlType;
                this.Size = size;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，通过在应用程序中分配的mydbtype对象，设定参数大小及参数名来初始化ParameterName,MySqlDbType，Size属性
        /// </summary>
        public DralevexParameter(string parameterName, Dralevex.Common.Data.Type.DralevexMySqlDbType myDbType, int size)
        {
            try
            {
                this._mySqlDbType = myDbType;
                this.Size = size;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，通过在应用程序中分配的NpgsqlDbType对象，设定参数大小及参数名来初始化ParameterName,NpgsqlDbType，Size属性
        /// </summary>
        public DralevexParameter(string parameterName, Dralevex.Common.Data.Type.DralevexNpgsqlDbType pgType, int size)
        {
            try
            {
                this._npgsqlDbType = pgType;
                this.Size = size;
                this.setDefaultValue(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        /// <summary>
        /// Resets all five tags to null. Every public type setter calls it before storing its own
        /// value.
        /// </summary>
        private void ClearParameterDbType()
        {
            this._dbType = null;
            this._oracleDbType = null;
            this._sqlDbType = null;
            this._mySqlDbType = null;
            this._npgsqlDbType = null;
        }
        /// <summary>用于为构造方法设置默认值
        /// </summary>
        private void setDefaultValue(string parameterName)
        {
            try
            {
                Direction = ParameterDirection.Input;
                ParameterName = parameterName;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        /// <summary>带参的构造方法，利用提交的parameterName和value参数初始化ParameterName，Value,Direction属性
        /// </summary>
        public DralevexParameter(string parameterName, Object obj)
        {
            try
            {
                Direction = ParameterDirection.Input;
                ParameterName = parameterName;
                Value = obj;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>带参的构造方法，利用提交的parameterName和OracleDbType,direction参数初始化ParameterName，OracleDbType，Direction属性
        /// </summary>
        public DralevexParameter(string parameterName, Dralevex.Common.Data.Type.DralevexOracleDbType type, ParameterDirection direction)
        {
            try
            {
                // This Input value is only temporary; the direction argument overwrites it three
                // lines later.
                Direction = ParameterDirection.Input;
                this._oracleDbType = type;
                ParameterName = parameterName;
                Direction = direction;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
        /// <summary>用于通过该参数复制一个新的参数对象
        /// </summary>
        public object Clone()
        {
            try
            {
                // Copies the name, Value, Direction and whichever type tags are set. Size,
                // SourceColumn, IsNullable, SourceColumnNullMapping and SourceVersion stay at
                // their defaults in the copy. A reference-type Value is shared between the two
                // parameters, not duplicated.
                DralevexParameter param = new DralevexParameter() 
                {
                    ParameterName = this.ParameterName,
                    Value = this.Value,
                    Direction = this.Direction
                };

                if (this._dbType != null)
                {
                    param._dbType = this._dbType;
                }
                if (this._oracleDbType != null)
                {
                    param._oracleDbType = this._oracleDbType;
                }
                if (this._sqlDbType != null)
                {
                    param._sqlDbType = this._sqlDbType;
                }
                if (this._mySqlDbType != null)
                {
                    param._mySqlDbType = this._mySqlDbType;
                }
                if (this._npgsqlDbType != null)
                {
                    param._npgsqlDbType = this._npgsqlDbType;
                }

                return param;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public void Dispose()
        {
        }
        /// <summary>设置OracleDbType属性为Varchar2,MySqlDbType属性为VarChar,SqlDbType属性为SqlDbType.VarChar,并清除NpgsqlDbType
        /// 
        /// </summary>
        public override void ResetDbType()
        {
            // Unlike the setters, this leaves three tags set at the same time. It does not touch
            // _dbType, so an existing generic type survives.
            this._oracleDbType = Common.Data.Type.DralevexOracleDbType.Varchar2;
            this._mySqlDbType = Common.Data.Type.DralevexMySqlDbType.VarChar;
            this._npgsqlDbType = null;
            this._sqlDbType = SqlDbType.VarChar;
        }

        public static DralevexParameter FromCommunicator(Common.Data.Client.ParameterCommunicator paraComm)
        {
            // The parameterless constructor sets Direction to Input, and CopyCommunicatorValue
            // then overwrites it with the communicator's direction.
            var dralevexPara = new DralevexParameter();
            dralevexPara.CopyCommunicatorValue(paraComm);
            return dralevexPara;
        }

        internal void CopyCommunicatorValue(Common.Data.Client.ParameterCommunicator paraComm)
        {
            this.ParameterName = paraComm.ParameterName;
            // The communicator's Direction must be non-null, otherwise Nullable.Value throws
            // InvalidOperationException.
            this.Direction = paraComm.Direction.Value;
            this.Value = paraComm.Value;
            // Only the generic and Oracle tags are read back. The SQL Server, MySQL and Npgsql
            // tags and Size stay as they were, which is null or 0 on a fresh instance.
            this._dbType = paraComm.DbType;
            this._oracleDbType = paraComm.OracleDbType;
        }
        public Common.Data.Client.ParameterCommunicator ToParameterCommunicator()
        {
            var comm = new Common.Data.Client.ParameterCommunicator();
            comm.ParameterName = this.ParameterName;
            comm.Direction = this.Direction;
            // A Size of 0 leaves the communicator's Size at its default. A Size of 50 is sent as
            // 50.
            if (this.Size != 0)
            {
                comm.Size = this.Size;
            }
            // A null or empty SourceColumn is left out of the communicator.
            if (!string.IsNullOrEmpty(this.SourceColumn))
            {
                comm.SourceColumn = this.SourceColumn;
            }
            comm.Value = this.Value;
            // Each tag is copied only when set, so a parameter built with SqlDbType sends just
            // SqlDbType.
            if (this._dbType != null)
            {
                comm.DbType = this._dbType;
            }
            if (this._oracleDbType != null)
            {
                comm.OracleDbType = this._oracleDbType;
            }
            if (this._sqlDbType != null)
            {
                comm.SqlDbType = this._sqlDbType;
            }
            if (this._mySqlDbType != null)
            {
                comm.MySqlDbType = this._mySqlDbType;
            }
            if (this._npgsqlDbType != null)
            {
                comm.NpgsqlDbType = this._npgsqlDbType;
            }
            return comm;
        }
    }
}
