/*
 * Lookups by index go straight to the list. Lookups by name share FindParamByName, which backs
 * IndexOf(string), Contains(string), GetParameter(string), SetParameter(string) and
 * RemoveAt(string). When a name is not found, IndexOf returns -1, GetParameter returns null, and
 * SetParameter and RemoveAt throw ArgumentException. Some methods call others that also log, for
 * example Contains calls IndexOf, so one failure can be logged twice.
 */
using System;
using System.Collections;
using System.Data.Common;
using System.Data;
using log4net;

namespace Dralevex.Data.Client
{
    /// <summary>
    /// Parameter list backed by an ArrayList. Add and Insert accept only DralevexParameter. Every
    /// failure is logged under the client logger and rethrown unchanged.
    /// </summary>
    public class DralevexParameterCollection : DbParameterCollection
    {
        private static readonly ILog logger = LogManager.GetLogger(Common.DralevexClientConsts.LoggerName);
        /// <summary>
        /// Readonly, so the list object itself is never replaced. Clear only empties it.
        /// </summary>
        private readonly ArrayList arrPara;

        public DralevexParameterCollection()
        {
            arrPara = new ArrayList();
        }

        public override int Count
        {
            get { return arrPara.Count; }
        }

        /// <summary>
        /// These three properties report a plain growable ArrayList, so each returns false.
        /// </summary>
        public override bool IsFixedSize
        {
            get { return arrPara.IsFixedSize; }
        }

        public override bool IsReadOnly
        {
            get { return arrPara.IsReadOnly; }
        }

        public override bool IsSynchronized
        {
            get { return arrPara.IsSynchronized; }
        }

        public override object SyncRoot
        {
            get { return arrPara.SyncRoot; }
        }

        /// <summary>
        /// A value that is not a DralevexParameter fails the cast with InvalidCastException. Names
        /// are not checked, so duplicate names are allowed, and a lookup by name finds the first
        /// one. The result is the index of the new element, for example 0 for the first parameter.
        /// </summary>
        public override int Add(object value)
        {
            try
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                var param = (DralevexParameter) value;
                return arrPara.Add(param);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public DralevexParameter Add(string name, object val)
        {
            // Builds the parameter with the (name, value) constructor and returns it, so the
            // caller can keep setting properties on the stored instance.
            var dralevexParam = new DralevexParameter(name, val);
            this.Add(dralevexParam);
            return dralevexParam;
        }

        public DralevexParameter Add(string name, Common.Data.Type.DralevexOracleDbType dbType, ParameterDirection direction)
        {
            var dralevexParam = new DralevexParameter(name, dbType, direction);
            this.Add(dralevexParam);
            return dralevexParam;
        }


        public override void AddRange(Array values)
        {
            try
            {
                if (values == null)
                {
                    throw new ArgumentNullException("values");
                }
               
                // Elements are added one at a time. A null or non-DralevexParameter element throws
                // partway and leaves the earlier ones in the list.
                foreach (DralevexParameter parameter in values)
                {
                    this.Add(parameter);
                }
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public override void Clear()
        {
            arrPara.Clear();
        }

        public override bool Contains(object value)
        {
            try
            {
                // A null value does not return false. IndexOf throws ArgumentNullException, which
                // is logged there and again here.
                return (IndexOf(value) != -1);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
            
        }

        public override bool Contains(string value)
        {
            try
            {
                // Uses the same name-matching rule as FindParamByName, including case-insensitive
                // matching for unquoted names.
                return (IndexOf(value) != -1);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public override void CopyTo(Array array, int index)
        {
            try
            {
                // Copies references to the stored parameters, not clones of them.
                arrPara.CopyTo(array, index);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public override IEnumerator GetEnumerator()
        {
            try
            {
                // Enumerates the live list. An ArrayList enumerator throws if the list is changed
                // during enumeration.
                return arrPara.GetEnumerator();
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public override int IndexOf(object value)
        {
            try
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // ArrayList.IndexOf uses Equals, which DralevexParameter does not override, so a
                // different instance with the same name is not found.
                return arrPara.IndexOf((DbParameter) value);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public override int IndexOf(string parameterName)
        {
            try
            {
                // Returns -1 when no parameter matches the name.
                return FindParamByName(parameterName);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }            
        }

        public override void Insert(int index, object value)
        {
            try
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }
                var param = (DralevexParameter)value;
                // The index must be between 0 and Count, otherwise ArrayList throws
                // ArgumentOutOfRangeException.
                arrPara.Insert(index, param);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public override void Remove(object value)
        {
            try
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Finds the exact instance. When it is absent, the ArgumentException thrown below
                // carries the message "value".
                int index = arrPara.IndexOf((DbParameter) value);
                if (index < 0)
                {
                    throw new ArgumentException("value");
                }
                arrPara.RemoveAt(index);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        public override void RemoveAt(int index)
        {
            try
            {
                arrPara.RemoveAt(index);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }            
        }

        public override void RemoveAt(string parameterName)
        {
            try
            {
                // Removes only the first parameter that matches the name.
                int index = IndexOf(parameterName);
                if (index < 0)
                {
                    throw new ArgumentException("parameterName");
                }
                arrPara.RemoveAt(index);
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        protected override DbParameter GetParameter(int index)
        {
            // Has no try/catch, so an out-of-range index propagates without being logged.
            return (DbParameter) arrPara[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            try
            {
                int index = FindParamByName(parameterName);
                if (index != -1)
                {
                    // Goes through the indexer, which calls GetParameter(int).
                    return this[index];
                }
                // An unknown name yields null here, not an exception.
                return null;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            try
            {
                // Replaces the element without a type check, so any DbParameter can be stored
                // through this path.
                arrPara[index] = value;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            try
            {
                int index = FindParamByName(parameterName);
                // FindParamByName returns either -1 or a valid index, so this effectively throws
                // only when the name is not found.
                if (index < 0 || index >= arrPara.Count)
                {
                    throw new ArgumentException("parameterName");
                }

                arrPara[index] = value;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
         
        /// <summary>
        /// Scans in order and returns the first match, or -1 if none. Stored names that begin with
        /// a double quote match only an identical string. All other stored names match ignoring
        /// case. For example, a stored Id matches "ID", while a stored name wrapped in double
        /// quotes matches only itself.
        /// </summary>
        private int FindParamByName(string name)
        {
            try
            {
                int count = this.arrPara.Count;
                for (int i = 0; i < count; ++i)
                {
                    // Reads each stored ParameterName, so a parameter with a null name throws
                    // NullReferenceException here.
                    if (((DbParameter)arrPara[i]).ParameterName.Length >= 1 && ((DbParameter)arrPara[i]).ParameterName[0] == '"')
                    {
                        if (((DbParameter)arrPara[i]).ParameterName == name)
                        { return i; }
                        else
                        { continue; }
                    }
                    if (String.Compare(((DbParameter)arrPara[i]).ParameterName, name, true) == 0)
                    { return i; }
                }
                return -1;
            }
            catch (Exception exp)
            {
                logger.Error(exp);
                throw;
            }
        }
    }
}
