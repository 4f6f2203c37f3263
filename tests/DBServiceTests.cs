/*
 * Tests DBService against database files under AlvoLiaConfig.dbDirectory. Each test deletes its
 * file first, so the constructor creates it anew. The tests cover inserting, selecting with and
 * without ordering or a filter, updating, deleting, reopening and removing a database. They also
 * check that values of several types and non-default cultures are written exactly. Finally, they
 * check which failures give INVALID_PARAMETER and which give GENERAL_SYSTEM_ERROR.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Threading;
using AlvoLiaSetting;
using LanveRo;
using Xunit;

namespace Tests
{
    public class DBServiceTests
    {
        private static DBService NewDatabase(string name)
        {
            // File.Delete does nothing when the file is absent, so a leftover file from an earlier
            // run is removed and a missing one is no problem.
            File.Delete(Path.Combine(AlvoLiaConfig.dbDirectory, name));
            return new DBService(name, "secret");
        }

        /// <summary>
        /// Reads every remaining row. The cast assumes Name is never NULL in the rows read.
        /// </summary>
        private static List<string> Names(DbDataReader reader)
        {
            List<string> names = new List<string>();
            while (reader.Read())
            {
                names.Add((string)reader["Name"]);
            }
            return names;
        }

        private static List<DBColumnValue> Row(int id, string name, long size)
        {
            return new List<DBColumnValue>
            {
                new DBColumnValue("Id", typeof(int), id),
                new DBColumnValue("Name", typeof(string), name),
                new DBColumnValue("Size", typeof(long), size),
            };
        }

        [Fact]
        public void RowsWrittenAreReadBackAndChanged()
        {
            DBService db = NewDatabase("Rows.sdf");
            Assert.True(db.IsNew);
            db.CreateTable("create table Item (Id int primary key, Name nvarchar(50), Size bigint)");
            // The apostrophe checks quoting of text values. 5000000000 exceeds the int range, so
            // Size must be kept as a 64-bit value.
            db.Insert("Item", Row(2, "O'Brien", 5000000000L));
            db.Insert("Item", Row(1, "Kim", 7L));

            // Without an order, rows come back in insertion order, Id 2 before Id 1. SelectASC
            // sorts by Id, so Kim (1) comes first.
            Assert.Equal(new[] { "O'Brien", "Kim" }, Names(db.Select("Item", new[] { "Name" })));
            Assert.Equal(new[] { "Kim", "O'Brien" }, Names(db.SelectASC("Item", new[] { "Name" }, "Id")));
            Assert.Equal(new[] { "O'Brien" }, Names(db.SelectEqual("Item", new[] { "Name" }, "Id", 2)));
            Assert.Equal(new[] { "O'Brien" }, Names(db.SelectEqual("Item", new[] { "Name" }, "Size", 5000000000L)));
            Assert.Equal(new[] { "Kim" }, Names(db.SelectEqual("Item", new[] { "Name" }, "Name", "Kim")));
            // The filter value is given as the string "7", yet it still matches the number 7 in
            // Size.
            Assert.Equal(new[] { "Kim" }, Names(db.SelectEqualASC("Item", new[] { "Name" }, "Size", "7", "Id")));

            DbDataReader reader = db.SelectEqual("Item", new[] { "Id", "Size" }, "Name", "O'Brien");
            Assert.True(reader.Read());
            // Values come back with the .NET types of their columns: an int for Id and a long for
            // Size.
            Assert.Equal(2, reader["Id"]);
            Assert.Equal(5000000000L, reader["Size"]);

            // The result is the count of rows changed. A key that matches nothing gives 0 rather
            // than an exception.
            Assert.Equal(1, db.UpdatebyPK("Item", "Id", 1, "Name", "D'Arcy"));
            Assert.Equal(0, db.UpdatebyPK("Item", "Name", "nobody", "Size", 1));
            // Sets Size to 9 where the listed columns match. After the rename both conditions
            // describe row 1, so one row changes.
            Assert.Equal(1, db.Update("Item", "Size", 9, new List<DBColumnValue> { new DBColumnValue("Name", typeof(string), "D'Arcy"), new DBColumnValue("Id", typeof(int), 1) }));
            db.ExecuteCommand("delete from Item where Id = 2");
            db.ExecuteCommandWConnStr("insert into Item (Id, Name, Size) values (3, 'Lee', 1)", db.ConnectionString());
            db.CloseDatabase();

            // Opening the same name again finds the existing file, so IsNew is false. The changes
            // made before CloseDatabase are all there.
            DBService reopened = new DBService("Rows.sdf", "secret");
            Assert.False(reopened.IsNew);
            Assert.Equal(new[] { "Lee" }, Names(reopened.SelectEqual("Item", new[] { "Name" }, "Id", 3)));
            Assert.Equal(new[] { "D'Arcy" }, Names(reopened.SelectEqual("Item", new[] { "Name" }, "Size", 9)));
            reopened.DeleteDatabase();
            Assert.False(File.Exists(Path.Combine(AlvoLiaConfig.dbDirectory, "Rows.sdf")));
        }

        [Fact]
        public void ValuesOfOtherTypesAndOtherDatabasesAreWritten()
        {
            DBService db = NewDatabase("Types.sdf");
            db.CreateTable("create table Item (Id int primary key, Name nvarchar(50), Data image, At datetime, Amount numeric(10,2))");
            // Name is written as null, and At and Amount are left out of the insert.
            db.Insert("Item", new List<DBColumnValue>
            {
                new DBColumnValue("Id", typeof(int), 1),
                new DBColumnValue("Name", typeof(string), null),
                new DBColumnValue("Data", typeof(byte[]), new byte[] { 1, 2 }),
            });

            // Dates and decimals are not written as text in the culture of the thread.
            DateTime at = new DateTime(2026, 12, 13, 10, 30, 0);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // In de-DE, 1.5m prints as "1,5" and dates use a different order. Text formatted in
            // this culture would therefore not read back as the same value.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                Assert.Equal(1, db.UpdatebyPK("Item", "Id", 1, "At", at));
                Assert.Equal(1, db.UpdatebyPK("Item", "Id", 1, "Amount", 1.5m));
                // This changes the row's Id from 1 to 2 where At equals the date just set, so the
                // select below finds it by Id 2.
                Assert.Equal(1, db.Update("Item", "Id", 2, new List<DBColumnValue> { new DBColumnValue("At", typeof(DateTime), at) }));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }

            DbDataReader reader = db.SelectEqual("Item", new[] { "Name", "Data", "At", "Amount" }, "Id", 2);
            Assert.True(reader.Read());
            // A null written through Insert reads back as DBNull.Value.
            Assert.Equal(DBNull.Value, reader["Name"]);
            Assert.Equal(new byte[] { 1, 2 }, reader["Data"]);
            Assert.Equal(at, reader["At"]);
            Assert.Equal(1.5m, reader["Amount"]);

            DBService other = NewDatabase("Other.sdf");
            other.CreateTable("create table Log (Name nvarchar(50))");
            // The command runs against the database named by the connection string it is given,
            // not against db's own.
            db.ExecuteCommandWConnStr("insert into Log (Name) values ('there')", other.ConnectionString());
            Assert.Equal(new[] { "there" }, Names(other.Select("Log", new[] { "Name" })));
        }

        [Fact]
        public void BlankArgumentsAreInvalidParameters()
        {
            // None of the calls below reach the database, which has no Item table. That they give
            // INVALID_PARAMETER rather than GENERAL_SYSTEM_ERROR shows the argument checks run
            // first.
            DBService db = NewDatabase("Blank.sdf");
            string[] columns = new[] { "Name" };
            Action[] calls =
            {
                () => new DBService("", "secret"),
                () => new DBService("Blank.sdf", null),
                () => db.CreateTable(""),
                () => db.Insert("Item", new List<DBColumnValue>()),
                () => db.UpdatebyPK("Item", "Id", "", "Name", "x"),
                () => db.UpdatebyPK("Item", "Id", 1, "Name", ""),
                () => db.SelectEqual("Item", new string[0], "Id", 1),
                () => db.SelectEqual("Item", columns, "Name", ""),
                () => db.SelectASC("Item", columns, null),
                () => db.ExecuteCommand(""),
                () => db.ExecuteCommandWConnStr("delete from Item", ""),
            };
            foreach (Action call in calls)
            {
                DBServiceException e = Assert.Throws<DBServiceException>(call);
                Assert.Equal(DBServiceException.INVALID_PARAMETER, e.ErrorCode);
            }
        }

        [Fact]
        public void FailingCommandsAreGeneralSystemErrors()
        {
            DBService db = NewDatabase("Failing.sdf");
            Action[] calls =
            {
                () => db.CreateTable("create table"),
                () => db.Insert("Missing", Row(1, "Kim", 7L)),
                () => db.Select("Missing", new[] { "Name" }),
                () => db.SelectEqual("Missing", new[] { "Name" }, "Name", "Kim"),
                () => db.UpdatebyPK("Missing", "Id", 1, "Name", "x"),
                () => db.Update("Missing", "Name", "x", new List<DBColumnValue>()),
            };
            foreach (Action call in calls)
            {
                DBServiceException e = Assert.Throws<DBServiceException>(call);
                Assert.Equal(DBServiceException.GENERAL_SYSTEM_ERROR, e.ErrorCode);
            }

            // A failed command is not committed: later work on the same database still is.
            db.CreateTable("create table Item (Id int primary key, Name nvarchar(50), Size bigint)");
            db.Insert("Item", Row(1, "Kim", 7L));
            // A second DBService on the same file sees the row, so Insert committed it.
            Assert.Equal(new[] { "Kim" }, Names(new DBService("Failing.sdf", "secret").Select("Item", new[] { "Name" })));
        }
    }
}
