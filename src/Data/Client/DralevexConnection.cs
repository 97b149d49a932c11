/*
 * Client-side connection to a remote data service. It holds the WCF service client, the user's key
 * and the per-request IV, and the settings that every command serializes with. Each constructor
 * contacts the service at once to check the client assembly version and to measure the clock
 * offset to the server. Before each request, PrepareConnection stamps an estimated server time and
 * derives AesIV from it. ToServiceInfoCommunicator then builds the header with a one-time access
 * token, and ToConnectionCommunicator builds the encrypted connection details.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Reflection;
using System.Net.NetworkInformation;
using System.ServiceModel.Description;
using Dralevex.Common;
using Dralevex.Common.Data.Client;
using Dralevex.Common.Utils;
using Dralevex.DralevexService;
using Dralevex.Common.Data.Type;
using log4net;

namespace Dralevex.Data.Client
{
    [DesignerCategory("Code")]
    [ToolboxItem(true)]
    public class DralevexConnection : DbConnection, ICloneable
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(DralevexClientConsts.LoggerName);

        ServiceConfig serviceConfig = null;
        /// <summary>
        /// Server time minus client time, measured once in Init; GetServerUtcNow adds it to the
        /// local clock.
        /// </summary>
        TimeSpan ClientServerTimeSpan;
        public string ApplicationId { get; set; } = "";
        public string ApplicationPsk { get; set; } = "";

        #region field
        string _serverVersion = string.Empty;
        string _dataSource = string.Empty;
        string _database = string.Empty;
        /// <summary>
        /// Kept so Clone can copy it. Serialization uses the AesKey derived from it.
        /// </summary>
        private string _userPsk;
        /// <summary>
        /// Both flags default to true. They are sent in the header and choose how every payload of
        /// this connection is serialized.
        /// </summary>
        public Boolean Encrypt = true;
        public Boolean Compress = true;
        DateTime ConnectUtcTime;
        #endregion

        #region constructor
        public DralevexConnection() { this.Init(); }

        public DralevexConnection(string connectionString)
        {
            this.Init();
            this.ConnectionString = connectionString;
        }

        /// <summary>
        /// Runs in every constructor, including those used by FromCommunicator and Clone. So
        /// creating any DralevexConnection makes a service call, and it throws when the service
        /// rejects this assembly's version.
        /// </summary>
        void Init()
        {
            dralevexServiceClient = new DralevexServiceClient();
            string callerDllVersion = Common.Utils.DralevexUtils.GetDllCurrentVersion(Assembly.GetExecutingAssembly().Location);
            serviceConfig = dralevexServiceClient.CurrentServiceConfig(callerDllVersion);
            if (!serviceConfig.isSupportedClientVersion)
            {
                throw new Exception(string.Format("Unsupported client dll version.(ServiceVersion:{0} Client dll version:{1})",
                    serviceConfig.ServiceVersion, callerDllVersion));
            }

            // Example: the server reports 12:00:05 while the local clock reads 12:00:00. The
            // offset is then +5 s, and GetServerUtcNow later returns local time plus 5 s.
            ClientServerTimeSpan = serviceConfig.ServerUtcNow - DateTime.UtcNow;
        }
        #endregion

        #region property

        /// <summary>
        /// Write-only. The key is the UTF-8 bytes of the string, so AesKey stays null until this is
        /// set.
        /// </summary>
        public string UserPsk
        {
            set
            {
                this._userPsk = value;
                AesKey = System.Text.Encoding.UTF8.GetBytes(_userPsk);
            }
        }
        public Byte[] AesKey { get; private set; }
        public Byte[] AesIV { get; private set; }
        public string UserId { get; set; }
        public string ClientId { get; set; }


        /// <summary>
        /// Derives from the current AesKey, so a change to UserPsk takes effect on the next
        /// PrepareConnection.
        /// </summary>
        private void SetAesIV(string seed)
        {
            this.AesIV = DralevexUtils.CreateIV(this.AesKey, seed);
        }

        public override string ConnectionString
        {
            get;
            set;
        }

        public DralevexServiceClient dralevexServiceClient { get; set; }

        public String ProviderName { get; set; }

        /// <summary>
        /// Assigned only by BeginDbTransaction; DralevexCommand reads it as its DbTransaction.
        /// </summary>
        internal DralevexTransaction Transaction { get; set; }
        public DatabaseProductType DatabaseProduct { get; set; }

        #region exists
        public override string Database
        {
            get { return _database; }
        }

        public override string DataSource
        {
            get { return _dataSource; }
        }

        public override string ServerVersion
        {
            get { return _serverVersion; }
        }

        ConnectionState _state = ConnectionState.Closed;
        public override ConnectionState State
        {
            get { return _state; }
        }
        #endregion

        #endregion

        #region utility

        /// <summary>
        /// Estimated server time, assuming the offset measured at construction still holds.
        /// </summary>
        public DateTime GetServerUtcNow()
        {
            return DateTime.UtcNow + ClientServerTimeSpan;
        }
        #endregion

        #region Method

        #region not support
        public override void ChangeDatabase(string databaseName)
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// The clone runs Init again, so it gets its own service client and its own measured
        /// offset. AesKey and the session-info object are shared by reference, and AesIV is left
        /// for the clone's PrepareConnection. State is not copied, so the clone starts Closed.
        /// </summary>
        public Object Clone()
        {
            DralevexConnection newCon = new DralevexConnection();
            newCon.ConnectionString = this.ConnectionString;
            newCon.ProviderName = this.ProviderName;
            newCon.UserId = this.UserId;
            newCon._userPsk = this._userPsk;
            newCon.AesKey = this.AesKey;
            newCon.ApplicationId = this.ApplicationId;
            newCon.ApplicationPsk = this.ApplicationPsk;
            newCon.DatabaseProduct = this.DatabaseProduct;
            newCon.Encrypt = this.Encrypt;
            newCon.Compress = this.Compress;
            newCon.ClientId = this.ClientId;
            newCon.isSessionInfoSet = isSessionInfoSet;
            // Session info is passed on only when explicitly set. Otherwise GetSessionInfo on the
            // clone creates a fresh default.
            if (isSessionInfoSet)
            {
                newCon.SetSessionInfo(this.GetSessionInfo());
            }

            return newCon;
        }

        DralevexOracleGlobalization _sessionInfo;
        private bool isSessionInfoSet;
        public void SetSessionInfo(DralevexOracleGlobalization oraGlob)
        {
            _sessionInfo = oraGlob;
            isSessionInfoSet = true;
        }

        /// <summary>
        /// Lazily creates a default object but leaves isSessionInfoSet false, so that default is
        /// not sent. Only SetSessionInfo makes ToConnectionCommunicator include it.
        /// </summary>
        public DralevexOracleGlobalization GetSessionInfo()
        {
            if (_sessionInfo == null)
                _sessionInfo = new DralevexOracleGlobalization();

            return _sessionInfo;
        }

        /// <summary>
        /// Call before each request. It stamps ConnectUtcTime and seeds the IV with its tick count
        /// as a decimal string, so each request gets a fresh IV, and the header reports the same
        /// time.
        /// </summary>
        public void PrepareConnection()
        {
            ConnectUtcTime = this.GetServerUtcNow();
            SetAesIV(ConnectUtcTime.Ticks.ToString());
        }

        [Obsolete("Close is not supported, nothing will be done.")]
        public override void Close()
        {
            // Only the reported State changes; the service client stays open until Dispose.
            _state = ConnectionState.Closed;
        }

        protected override void Dispose(bool disposing)
        {
            // A faulted WCF channel throws on Close, so it is aborted instead.
            if (disposing && dralevexServiceClient != null)
            {
                if (dralevexServiceClient.State == CommunicationState.Faulted)
                    dralevexServiceClient.Abort();
                else
                    dralevexServiceClient.Close();
            }
            base.Dispose(disposing);
        }

        [Obsolete("Open is not supported, nothing will be done.")]
        public override void Open()
        {
            // Sends the encrypted connection details and copies back the server version, database
            // and data source, and only then reports Open. On failure State is unchanged and the
            // service's exception is thrown.
            PrepareConnection();
            byte[] byteCon = DralevexUtils.SerializerBytes(ToConnectionCommunicator(), this.Compress, this.Encrypt, this.AesKey, this.AesIV);
            byte[] byteException = new byte[0];

            byte[] byteSvrInfo = DralevexUtils.SerializerBytes(ToServiceInfoCommunicator());
            bool success = dralevexServiceClient.Connection_Open(byteSvrInfo, ref byteCon, ref byteException);
            if (success)
            {
                ConnectionCommunicator comm = DralevexUtils.DeserializerBytes<ConnectionCommunicator>(byteCon, this.Compress, this.Encrypt, this.AesKey, this.AesIV);

                CopyCommunicatorValue(comm);

                _state = ConnectionState.Open;
            }
            else
                throw DralevexUtils.DeserializerException<Exception>(byteException, this.Compress, this.Encrypt, this.AesKey, this.AesIV);
        }

        [Obsolete("Transaction is not supported in DRALEVEX, nothing will be done.")]  
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // One transaction object per connection: the first call creates it, and later calls
            // return the same instance whatever isolationLevel is passed.
            if (Transaction == null)
            {
                this.Transaction = new DralevexTransaction();
                this.Transaction.dralevexConnection = this;
            }
            return this.Transaction;
        }

        protected override DbCommand CreateDbCommand()
        {
            try
            {
                // The new command is bound to this connection with empty text.
                return new DralevexCommand(string.Empty, this);
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw;
            }
        }

        public DbCommand CreateCommand()
        {
            return this.CreateDbCommand();
        }
        #endregion
        /// <summary>
        /// AccessToken is a one-time password built from AesKey and a fresh estimated server time,
        /// taken slightly after ConnectUtcTime. ApplicationPsk is serialized with the current key
        /// and IV, while callers serialize the header itself without those options.
        /// </summary>
        public ServiceInfoCommunicator ToServiceInfoCommunicator()
        {
            ServiceInfoCommunicator connComm = new ServiceInfoCommunicator()
            {
                UserId = this.UserId,
                DatabaseProduct = this.DatabaseProduct,
                Compress = this.Compress,
                Encrypt = this.Encrypt,
                AccessToken = DralevexUtils.CreateOneTimePassword(this.AesKey, GetServerUtcNow()),
                ConnectUTCTime = this.ConnectUtcTime,
                ApplicationId = this.ApplicationId,
                ApplicationPsk = DralevexUtils.SerializerBytes(this.ApplicationPsk, this.Compress, this.Encrypt, this.AesKey, this.AesIV)
            };

            return connComm;
        }

        /// <summary>
        /// Copies only the three server-reported descriptors; credentials, flags and session info
        /// are untouched.
        /// </summary>
        public void CopyCommunicatorValue(ConnectionCommunicator connComm)
        {
            _serverVersion = connComm.ServerVersion;
            _database = connComm.Database;
            _dataSource = connComm.DataSource;
        }

        /// <summary>
        /// The result runs Init and so contacts the service, but it carries no key, IV or user.
        /// Command-builder callers dispose it and replace it.
        /// </summary>
        public static DralevexConnection FromCommunicator(ConnectionCommunicator connComm)
        {
            DralevexConnection dralevexCon = new DralevexConnection();
            dralevexCon.CopyCommunicatorValue(connComm);
            return dralevexCon;
        }

        /// <summary>
        /// ClientId is sent only when non-empty, and session info only when explicitly set.
        /// </summary>
        public ConnectionCommunicator ToConnectionCommunicator()
        {
            ConnectionCommunicator connComm = new ConnectionCommunicator();
            connComm.ConnectionString = this.ConnectionString;
            connComm.ProviderName = this.ProviderName;
            connComm.isSessionInfoSet = isSessionInfoSet;
            if (isSessionInfoSet)
            {
                connComm.sessionInfo = this.GetSessionInfo().ToGlobalizationCommunicator();
            }
            if (!string.IsNullOrEmpty(ClientId))
            {
                connComm.ClientId = ClientId;
            }

            return connComm;
        }

    }
}
