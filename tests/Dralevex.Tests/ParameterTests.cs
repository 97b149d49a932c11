using System;
using System.Data;
using Dralevex.Common.Data.Type;
using Dralevex.Data.Client;
using Xunit;

namespace Dralevex.Tests
{
    public class ParameterTests
    {
        [Fact]
        public void QuotedNameMatchesExactlyAndOtherNamesIgnoreCase()
        {
            var parameters = new DralevexParameterCollection();
            parameters.Add("\"Id\"", 1);
            parameters.Add(":name", "a");

            Assert.Equal(0, parameters.IndexOf("\"Id\""));
            Assert.Equal(-1, parameters.IndexOf("\"ID\""));
            Assert.Equal(1, parameters.IndexOf(":NAME"));
            Assert.Null(parameters["missing"]);
            Assert.Same(parameters[1], parameters[":Name"]);
        }

        [Fact]
        public void RemovingAnAbsentParameterThrows()
        {
            var parameters = new DralevexParameterCollection();
            parameters.Add("a", 1);

            Assert.Throws<ArgumentException>(() => parameters.Remove(new DralevexParameter("a", 1)));
            Assert.Throws<ArgumentException>(() => parameters.RemoveAt("b"));
            Assert.Equal(1, parameters.Count);
        }

        [Fact]
        public void TypeSetterClearsTheOtherTypes()
        {
            var parameter = new DralevexParameter("a", DralevexOracleDbType.Varchar2);
            parameter.NpgsqlDbType = DralevexNpgsqlDbType.Integer;

            var comm = parameter.ToParameterCommunicator();
            Assert.Equal(DralevexNpgsqlDbType.Integer, comm.NpgsqlDbType);
            Assert.Null(comm.OracleDbType);
            Assert.Throws<InvalidOperationException>(() => parameter.OracleDbType);
        }

        [Fact]
        public void ResetDbTypeSetsVarcharTypesAndClearsNpgsql()
        {
            var parameter = new DralevexParameter("a", DralevexNpgsqlDbType.Integer);
            parameter.ResetDbType();

            var comm = parameter.ToParameterCommunicator();
            Assert.Equal(DralevexOracleDbType.Varchar2, comm.OracleDbType);
            Assert.Equal(DralevexMySqlDbType.VarChar, comm.MySqlDbType);
            Assert.Equal(SqlDbType.VarChar, comm.SqlDbType);
            Assert.Null(comm.NpgsqlDbType);
        }

        [Fact]
        public void CloneCopiesNameValueDirectionAndType()
        {
            var parameter = new DralevexParameter("a", DralevexNpgsqlDbType.Text, 10) { Value = "x", Direction = ParameterDirection.InputOutput };
            var clone = (DralevexParameter)parameter.Clone();

            Assert.NotSame(parameter, clone);
            Assert.Equal("a", clone.ParameterName);
            Assert.Equal("x", clone.Value);
            Assert.Equal(ParameterDirection.InputOutput, clone.Direction);
            Assert.Equal(DralevexNpgsqlDbType.Text, clone.NpgsqlDbType);
            Assert.Equal(0, clone.Size);
        }

        [Fact]
        public void GlobalizationKeepsDefaultsForEmptySettingsAndCopiesNull()
        {
            var globalization = new DralevexOracleGlobalization { DateFormat = "", TimeZone = null, Language = "GERMAN" };

            var comm = globalization.ToGlobalizationCommunicator();
            Assert.Equal(string.Empty, comm.DateFormat);
            Assert.Null(comm.TimeZone);
            Assert.Equal("GERMAN", comm.Language);
            Assert.Null(comm.NCharConversionException);
        }
    }
}
