// Stand-in for the GeneXus .NET runtime (GxClasses), which no package registry serves: data stores
// and the cursor provider, running the generated cursors' SQL for real on SQLite files
// (Mono.Data.Sqlite), with only the members that this project calls.
using System;
using System.Configuration;
using System.Data.Common;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using Mono.Data.Sqlite;

namespace GeneXus.Data
{
   public interface IGxDataStore
   {
      DbConnection Connection { get; }

      void Close( );
   }

   /// <summary>
   /// A data store kept in one SQLite file. The connection opens on first use and stays open until
   /// the context closes its connections; a missing file is an error, not a new empty database.
   /// </summary>
   public class GxDataStore : IGxDataStore
   {
      private readonly string datasource;
      private SqliteConnection connection;

      public GxDataStore( string datasource )
      {
         this.datasource = datasource;
      }

      public DbConnection Connection
      {
         get
         {
            if ( connection == null )
            {
               SqliteConnection opened = new SqliteConnection("Data Source=" + datasource + ";FailIfMissing=True");
               opened.Open();
               connection = opened;
            }
            return connection;
         }
      }

      public void Close( )
      {
         if ( connection != null )
         {
            connection.Dispose();
            connection = null;
         }
      }
   }
}

namespace GeneXus.Data.NTier
{
   public static class DataStoreUtil
   {
      /// <summary>
      /// Registers in the context one data store for each appSettings key of the configuration file
      /// that reads "Connection-NAME-Datasource"; its value is the data store's SQLite file.
      /// </summary>
      public static void LoadDataStores( IGxContext context )
      {
         foreach ( string key in ConfigurationManager.AppSettings.AllKeys )
         {
            Match match = Regex.Match(key, "^Connection-(.+)-Datasource$");
            if ( match.Success )
            {
               ((GxContext)context).DataStores[match.Groups[1].Value] = new GxDataStore(ConfigurationManager.AppSettings[key]);
            }
         }
      }
   }

   public interface IDataStoreProvider
   {
      void dynParam( int cursor, Object[] parms );

      void execute( int cursor, Object[] parms );

      void readNext( int cursor );

      short getStatus( int cursor );

      void close( int cursor );
   }

   public interface IDataStoreHelper
   {
      string getDataStoreName( );

      Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints );

      ICursor[] getCursors( );

      void getResults( int cursor, IFieldGetter rslt, Object[] buf );
   }

   public abstract class DataStoreHelperBase
   {
      /// <summary>
      /// Appends a condition to a WHERE clause, opening the clause on the first one.
      /// </summary>
      protected void AddWhere( StringBuilder whereString, string condition )
      {
         whereString.Append(whereString.Length == 0 ? " WHERE " : " and ").Append(condition);
      }

      public virtual Object[] getDynamicStatement( int cursor, IGxContext context, Object[] dynConstraints )
      {
         return null;
      }
   }

   public interface ICursor
   {
      CursorDef Definition { get; }
   }

   public class ForEachCursor : ICursor
   {
      public ForEachCursor( CursorDef definition )
      {
         Definition = definition;
      }

      public CursorDef Definition { get; private set; }
   }

   /// <summary>
   /// A cursor's statement and its parameters. The statement "scmdbuf" stands for one that the
   /// helper builds at execution time from the values given to dynParam.
   /// </summary>
   public class CursorDef
   {
      public CursorDef( string name, string stmt, Object[] parms )
      {
         Name = name;
         Stmt = stmt;
         Parms = parms;
      }

      public string Name { get; private set; }

      public string Stmt { get; private set; }

      public Object[] Parms { get; private set; }
   }

   public enum GXType
   {
      Int16,
      Decimal,
      NVarChar,
      DateTime
   }

   public class ParDef
   {
      public ParDef( string name, GXType type )
      {
         Name = name;
         Type = type;
      }

      public string Name { get; private set; }

      public GXType Type { get; private set; }
   }

   public interface IFieldGetter
   {
      string getVarchar( int id );

      short getShort( int id );

      int getInt( int id );

      decimal getDecimal( int id );

      DateTime getGXDateTime( int id );

      bool wasNull( int id );
   }

   /// <summary>
   /// Reads the current row's columns by 1-based position; a NULL reads as the type's empty value.
   /// </summary>
   class FieldGetter : IFieldGetter
   {
      private readonly DbDataReader reader;

      public FieldGetter( DbDataReader reader )
      {
         this.reader = reader;
      }

      public bool wasNull( int id )
      {
         return reader.IsDBNull(id - 1);
      }

      public string getVarchar( int id )
      {
         return wasNull(id) ? "" : Convert.ToString(reader.GetValue(id - 1), CultureInfo.InvariantCulture);
      }

      public short getShort( int id )
      {
         return wasNull(id) ? (short)0 : Convert.ToInt16(reader.GetValue(id - 1), CultureInfo.InvariantCulture);
      }

      public int getInt( int id )
      {
         return wasNull(id) ? 0 : Convert.ToInt32(reader.GetValue(id - 1), CultureInfo.InvariantCulture);
      }

      public decimal getDecimal( int id )
      {
         return wasNull(id) ? 0 : Convert.ToDecimal(reader.GetValue(id - 1), CultureInfo.InvariantCulture);
      }

      public DateTime getGXDateTime( int id )
      {
         return wasNull(id) ? DateTime.MinValue : reader.GetDateTime(id - 1);
      }
   }

   /// <summary>
   /// Runs a helper's cursors on the data store that the helper names. Each row read is copied into
   /// that cursor's buffers through the helper's getResults; getStatus is 101 past the last row.
   /// </summary>
   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IGxContext context;
      private readonly IDataStoreHelper helper;
      private readonly Object[][] buffers;
      private readonly ICursor[] cursors;
      private readonly Object[][] dynConstraints;
      private readonly DbCommand[] commands;
      private readonly DbDataReader[] readers;
      private readonly short[] status;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, Object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         dynConstraints = new Object[cursors.Length][];
         commands = new DbCommand[cursors.Length];
         readers = new DbDataReader[cursors.Length];
         status = new short[cursors.Length];
      }

      /// <summary>
      /// parms[0] holds the values from which the helper builds the statement (parms[1], their
      /// types, is not needed here).
      /// </summary>
      public void dynParam( int cursor, Object[] parms )
      {
         dynConstraints[cursor] = (Object[])parms[0];
      }

      /// <summary>
      /// Binds parms by the names of the cursor's parameters, skipping those that the dynamic
      /// statement marks as unused, and reads the first row.
      /// </summary>
      public void execute( int cursor, Object[] parms )
      {
         close(cursor);
         CursorDef def = cursors[cursor].Definition;
         string stmt = def.Stmt;
         short[] unused = null;
         if ( dynConstraints[cursor] != null )
         {
            Object[] dynamicStatement = helper.getDynamicStatement(cursor, context, dynConstraints[cursor]);
            stmt = (string)dynamicStatement[0];
            unused = (short[])dynamicStatement[1];
         }
         IGxDataStore dataStore = context.GetDataStore(helper.getDataStoreName());
         if ( dataStore == null )
         {
            throw new InvalidOperationException("The configuration file names no data store " + helper.getDataStoreName());
         }
         DbCommand command = dataStore.Connection.CreateCommand();
         commands[cursor] = command;
         command.CommandText = stmt;
         for ( int i = 0; i < def.Parms.Length; i++ )
         {
            if ( unused != null && unused[i] == 1 )
            {
               continue;
            }
            ParDef parDef = (ParDef)def.Parms[i];
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@" + parDef.Name;
            parameter.Value = parDef.Type == GXType.DateTime ? ((DateTime)parms[i]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : parms[i];
            command.Parameters.Add(parameter);
         }
         readers[cursor] = command.ExecuteReader();
         readNext(cursor);
      }

      public void readNext( int cursor )
      {
         if ( readers[cursor].Read() )
         {
            status[cursor] = 0;
            helper.getResults(cursor, new FieldGetter(readers[cursor]), buffers[cursor]);
         }
         else
         {
            status[cursor] = 101;
         }
      }

      public short getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         if ( readers[cursor] != null )
         {
            readers[cursor].Dispose();
            readers[cursor] = null;
         }
         if ( commands[cursor] != null )
         {
            commands[cursor].Dispose();
            commands[cursor] = null;
         }
      }
   }
}
