using Dapper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using ZENVIVIO.Foundation;
using ZENVIVIO.Foundation.Data;
using System.Reflection;
using System.Diagnostics;
using ZENVIVIO.DatabaseAccessLayer.Types;
using ZENVIVIO.Foundation.Types;

namespace ZENVIVIO.DatabaseAccessLayer.Extensions
{

  public static class IDbConnectionBuilderExtensions
  {
    /// <summary>
    /// Builds the " [Name=Value,...]" suffix for error logs from the public properties of the
    /// parameter object; returns an empty string for null or a type with no properties.
    /// </summary>
    static string GetObjectProperties(object parameter)
    {
      string result = string.Empty;

      if (parameter != null)
      {
        StringBuilder builder = new StringBuilder();

        var properties = parameter.GetType().GetProperties();
        foreach (var property in properties)
        {
          builder.AppendFormat("{0}={1},", property.Name, property.GetValue(parameter, null));
        }
        if(builder.Length > 0)
        {
          // Drops the trailing comma left by the last property, so {Id=5, Code="A"} gives "
          // [Id=5,Code=A]".
          builder.Remove(builder.Length - 1, 1);
          result = " [" + builder.ToString() + "]";
        }        
      }

      return result;
    }


    /// <summary>
    /// Returns up to three caller names from the stack, outermost first and joined by "-&gt;",
    /// skipping this method's own frame and any frame whose name starts with one of the given
    /// prefixes.
    /// </summary>
    public static string GetCalligMethodName(params string[] methodCalledNames)
    {    
      var trace = new StackTrace(true);
      var methodNames = trace.GetFrames().Select(sf => sf.GetMethod().Name).Skip(1);

      // Prefix match, so passing "Get" also skips "GetQuery" and "GetQueryList" frames.
      var sourceMethodNames = methodNames.Where(name => !methodCalledNames.Any(mn => name.StartsWith(mn))).Take(3);

      StringBuilder builder = new StringBuilder();

      bool first = true;
      // Frames come innermost first, so reversing prints them in call order, e.g. "A->B->C".
      foreach (var methodName in sourceMethodNames.Reverse())
      {
        builder.AppendFormat("{0}{1}", first ? "" : "->", methodName);
        first = false;
      }

      var result = builder.Replace("PrivateProcessMessage", "SALS").ToString();

      // ToString never returns null, so the fallback text is only reached if that changes; an
      // empty stack yields an empty string.
      return result ?? "UnableToRetrieveCallingMethod";
    }

    /// <summary>
    /// Query database and return result set object of type T
    /// </summary>
    /// <typeparam name="T">Result type</typeparam>
    /// <param name="builder">The connection builder of database</param>
    /// <param name="tableName">The table name.</param>
    /// <param name="columns">The columns to be returned if not * is used.</param>
    /// <param name="condition">The condition, parameter used in the condition</param>
    /// <returns>The object with query result loaded</returns>
    public static T GetQuery<T>(this IDbConnectionBuilder builder, string tableName, string columns, string condition, object parameter)
    {
      // Table, columns and condition are pasted into the SQL text as given; only values passed
      // through the parameter object are bound as parameters.
      string sqlCommandText = "SELECT " + (string.IsNullOrEmpty(columns)? "*" : columns) + " FROM " + tableName + " " + condition;

      return GetQuery<T>(builder, sqlCommandText, parameter);
    }

    /// <summary>
    /// Query database and return result set object of type T
    /// </summary>
    /// <typeparam name="T">Result type</typeparam>
    /// <param name="builder">The connection builder of database</param>
    /// <param name="sqlCommandText">The sql command to execute</param>
    /// <param name="parameter">The paraneter object for sql command</param>
    /// <returns>The object with query result loaded</returns>
    public static T GetQuery<T>(this IDbConnectionBuilder builder, string sqlCommandText, object parameter)
    {
      // Errors are logged, not thrown, so callers get default(T) both for no row and for a failure
      // and cannot tell them apart.
      T result = default(T);

      try
      {
        // The impersonation scope is opened before the connection and disposed after it, so
        // opening, querying and closing all run under it.
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {
            connection.Open();
            // Only the first row is mapped; any further rows are read no further and discarded.
            result = connection.Query<T>(builder.FormatSQLString(sqlCommandText), parameter).FirstOrDefault();
          }
        }
        
      }
      catch (Exception e)
      {
        // Logs the raw command text, before FormatSQLString, together with the parameter values.
        builder.ErrorLog(e, "Failed to query " + typeof(T).Name + ". Execute command {0} for{1}.",
          sqlCommandText,
          GetObjectProperties(parameter));
      }

      return result;
    }

    /// <summary>
    /// Query database and return result set object of IEnumerable/List of type T
    /// </summary>
    /// <typeparam name="T">Result type</typeparam>
    /// <param name="builder">The connection builder of database</param>
    /// <param name="sqlCommandText">The sql command to execute</param>
    /// <param name="parameter">The paraneter object for sql command</param>
    /// <returns>Object of IEnumerable/List of type T</returns>
    public static List<T> GetQueryList<T>(this IDbConnectionBuilder builder, string sqlCommandText, object parameter)
    {
      // Starts as an empty list so a failed query returns an empty list rather than null.
      List<T> result = new List<T>();

      try
      {
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {
            connection.Open();
            result = connection.Query<T>(builder.FormatSQLString(sqlCommandText), parameter).ToList();
          }
        }
      }
      catch (Exception e)
      {
        builder.ErrorLog(e, "Failed to query " + typeof(T).Name + ". Execute command {0} for {1}.",
          sqlCommandText,
          GetObjectProperties(parameter));
      }

      return result;
    }

    /// <summary>
    /// Query database and return result set object of IEnumerable/List of type T
    /// </summary>
    /// <typeparam name="T">Result type</typeparam>
    /// <param name="builder">The connection builder of database</param>
    /// <param name="tableName">The table name.</param>
    /// <param name="columns">The columns to be returned if not * is used.</param>
    /// <param name="condition">The condition, parameter used in the condition</param>
    /// <returns>Object of IEnumerable/List of type T</returns>
    public static List<T> GetQueryList<T>(this IDbConnectionBuilder builder, string tableName, string columns, string condition, object parameter) where T: class
    {
      string sqlCommandText = "SELECT " + (string.IsNullOrEmpty(columns) ? "*" : columns) + " FROM " + tableName + " " + condition;

      return GetQueryList<T>(builder, sqlCommandText, parameter);
    }

    /// <summary>
    /// Query database and return result set object of IEnumerable/List of type T
    /// </summary>
    /// <typeparam name="T">Result type</typeparam>
    /// <param name="builder">The connection builder of database</param>
    /// <param name="tableName">The table name.</param>
    /// <param name="condition">The condition, parameter used in the condition</param>
    /// <returns>Object of IEnumerable/List of type T</returns>
    public static List<T> GetQueryList<T>(this IDbConnectionBuilder builder, string tableName, string condition, object parameter) where T: class
    {
      // An empty column list becomes "*" in the overload it calls.
      return GetQueryList<T>(builder, tableName, string.Empty, condition, parameter);
    }

    /// <summary>
    /// Query database and return result set object of type T
    /// </summary>
    /// <typeparam name="T">Result type</typeparam>
    /// <param name="builder">The connection builder of database</param>
    /// <param name="tableName">The table name.</param>
    /// <param name="condition">The condition, parameter used in the condition</param>
    public static T GetQuery<T>(this IDbConnectionBuilder builder, string tableName, string condition, object parameter)
    {
      return GetQuery<T>(builder, tableName, string.Empty, condition, parameter);
    }
    
    /// <summary>
    /// Runs a single statement through the same transactional path; the result is the affected row
    /// count, or 0 on failure.
    /// </summary>
    public static int UpdateInTransaction(this IDbConnectionBuilder builder,
      string sqlCommand,
      object parameter)
    {      
      return UpdatesInTransaction(builder, new string[] { sqlCommand }, new object[] { parameter });
    }

    /// <summary>
    /// Updates the updates in transaction.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <param name="statements">The statements which define all update statements to be executed in order and in transaction.</param>
    /// <returns>The number of records affected.</returns>
    public static int UpdatesInTransaction(this IDbConnectionBuilder builder,      
      IEnumerable<DapperSqlStatement> statements)
    {      
      return UpdatesInTransaction(builder, statements, IsolationLevel.ReadCommitted);
    }

    public static int Execute(this IDbConnectionBuilder builder,
      IDbConnection connection,
      IEnumerable<DapperSqlStatement> statements)
    {
      return Execute(builder, connection, statements, IsolationLevel.ReadCommitted);
    }

    /// <summary>
    /// Runs all statements on the caller's open connection inside one new transaction; either every
    /// statement commits or all are rolled back.
    /// </summary>
    public static int Execute(this IDbConnectionBuilder builder,
      IDbConnection connection,      
      IEnumerable<DapperSqlStatement> statements,
      IsolationLevel level)
    {
      int result = 0;

      using (IDbTransaction transaction = connection.BeginTransaction(level))
      {
        try
        {
          int n = 0;
          // Statements run in enumeration order and share the transaction, so later statements see
          // earlier changes.
          foreach (DapperSqlStatement statement in statements)
          {
            n += connection.Execute(
              builder.FormatSQLString(statement.Command),
              statement.Parameter,
              transaction);
          }
          transaction.Commit();
          // The count is assigned only after Commit succeeds, so a rollback leaves the result at
          // 0.
          result = n;
        }
        catch (Exception e)
        {
          // The exception is swallowed; callers see failure only as a return value of 0, which
          // also matches a commit that touched no rows.
          builder.ErrorLog(e, "Failed to commit transaction in UpdatesInTransaction.");

          transaction.Rollback();
        }
      }

      return result;
    }

    public static int Execute(this IDbConnectionBuilder builder,
      IDbConnection connection,
      string[] sqlCommands,
      object[] parameters)
    {
      return Execute(builder, connection, sqlCommands, parameters, IsolationLevel.ReadCommitted);
    }

    /// <summary>
    /// sqlCommands and parameters are paired by index; parameters must have at least as many
    /// entries as sqlCommands, otherwise the index error rolls everything back.
    /// </summary>
    public static int Execute(this IDbConnectionBuilder builder,
      IDbConnection connection,
      string[] sqlCommands,
      object[] parameters,
      IsolationLevel level)
    {
      int result = 0;

      using (IDbTransaction transaction = connection.BeginTransaction(level))
      {
        try
        {
          int n = 0;
          for (int c = 0; c < sqlCommands.Length; c++)
          {
            n += connection.Execute(
              builder.FormatSQLString(sqlCommands[c]),
              parameters[c],
              transaction);
          }
          transaction.Commit();
          result = n;
        }
        catch (Exception e)
        {
          builder.ErrorLog(e, "Failed to commit transaction in UpdatesInTransaction.");

          transaction.Rollback();
        }
      }

      return result;
    }


    /// <summary>
    /// Updates the updates in transaction.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <param name="sqlCommands">The SQL commands.</param>
    /// <param name="parameters">The parameters.</param>
    /// <returns>The number of records affected.</returns>
    public static int UpdatesInTransaction(this IDbConnectionBuilder builder, string[] sqlCommands, params object[] parameters)
    {
      return UpdatesInTransaction(builder, sqlCommands, parameters, IsolationLevel.ReadCommitted);
    }

    /// <summary>
    /// Updates the updates in transaction.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <param name="sqlCommands">The SQL commands.</param>
    /// <param name="parameters">The parameters.</param>
    /// <param name="level">The level.</param>
    /// <returns>The number of records affected.</returns>
    public static int UpdatesInTransaction(this IDbConnectionBuilder builder, string[] sqlCommands, object[] parameters, IsolationLevel level)
    {
      int result = 0;
      try
      {
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {            
            connection.Open();

            result += Execute(builder, connection, sqlCommands, parameters, level);
          }
        }
      }
      catch (Exception e)
      {
        builder.ErrorLog(e, "Failed to build connection or logon to update database UpdatesInTransaction.");
      }

      return result;
    }

    /// <summary>
    /// Updates the updates in transaction.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <param name="statements">The statements which define all update statements to be executed in order and in transaction.</param>
    /// <param name="level">The level.</param>
    /// <returns>The number of records affected.</returns>
    public static int UpdatesInTransaction(this IDbConnectionBuilder builder, IEnumerable<DapperSqlStatement> statements, IsolationLevel level)
    {
      int result = 0;
      try
      {
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {
            connection.Open();

            result += Execute(builder, connection, statements, level);            
          }
        }
      }
      catch (Exception e)
      {
        builder.ErrorLog(e, "Failed to build connection or logon to update database UpdatesInTransaction.");
      }

      return result;
    }

    /// <summary>
    /// Updates or insert the database record identified by the query with the specified item into table specified, 
    /// update by input query if it returns rows in the query, 
    /// or insert the record to the table specified if query is null or query returns nothing.
    /// </summary>
    /// <typeparam name="T">The particular BaseDatabaseType</typeparam>
    /// <param name="builder">The connection builder</param>
    /// <param name="command">The SQL command to be executed</param>
    /// <param name="query">The query to return any records with existing rows in DB.</param>
    /// <param name="entitiesToUpdate">The entities to be updated or to be inserted</param>
    /// <returns>The number of records affected, 0 if the Update or Insert fails.</returns>
    public static int UpdateOrInsertList<T>(this IDbConnectionBuilder builder,      
      string command,
      Func<T, object> query,
      List<T> entitiesToUpdate)
      where T : BaseDatabaseType
    {
      // Returns 0 without touching the database when the list is null or empty.
      int result = 0;

      if (entitiesToUpdate == null ||
          entitiesToUpdate.Count == 0) { return result; }

      // One timestamp is taken for the whole batch so every entity gets the same UPDATEDAT and
      // CREATEDAT.
      DateTime dbUpdateTime = DateTime.UtcNow;
      try
      {
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {

            connection.Open();
            using (IDbTransaction transaction = connection.BeginTransaction())
            {
              try
              {
                result = UpdateOrInsertList(
                builder,
                connection,
                transaction,
                command,
                query,
                entitiesToUpdate,
                dbUpdateTime);
                transaction.Commit();
              }
              catch (Exception ex)
              {
                builder.ErrorLog(ex, "Failed to commit transaction in UpdateOrInsertList");
                // Resets the count so a rolled-back batch reports 0 even if some statements had
                // already succeeded.
                result = 0;
                transaction.Rollback();
              }
            }
          }
        }

      }
      catch (Exception ex)
      {
        builder.ErrorLog(ex, "Failed to update record in db.");
      }

      return result;
    }

    /// <summary>
    /// Runs inside the caller's transaction and neither commits nor rolls back; exceptions reach
    /// the caller.
    /// </summary>
    public static int UpdateOrInsertList<T>(this IDbConnectionBuilder builder,
      IDbConnection connection,
      IDbTransaction transaction,      
      string command,
      Func<T, object> query,
      List<T> entitiesToUpdate,
      DateTime at)
      where T : BaseDatabaseType
    {
      int result = 0;

      if (entitiesToUpdate == null ||
          entitiesToUpdate.Count == 0)
      {
        return result;
      }

      string formattedCommand = builder.FormatSQLString(command);

      // The insert and update SQL are taken from the first entity and reused for every item, so
      // all items must share the same statements.
      T first = entitiesToUpdate.First();
      string insert = builder.FormatSQLString(first.InsertSQL);
      string update = builder.FormatSQLString(first.UpdateSQL);

      foreach (T item in entitiesToUpdate)
      {
        object recordId = null;
        if (query != null)
        {

          var parameter = query(item);
          // Any returned row means the record exists and is updated; no row, or a null query
          // delegate, means insert.
          recordId = connection.Query(formattedCommand, parameter, transaction).FirstOrDefault();          
        }
        item.UPDATEDAT = at;
        // CREATEDAT is set on updates too; it is kept only if the update SQL leaves that column
        // out.
        item.CREATEDAT = at;
        // The entity itself is the parameter object, so the SQL parameter names must match its
        // property names.
        result += connection.Execute((recordId == null ? insert : update), item, transaction);        
      }

      return result;
    }

    /// <summary>
    /// Updates the updates in transaction.
    /// </summary>
    /// <typeparam name="T">The particular BaseDatabaseType</typeparam>
    /// <param name="builder">The connection builder</param>
    /// <param name="command">The SQL command to be executed</param>
    /// <param name="query">The query to return any records with existing rows in DB.</param>
    /// <param name="entityToUpdate">The entities to be updated or to be inserted</param>
    /// <returns>The number of records affected, 0 if the Update or Insert fails.</returns>
    public static int UpdateOrInsert<T>(this IDbConnectionBuilder builder,      
      string command,
      Func<T, object> query,
      T entityToUpdate)
      where T : BaseDatabaseType
    {      
      // Wraps the entity in a list so it runs in its own transaction; a null entity becomes a
      // one-item list holding null.
      return UpdateOrInsertList<T>(builder, command, query, new List<T> { entityToUpdate });
    }

    public static bool DeleteFromTable(this IDbConnectionBuilder builder, 
      string tableName,
      string condition,
      object param)
    {
      // As with the select helpers, table name and condition are concatenated into the SQL text.
      string sqlCommandText = "DELETE FROM " + tableName + " " + condition;

      return DeleteFrom(builder, sqlCommandText, param);
    }

    public static bool DeleteFrom(this IDbConnectionBuilder builder, string sqlCommandText, object param)
    {
      return DeleteFrom(builder, new string[] { sqlCommandText }, new object[] { param });
    }

    public static bool DeleteFrom(this IDbConnectionBuilder builder, string[] sqlCommands, params object[] parameters)
    {
      bool result = false;
      try
      {
        using(builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {
            connection.Open();
            using (IDbTransaction transaction = connection.BeginTransaction())
            {
              try
              {
                // Affected row counts are ignored; the result is true when every statement ran and
                // the commit succeeded, even if nothing was deleted.
                for (int c = 0; c < sqlCommands.Length; c++)
                {
                  connection.Execute(builder.FormatSQLString(sqlCommands[c]), parameters[c], transaction);
                }
                transaction.Commit();
                result = true;
              }
              catch (Exception ex)
              {
                builder.ErrorLog(ex, "Failed to commit transaction during deleting records.");
                transaction.Rollback();
              }
            }
          }
        }
        
      }
      catch (Exception ex)
      {
        builder.ErrorLog(ex, "Failed to delete record(s).");
      }

      return result;
    }


    /// <summary>
    /// Executes scalar.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <param name="sqlCommandText">The SQL command text.</param>
    /// <param name="parameter">The parameter.</param>
    /// <returns>The value returned by the scalar statement.</returns>
    public static int ExecuteScalar(this IDbConnectionBuilder builder, string sqlCommandText, object parameter)
    {
      // -1 signals failure; a NULL or DBNull scalar result converts to 0.
      int result = -1;

      try
      {
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {
            connection.Open();

            // The parameter object is bound to the command, as the callers' SQL names its values.
            result = Convert.ToInt32(connection.ExecuteScalar(builder.FormatSQLString(sqlCommandText), parameter));
          }
        }
      }
      catch (Exception e)
      {
        builder.ErrorLog(e, "Failed to execute scalar. Execute command {0} for {1}.",
          builder.FormatSQLString(sqlCommandText),
          GetObjectProperties(parameter));
      }

      return result;
    }

    /// <summary>
    /// Commits after every third statement and starts a new transaction, so a failure rolls back
    /// only the current group; groups already committed stay deleted even though the method returns
    /// false.
    /// </summary>
    public static bool DeleteFrom(this IDbConnectionBuilder builder, List<DapperSqlStatement> statements)
    {
      bool result = false;
      try
      {
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {
            connection.Open();

            IDbTransaction transaction = connection.BeginTransaction();

            try
            {
              int n = 0;
              foreach (DapperSqlStatement statement in statements)
              {
                connection.Execute(
                  builder.FormatSQLString(statement.Command),
                  statement.Parameter,
                  transaction);
                n++;
                if (n % 3 == 0)
                {
                  transaction.Commit();
                  // The committed transaction object is replaced without being disposed; only the
                  // last one is rolled back on error.
                  transaction = connection.BeginTransaction();
                }
              }
              transaction.Commit();
              result = true;
            }
            catch (Exception ex)
            {
              builder.ErrorLog(ex, "Failed to commit transaction during deleting records.");
              transaction.Rollback();
            }
          }
        }

      }
      catch (Exception ex)
      {
        builder.ErrorLog(ex, "Failed to delete record(s).");
      }

      return result;
    }

    /// <summary>
    /// Reads two result sets in order, parents then children, and attaches each parent's children
    /// matched by key; parents without children get no call.
    /// </summary>
    public static IEnumerable<TFirst> Map<TFirst, TSecond, TKey>(this SqlMapper.GridReader reader,
      Func<TFirst, TKey> firstKey, Func<TSecond, TKey> secondKey,
      Action<TFirst, IEnumerable<TSecond>> addChildren)
    {
      var first = reader.Read<TFirst>(true).ToList();
      // Children are grouped once into a dictionary so matching is a lookup per parent rather than
      // a scan.
      var childMap = reader.Read<TSecond>(true)
          .GroupBy(s => secondKey.Invoke(s))
          .ToDictionary(g => g.Key, g => g.AsEnumerable());

      IEnumerable<TSecond> children;
      foreach (var item in first)
      {
        if (childMap.TryGetValue(firstKey(item), out children))
        {
          addChildren(item, children);
        }
      }
      return first;
    }



    /// <summary>
    /// Runs in the caller's transaction and returns the record id: the existing id from identitySql
    /// when it is non-zero, otherwise the first value the insert SQL returns.
    /// </summary>
    public static int UpdateOrInsertAndReturnIdEntity<T>(this IDbConnectionBuilder builder,     
      IDbConnection connection,
      IDbTransaction transaction,
      string identitySql,
      Func<T, object> query,
      T entityToUpdate)
      where T : BaseDatabaseType
    {
      if (entityToUpdate == null)
      {
        throw new ArgumentNullException("Entity cannot be null.");
      }         

      // Unlike the list version, the SQL is used without FormatSQLString.
      string insert = entityToUpdate.InsertSQL;             
      string update = entityToUpdate.UpdateSQL;

      int recordId = 0;

      if (query != null)
      {
        var parameter = query(entityToUpdate);
        recordId = connection.Query<int>(identitySql, parameter, transaction).FirstOrDefault();
      }

      // An id of 0 is treated as "no record", so a genuine row with id 0 would be inserted again.
      if (recordId == 0)
      {
        // The insert SQL must select the new id as its first column, or the result is 0.
        recordId = connection.Query<int>(insert, entityToUpdate, transaction).FirstOrDefault();
      }
      else
      {
        // The update's own result is ignored; the id found by identitySql is returned.
        connection.Query<int>(update, entityToUpdate, transaction);
      }      

      return recordId;
    }

    public static int UpdateOrInsertAndReturnIdEntity<T>(this IDbConnectionBuilder builder,
      string identitySql,
      Func<T, object> query,
      T entityToUpdate)
      where T : BaseDatabaseType
    {
      int result = 0;
      try
      {
        using (builder.CreateImpersonator())
        {
          using (IDbConnection connection = builder.BuildConnection())
          {
            connection.Open();
            using (IDbTransaction transaction = connection.BeginTransaction())
            {
              try
              {
                result = UpdateOrInsertAndReturnIdEntity(
                  builder,
                  connection,
                  transaction,
                  identitySql,
                  query,
                  entityToUpdate);
                transaction.Commit();
              }
              catch (Exception ex)
              {
                // The inner failure is logged and rolled back, then 0 is returned without
                // rethrowing; only connection or impersonation failures reach the outer rethrow.
                builder.ErrorLog(ex, "Failed to commit in UpdateOrInsertAndReturnIdEntity");

                result = 0;
                transaction.Rollback();
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        builder.ErrorLog(ex, "Failed to update record in db.");
        // "throw ex" resets the stack trace to this line.
        throw ex;
      }

      return result;
    }
  }
}
