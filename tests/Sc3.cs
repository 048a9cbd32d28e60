/*
 * Provides the helpers the tests share. They rebuild the SQLite data store named in the
 * configuration, shape rows and grid-state XML, and run the procedure with that grid state in its
 * session. Create must run before Run or a REST call, since both read the file it writes.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Mono.Data.Sqlite;
using Xunit;

// Every test rebuilds the same data store file.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PortalCorredores.Tests
{
   /// <summary>
   /// The data store SC3 as the configuration file names it, made anew from src/sc3.sql, and the
   /// procedure run on it as the REST service runs it.
   /// </summary>
   static class Sc3
   {
      /// <summary>
      /// Gives the path of the SQLite file, read from the Connection-SC3-Datasource app setting,
      /// which Create deletes and rewrites.
      /// </summary>
      public static string DataSource
      {
         get { return ConfigurationManager.AppSettings["Connection-SC3-Datasource"]; }
      }

      public static object[] Row( string type, string folio, short number = 1, string date = "2026-01-15 00:00:00", decimal amount = 100, string session = "S1", string policy = "P1" )
      {
         return new object[] { session, policy, number, type, date, amount, folio };
      }

      public static void Create( params object[][] rows )
      {
         // Deleting first means sc3.sql always runs against an empty file, so no earlier rows
         // remain.
         File.Delete(DataSource);
         using ( SqliteConnection connection = new SqliteConnection("Data Source=" + DataSource) )
         {
            connection.Open();
            SqliteTransaction transaction = connection.BeginTransaction();
            // The schema script is read from the test output directory.
            new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sc3.sql")), connection).ExecuteNonQuery();
            for ( int i = 0; i < rows.Length; i++ )
            {
               SqliteCommand insert = new SqliteCommand("INSERT INTO PCTable_Poliza VALUES (@p0, @seq, @p1, @p2, @p3, @p4, @p5, @p6)", connection);
               // @seq fills the second column with the row's 1-based position, for example 1, 2
               // and 3 for three rows.
               insert.Parameters.AddWithValue("@seq", i + 1);
               for ( int column = 0; column < rows[i].Length; column++ )
               {
                  insert.Parameters.AddWithValue("@p" + column, rows[i][column]);
               }
               insert.ExecuteNonQuery();
            }
            transaction.Commit();
         }
      }

      /// <summary>
      /// A grid state of session S1 and policy P1 with these filters (name, value, value to).
      /// </summary>
      public static string GridState( params (string Name, string Value, string ValueTo)[] filters )
      {
         // Every element sits in the PortalCorredores namespace.
         XNamespace ns = "PortalCorredores";
         // The session S1 and policy P1 parameters always come first, so the caller's filters only
         // narrow within those rows.
         var all = new (string Name, string Value, string ValueTo)[] { ("PARM_&PCTABLE_POLIZASESIONID", "S1", ""), ("PARM_&PCTABLE_POLIZAAPOLIZANUMERO", "P1", "") }.Concat(filters);
         return new XElement(ns + "WWPGridState", new XElement(ns + "FilterValues", all.Select(f => new XElement(ns + "FilterValue", new XElement(ns + "Name", f.Name), new XElement(ns + "Value", f.Value), new XElement(ns + "ValueTo", f.ValueTo))))).ToString();
      }

      public static GxContext Context( string gridState )
      {
         GxContext context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         // The grid state goes under the same session key that RestServiceTests sets on the host's
         // session.
         context.GetSession().Set("Polizas_dv_EndososGridState", gridState);
         return context;
      }

      /// <summary>
      /// OptionsJson, OptionsDescJson and OptionIndexesJson.
      /// </summary>
      public static string[] Run( string ddoName, string searchTxt, string gridState )
      {
         GxContext context = Context(gridState);
         string options, optionsDesc, optionIndexes;
         // SearchTxtTo is always empty here, and the connections are closed before the three
         // outputs are returned.
         new polizas_dv_endososgetfilterdata(context).execute(ddoName, searchTxt, "", out options, out optionsDesc, out optionIndexes);
         context.CloseConnections();
         return new[] { options, optionsDesc, optionIndexes };
      }
   }
}
