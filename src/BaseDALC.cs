/*
 * Builds and runs PostgreSQL statements through Npgsql for derived data classes. The Add*Parameter
 * helpers extend SQL text and fill a Hashtable of named values. GetDataTable, ExecuteNonQuery,
 * ExecuteNonQueryIdentity, ExecuteScalar and ExeStoredProcedure then turn that Hashtable into
 * command parameters through GetParameter and run the command. Each runner except
 * ExeStoredProcedure has two overloads. The plain one uses the caller's connection or a new one on
 * CadenaConexion and closes it in finally; the transactional one uses conexion, else the
 * transaction's connection, else the shared _db, and leaves it open. Failures come back through
 * the out error string with a -1 or null result instead of an exception, and CadenaConexion must
 * be set before the first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Collections;

using Npgsql;
using System.Data;
using System.Data.SqlClient;

namespace WebFront
{
    /// <summary>
    /// Apart from CreaConexion and the three transaction methods, every member is static, so
    /// derived classes call the helpers without an instance.
    /// </summary>
    public class BaseDALC
    {
        /// <summary>
        /// Holds the connection string. A call that passes a null conexion opens a connection of
        /// its own with it; only a transactional call given neither conexion nor transaccion
        /// runs on this one.
        /// </summary>
        protected static NpgsqlConnection _db = new NpgsqlConnection();

        /// <summary>
        /// The connection string of the shared connection _db.
        /// </summary>
        public static String CadenaConexion
        {
            get { return _db.ConnectionString; }
            // Helpers that make their own connection read this value at call time, so changing it
            // affects later calls only.
            set { _db.ConnectionString = value; }
        }

        /// <summary>
        /// Appends one condition to sql, always led by " AND ", so the text passed in must already
        /// hold a WHERE clause with at least one condition, such as WHERE 1=1. A binary criterion
        /// also stores its value in parameters under the name used in the text; a unary one adds
        /// nothing to parameters.
        /// </summary>
        protected static void AddWhereParameter(Hashtable parameters, Criterio criterio, ref string sql)
        {

            if (criterio.esOperacionUnaria)
            {
                // IS NULL and IS NOT NULL take no value, so criterio.valor is never read on this
                // path.
                switch (criterio.operadorUnario)
                {
                    case Criterio.EOperadorUnario.IsNull:
                        sql += " AND " + criterio.elemento + " is NULL ";
                        break;
                    case Criterio.EOperadorUnario.IsNotNull:
                        sql += " AND not " + criterio.elemento + " is NULL ";
                        break;
                }
            }
            else
            {
                // The parameter name is the column part after the first dot, with quotes removed
                // and "W" added. For example, t."Precio" becomes PrecioW, which keeps it apart
                // from an update parameter named Precio in the same Hashtable. A second criterion
                // on the same column has the Hashtable's count appended, PrecioW1 for example.
                String nombreParametro = (criterio.elemento.Substring(criterio.elemento.IndexOf(".") + 1)).Replace("\"", "") + "W";
                // A column given with no table prefix, such as Precio, has no dot, so IndexOf
                // returns -1, Substring starts at 0, and the name is still PrecioW.
                if (parameters.ContainsKey(nombreParametro)) nombreParametro += parameters.Count;
                // Each operator writes the column, the comparison and an @ placeholder whose name
                // is the Hashtable key added below; that key is what later binds the value to the
                // placeholder.
                switch (criterio.operadorBinario)
                {
                    case Criterio.EOperadorBinario.Like:
                        sql += " AND " + criterio.elemento + " like @" + nombreParametro;
                        break;
                    case Criterio.EOperadorBinario.Diferente:
                        sql += " AND " + criterio.elemento + " <> @" + nombreParametro;
                        break;
                    case Criterio.EOperadorBinario.Igual:
                        sql += " AND " + criterio.elemento + " = @" + nombreParametro;
                        break;
                    case Criterio.EOperadorBinario.Mayor:
                        sql += " AND " + criterio.elemento + " > @" + nombreParametro;
                        break;
                    case Criterio.EOperadorBinario.MayorIgual:
                        sql += " AND " + criterio.elemento + " >= @" + nombreParametro;
                        break;
                    case Criterio.EOperadorBinario.Menor:
                        sql += " AND " + criterio.elemento + " < @" + nombreParametro;
                        break;
                    case Criterio.EOperadorBinario.MenorIgual:
                        sql += " AND " + criterio.elemento + " <= @" + nombreParametro;
                        break;
                }
                // This check runs after the switch, so when valor is null the caller's sql already
                // holds the new condition when the exception is thrown.
                if (criterio.valor == null) throw new Exception("Operación no válida.");
                parameters.Add(nombreParametro, criterio.valor);
            }
        }
        /// <summary>
        /// Appends one SET assignment led by a comma, so sql must already hold SET and a first
        /// assignment. The column is double-quoted, so PostgreSQL matches its case exactly, and the
        /// same name is the parameter key; a key already in parameters makes Hashtable.Add throw
        /// ArgumentException.
        /// </summary>
        protected static void AddUpdateParameter(Hashtable parameters, String name, Object value, ref String sql)
        {
            // A null value is written as a literal null in the text and no parameter is added.
            if (value == null)
                sql += ", \"" + name + "\" = null ";
            else
            {
                sql += ", \"" + name + "\" = @" + name;
                parameters.Add(name, value);
            }
        }
        /// <summary>
        /// Only fills parameters; the INSERT text must already name each placeholder. Null is
        /// stored as DBNull.Value, so the key still exists, the placeholder still gets a parameter,
        /// and the column receives SQL NULL.
        /// </summary>
        protected static void AddInsertParameter(Hashtable parameters, String name, Object value)
        {
            if (value != null)
                parameters.Add(name, value);
            else
                parameters.Add(name, DBNull.Value);
        }
        /// <summary>
        /// Throws for a null connection. With open false it only checks, which leaves opening to a
        /// data adapter; with open true it opens a connection that is not already open and leaves
        /// an open one as it is.
        /// </summary>
        private static void openDataBase(NpgsqlConnection conexion, Boolean open)
        {
            if (conexion == null) throw new Exception("No se ha inicializado la conexión.");
            if (open && conexion.State != ConnectionState.Open) conexion.Open();
        }
        /// <summary>
        /// Closes any connection that is not already Closed. The plain helpers call this in
        /// finally, so a connection they were handed ends closed after each call, even one the
        /// caller had opened.
        /// </summary>
        private static void closeDataBase(NpgsqlConnection conexion)
        {
            if (conexion == null) throw new Exception("No se ha inicializado la conexión.");
            if (conexion.State != ConnectionState.Closed) conexion.Close();
        }
        /// <summary>
        /// Only a connection whose runtime type name is exactly Npgsql.NpgsqlConnection gets a
        /// command; any other type throws. The command has sql as its text and no parameters yet.
        /// </summary>
        private static NpgsqlCommand GetCommand(String sql, NpgsqlConnection conexion)
        {
            switch (conexion.GetType().ToString())
            {
                case "Npgsql.NpgsqlConnection":
                    return new NpgsqlCommand(sql, conexion);

                default: throw new Exception("Opción no válida.");
            }
        }
        /// <summary>
        /// Same type check as the two-argument GetCommand, but the command is also bound to
        /// transaccion, which may be null.
        /// </summary>
        private static NpgsqlCommand GetCommand(String sql, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            switch (conexion.GetType().ToString())
            {
                case "Npgsql.NpgsqlConnection":
                    return new NpgsqlCommand(sql, conexion, transaccion);
                default: throw new Exception("Opción no válida.");
            }
        }
        /// <summary>
        /// Builds the same command as GetCommand; the identity helpers then read the first column
        /// of the first row from it with ExecuteScalar.
        /// </summary>
        private static NpgsqlCommand GetCommandForIdentity(String sql, NpgsqlConnection conexion)
        {
            switch (conexion.GetType().ToString())
            {
                case "Npgsql.NpgsqlConnection":
                    return new NpgsqlCommand(sql, conexion);

                default:
                    throw new Exception("Opción no válida.");
            }
        }
        private static NpgsqlCommand GetCommandForIdentity(String sql, NpgsqlConnection conexion, NpgsqlTransaction transaccion)
        {
            switch (conexion.GetType().ToString())
            {
                case "Npgsql.NpgsqlConnection":
                    return new NpgsqlCommand(sql, conexion, transaccion);
                default:
                    throw new Exception("Opción no válida.");
            }
        }

        /// <summary>
        /// Wraps one Hashtable entry as a named parameter whose name is the key, written without
        /// the @ that the SQL text puts before it.
        /// </summary>
        private static NpgsqlParameter GetParameter(NpgsqlConnection conexion, String nombre, Object valor)
        {
            // A null conexion yields a null parameter. Callers replace a null conexion with one of
            // their own before this is reached.
            if (conexion != null)
                return new NpgsqlParameter(nombre, valor);
            return null;
        }

        /// <summary>
        /// The adapter uses comando as its select command, so Fill runs it and copies the returned
        /// rows into the DataSet.
        /// </summary>
        private static NpgsqlDataAdapter GetAdapter(NpgsqlCommand comando)
        {
            return new NpgsqlDataAdapter(comando);
        }


        /// <summary>
        /// This returns a new connection on CadenaConexion, not yet open.
        /// </summary>
        public NpgsqlConnection CreaConexion()
        {
            return new NpgsqlConnection(CadenaConexion);

        }
        /// <summary>
        /// Commits and returns true; a null transaction returns false and does nothing. An error
        /// from Commit is not caught here and reaches the caller.
        /// </summary>
        public bool FinalizarTransaccion(NpgsqlTransaction Transaccion)
        {
            if (Transaccion != null)
            {
                Transaccion.Commit();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rolls back and returns true; a null transaction returns false. An error from Rollback
        /// reaches the caller.
        /// </summary>
        public bool DeshacerTransaccion(NpgsqlTransaction Transaccion)
        {
            if (Transaccion != null)
            {
                Transaccion.Rollback();
                return true;
            }
            return false;
        }

        /// <summary>
        /// A transaction starts with its connection's BeginTransaction; this returns true when one
        /// is given and leaves it as it is. A null transaction returns false.
        /// </summary>
        public bool IniciarTransaccion(NpgsqlTransaction Transaccion)
        {
            if (Transaccion != null)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Runs a query and returns its rows, or null with error set to the message and stack
        /// trace. Without a conexion it uses a new one on CadenaConexion; in both cases the
        /// connection is closed in finally, so a caller's connection ends closed.
        /// </summary>
        protected static DataTable GetDataTable(String sql, Hashtable parameters, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, out String error)
        {
            error = String.Empty;


            if (conexion == null) conexion = new NpgsqlConnection(CadenaConexion);
            NpgsqlCommand comando = null;
            DataSet dataSet = new DataSet();
            NpgsqlDataAdapter adapter = null;
            try
            {
                // open is false because Fill opens a closed connection itself and closes it again,
                // and leaves an already open one open.
                openDataBase(conexion, false);
                comando = GetCommand(sql, conexion);
                // 1800 seconds is half an hour; the transactional overload keeps the default
                // timeout.
                comando.CommandTimeout = 1800;
                if (parameters != null)
                {
                    // Hashtable order is not fixed, but each value is bound by name, so the order
                    // does not matter.
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                
                adapter = GetAdapter(comando);
                // registrosPagina 0 means no paging. Otherwise paginaInicial counts pages from 0:
                // page 2 with 20 rows a page skips 40 rows and keeps at most the next 20.
                if (registrosPagina!=0)
                    adapter.Fill(dataSet, paginaInicial * registrosPagina, registrosPagina, "Tabla");
                else
                    adapter.Fill(dataSet);
                // The paged Fill names its table Tabla and the unpaged one uses the default name,
                // so the table is read by index, which works for both.
                return dataSet.Tables[0];
            }
            catch (Exception e)
            {
                // The exception is turned into text and a null result, so callers must test for
                // null instead of catching.
                error = e.Message + " " + e.StackTrace;
                return null;
            }
            finally
            {
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }
                if (adapter != null)
                {
                    adapter.Dispose();
                }
                closeDataBase(conexion);

            }
        }
        /// <summary>
        /// Uses conexion if given, else the transaction's connection, else the shared _db. Nothing
        /// here closes it, so the connection and any transaction stay usable for later calls; on
        /// failure error holds only the message, with no stack trace.
        /// </summary>
        protected static DataTable GetDataTable(String sql, Hashtable parameters, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = (transaccion == null) ? _db : transaccion.Connection;
            NpgsqlCommand comando = null;
            DataSet dataSet = new DataSet();
            NpgsqlDataAdapter adapter = null;
            try
            {
                openDataBase(conexion, false);
                // The command joins transaccion, so its query sees changes made earlier in the
                // same transaction.
                comando = GetCommand(sql, conexion, transaccion);
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }

                adapter = GetAdapter(comando);
                if (registrosPagina != 0)
                    adapter.Fill(dataSet, paginaInicial * registrosPagina, registrosPagina, "Tabla");
                else
                    adapter.Fill(dataSet);

                return dataSet.Tables[0];
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
            finally
            {
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }
                if (adapter != null) adapter.Dispose();

            }
        }
        /// <summary>
        /// Runs a statement such as INSERT, UPDATE or DELETE and returns the count from
        /// ExecuteNonQuery, or -1 with error set. The connection is opened here and closed in
        /// finally, whether it was made here or passed in.
        /// </summary>
        protected static int ExecuteNonQuery(String sql, Hashtable parameters, NpgsqlConnection conexion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = new NpgsqlConnection(CadenaConexion);

            NpgsqlCommand comando = null;
            try
            {
                openDataBase(conexion, true);
                comando = GetCommand(sql, conexion);
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                return comando.ExecuteNonQuery();
            }
            catch (NpgsqlException e)
            {
                error = "Ocurrió un error al ejecutar comando, verifique que el registro no esta siendo referenciado en otro lugar. <!-- SQL error: " + e.Message + "-->";
                error = "Ocurrió un error al ejecutar comando,"+sql +"\n"+ e.Message + "\n" + e.StackTrace;

                return -1;
            }
            catch (Exception e)
            {
                // Failures other than NpgsqlException, such as a connection type GetCommand
                // rejects, report the SQL text, the message and the stack trace.
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;
                return -1;
            }
            finally
            {
                closeDataBase(conexion);
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }

            }
        }
        /// <summary>
        /// Picks the connection as the transactional GetDataTable does, opens it if closed, and
        /// never closes it. Whether the change stays is decided later by FinalizarTransaccion or
        /// DeshacerTransaccion on the same transaction.
        /// </summary>
        protected static int ExecuteNonQuery(String sql, Hashtable parameters, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = (transaccion == null) ? _db : transaccion.Connection;

            NpgsqlCommand comando = null;
            try
            {
                openDataBase(conexion, true);
                comando = GetCommand(sql, conexion, transaccion);
                comando.Transaction = transaccion;
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                return comando.ExecuteNonQuery();
            }
            catch (NpgsqlException e)
            {
                error = "Ocurrió un error al ejecutar comando, verifique que el registro no esta siendo referenciado en otro lugar. <!-- SQL error: " + e.Message + "-->";
                error = "Ocurrió un error al ejecutar comando," + sql + "\n" + e.Message + "\n" + e.StackTrace;

                return -1;
            }
            catch (Exception e)
            {
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;
                return -1;
            }
            finally
            {
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }

            }
        }

        /// <summary>
        /// For an INSERT that returns its new key, such as one ending in RETURNING id.
        /// ExecuteScalar reads the first column of the first row and Convert.ToInt64 widens it, so
        /// a returned 17 gives 17. A statement that returns no row yields null, which Convert turns
        /// into 0; a failure gives -1.
        /// </summary>
        protected static long ExecuteNonQueryIdentity(String sql, Hashtable parameters, NpgsqlConnection conexion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = new NpgsqlConnection(CadenaConexion);

            NpgsqlCommand comando = null;
            try
            {
                openDataBase(conexion, true);
                comando = GetCommandForIdentity(sql, conexion);
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                return Convert.ToInt64(comando.ExecuteScalar());
            }
            catch (Exception e)
            {
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;

                return -1;
            }
            finally
            {
                closeDataBase(conexion);
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }

            }
        }
        /// <summary>
        /// Transactional form of the identity insert. The connection is chosen as in the other
        /// transactional overloads and left open, and other sessions see the new row only once the
        /// transaction commits.
        /// </summary>
        protected static long ExecuteNonQueryIdentity(String sql, Hashtable parameters, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = (transaccion == null) ? _db : transaccion.Connection;
            NpgsqlCommand comando = null;
            try
            {
                openDataBase(conexion, true);
                comando = GetCommandForIdentity(sql, conexion, transaccion);
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                return Convert.ToInt64(comando.ExecuteScalar());
            }
            catch (Exception e)
            {
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;

                return -1;
            }
            finally
            {
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }

            }
        }

        /// <summary>
        /// Returns the first column of the first row, null when the query yields no row, and also
        /// null with error set on failure. A null result alone does not tell these apart, so check
        /// error.
        /// </summary>
        protected static Object ExecuteScalar(String sql, Hashtable parameters, NpgsqlConnection conexion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = new NpgsqlConnection(CadenaConexion);
            NpgsqlCommand comando = null;
            try
            {
                openDataBase(conexion, true);
                comando = GetCommand(sql, conexion);
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                return comando.ExecuteScalar();
            }
            catch (Exception e)
            {
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;

                return null;
            }
            finally
            {
                closeDataBase(conexion);
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }

            }
        }
        /// <summary>
        /// Transactional form of ExecuteScalar. It reads through transaccion, so it sees
        /// uncommitted changes of the same transaction, and it leaves the connection open.
        /// </summary>
        protected static Object ExecuteScalar(String sql, Hashtable parameters, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = (transaccion == null) ? _db : transaccion.Connection;
            NpgsqlCommand comando = null;
            try
            {
                openDataBase(conexion, true);
                comando = GetCommand(sql, conexion, transaccion);
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                return comando.ExecuteScalar();
            }
            catch (Exception e)
            {
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;

                return null;
            }
            finally
            {
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }

            }
        }

        /// <summary>
        /// Campos is split before the try, so a null Campos throws to the caller instead of being
        /// swallowed. Names must match column names exactly, case included, with no spaces trimmed:
        /// "Id, Nombre" keeps "Id" but drops "Nombre" because " Nombre" matches nothing. Any later
        /// failure, such as a bad RowFilter expression, is thrown to the caller too.
        /// </summary>
        public static DataTable CopiaTabla(DataTable Datos, String Campos, String Condicion)
        {

            string[] CampoArreglo = Campos.Split(',');
            string descartadas = "";
            DataTable Nueva = new DataTable();
            try
            {
                // The work runs on a copy, so setting RowFilter and removing columns leave Datos
                // untouched.
                DataTable Copia = Datos.Copy();
                //filtro las columnas
                if (!String.IsNullOrEmpty(Condicion)) Copia.DefaultView.RowFilter = Condicion;
                // An empty Campos skips this step, so every column is kept.
                if (!String.IsNullOrEmpty(Campos))
                {
                    // Columns not named in Campos are gathered into descartadas. With columns Id,
                    // Nombre and Precio and Campos "Id,Nombre", descartadas becomes "Precio,".
                    foreach (DataColumn dc in Copia.Columns)
                    {
                        int pedida = 0;
                        foreach (string Col in CampoArreglo)
                        {
                            if (dc.ColumnName == Col)
                                pedida = 1;
                        }
                        if (pedida == 0)
                            descartadas = descartadas + dc.ColumnName + ",";
                    }
                    // The trailing comma leaves an empty last entry, which Contains rejects, so
                    // only real columns are removed. Removal runs in a second loop because the
                    // Columns collection may not change while foreach walks it.
                    CampoArreglo = descartadas.Split(',');
                    foreach (string col in CampoArreglo)
                    {
                        if (Copia.Columns.Contains(col)) Copia.Columns.Remove(col);
                    }
                }
                // ToTable(true) keeps only the rows that pass the filter and drops rows that
                // repeat across the remaining columns: two rows with the same Nombre but different
                // Id become one once Id is removed.
                Nueva = Copia.DefaultView.ToTable(true);
            }
            catch (Exception)
            {
                throw;
            }
            return Nueva;
        }
        /// <summary>
        /// Calls a stored procedure by name. With CommandType StoredProcedure, sql is the function
        /// name and each Hashtable entry becomes an argument. Returns the count from
        /// ExecuteNonQuery or -1 with error set, and the connection is closed in finally, as in the
        /// other plain helpers.
        /// </summary>
        protected static int ExeStoredProcedure(String sql, Hashtable parameters, NpgsqlConnection conexion, out String error)
        {
            error = String.Empty;
            if (conexion == null) conexion = new NpgsqlConnection(CadenaConexion);

            NpgsqlCommand comando = null;
            try
            {
                openDataBase(conexion, true);
                comando = GetCommand(sql, conexion);
                // 180 seconds, shorter than the half hour the plain GetDataTable allows.
                comando.CommandTimeout = 180;
                comando.CommandType = System.Data.CommandType.StoredProcedure;
                comando.CommandText = sql;
                if (parameters != null)
                {
                    foreach (String key in parameters.Keys)
                        comando.Parameters.Add(GetParameter(conexion, key, parameters[key]));
                }
                return comando.ExecuteNonQuery();
            }
            catch (NpgsqlException e)
            {
                // A database error gives a short message with the server text inside an HTML
                // comment, which a browser does not display; any other failure gives only
                // e.Message, with neither the SQL text nor a stack trace.
                error = "Verifique los datos que se estan enviando <!-- SQL error: " + e.Message + "-->";
                return -1;
            }
            catch (Exception e)
            {
                error = e.Message;
                return -1;
            }
            finally
            {
                closeDataBase(conexion);
                if (comando != null)
                {
                    comando.Parameters.Clear();
                    comando.Dispose();
                }

            }
        }
    }
}
