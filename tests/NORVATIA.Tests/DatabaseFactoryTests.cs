/*
 * Checks DatabaseFactory.CreateInstance by configuration key: a SQL Client key yields a Database
 * whose connections are SqlConnection and a repeated call returns the same instance, while a
 * missing key and a key with an unsupported provider fail with different exception types.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using NORVATIA.Framework.DataAccess;
using Xunit;

namespace NORVATIA.Tests
{
    public class DatabaseFactoryTests
    {
        [Fact]
        public void SqlClientProviderGivesSqlServerDatabase()
        {
            Database db = DatabaseFactory.CreateInstance("LORLENEX");
            Assert.IsType<SqlConnection>(db.CreateConnection());
            Assert.Same(db, DatabaseFactory.CreateInstance("LORLENEX"));
        }

        [Fact]
        public void UnknownKeyOrProviderThrowsItsOwnError()
        {
            Assert.Throws<ConfigurationErrorsException>(() => DatabaseFactory.CreateInstance("NoSuchKey"));
            NotImplementedException e = Assert.Throws<NotImplementedException>(() => DatabaseFactory.CreateInstance("UnknownProvider"));
            Assert.Equal("System.Data.Odbc类型不存在", e.Message);
        }
    }
}
