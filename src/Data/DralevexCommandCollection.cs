/*
 * Batches DralevexCommands so they can be sent to the service in one request. Commands and their
 * fill-table names are kept in two parallel lists, at the same index. ExecuteMultiQuery serializes
 * the wire form of every command into one buffer. It uses the first command's connection for
 * transport, key and IV, and either returns true or throws the service's exception.
 */
using System;
using System.Linq;
using System.Collections;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.Serialization.Json;
using Dralevex.Common.Data.Client;
using Dralevex.Common.Utils;
using Dralevex.DralevexService;
using Dralevex.Common.Data.Type;
using Dralevex.Data.Client;
using System.ServiceModel.Description;
using Dralevex.Common;
using log4net;

namespace Dralevex.Data
{
    public class DralevexCommandCollection
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(DralevexClientConsts.LoggerName);

        private ArrayList arrCmd;
        private ArrayList FillTableNames;

        public DralevexCommandCollection()
        {
            arrCmd = new ArrayList();
            FillTableNames = new ArrayList();
        }

        /// <summary>
        /// The cast happens before anything is added, so a non-DralevexCommand throws without
        /// unbalancing the two lists. Errors are logged and rethrown.
        /// </summary>
        public int Add(Object obj, String fillTableName)
        {
            try
            {
                if (obj == null) throw new ArgumentNullException();

                DralevexCommand cmd = (DralevexCommand)obj;
                int retVal = arrCmd.Add(cmd);

                String fillName = fillTableName;
                // Only an empty name gets a default, numbered by the new count: the first command
                // added becomes Table1, the third Table3. A null name is stored as null.
                if (fillName == string.Empty) fillName = "Table" + arrCmd.Count; 
                FillTableNames.Add(fillName);

                return retVal;
            }
            catch (Exception ex)
            {
                logger.Error(ex);
                throw;
            }
        }

        public int Add(Object obj)
        {
            return Add(obj, string.Empty);
        }

        public DralevexCommand GetCommand(int index)
        {
            // Only the upper bound is checked here; a negative index reaches ArrayList, which
            // throws ArgumentOutOfRangeException.
            if (index >= this.Count) throw new IndexOutOfRangeException();

            return (DralevexCommand)arrCmd[index];
        }

        public string GetFillTableName(int index)
        {
            if (index >= this.Count) throw new IndexOutOfRangeException();

            return (string)this.FillTableNames[index];
        }

        public void Clear()
        {
            this.arrCmd.Clear();
            this.FillTableNames.Clear();
        }

        public int Count
        {
            get { return this.arrCmd.Count; }
        }

        /// <summary>
        /// Throws ArgumentNullException when the collection is empty. Fill-table names are not part
        /// of the request, and the reply buffer is not read after the call.
        /// </summary>
        public bool ExecuteMultiQuery()
        {
            // use connection of first command
            if (this.Count <= 0) throw new ArgumentNullException();
            // The other commands' connections are not used for transport, though each command's
            // wire form still includes its own connection details.
            DralevexConnection connection = (DralevexConnection)((DralevexCommand)this.arrCmd[0]).Connection;
            connection.PrepareConnection();

            DralevexServiceClient dralevexService = connection.dralevexServiceClient;
            ArrayList commLst = new ArrayList();
            for (int i = 0; i < this.Count; i++)
            {
                commLst.Add(this.GetCommand(i).ToCommandCommunicator());
            }
            byte[] cmdBuffer = DralevexUtils.SerializerBytes(commLst, connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);
            byte[] byteException = new byte[0];

            byte[] byteCon = DralevexUtils.SerializerBytes(connection.ToServiceInfoCommunicator());
            bool success = dralevexService.CommandCollection_ExecuteMultiQuery(byteCon, ref cmdBuffer, ref byteException);
            if (!success)
                throw DralevexUtils.DeserializerException<Exception>(byteException, connection.Compress, connection.Encrypt, connection.AesKey, connection.AesIV);

            return true;
        }
    }
}
