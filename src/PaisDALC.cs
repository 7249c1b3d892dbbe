/*
 * Reads, inserts, updates and deletes rows of the quoted "Pais" table over an Npgsql connection,
 * with each operation offered with and without a caller-supplied transaction. The instance methods
 * satisfy IDALC and forward to static methods ending in S, first wrapping a plain id into a Filtro
 * on Id_Pais where needed. Each static method builds parameterized SQL through the inherited
 * AddWhereParameter, AddUpdateParameter or AddInsertParameter helpers, which share one Hashtable
 * of parameters per call. It then runs the SQL through GetDataTable, ExecuteNonQuery or
 * ExecuteNonQueryIdentity. Failures caught inside the try blocks become text in the out error
 * string plus a null or -1 result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
    #region PaisDALC

    /// <summary>
    /// Holds no fields of its own: connection and transaction always come from the caller, so the
    /// static methods work without an instance and leave commit or rollback to the caller.
    /// </summary>
    public class PaisDALC : BaseDALC, IDALC
    {
        /// <summary>
        /// Obtiene lista de Pais
        /// </summary>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            // Passing a null transaction makes getListS pick the GetDataTable overload that takes
            // no transaction.
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }
        
        /// <summary>
        /// Obtiene lista de Pais
        /// </summary>
        public static List<Pais> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Collects the parameters that AddWhereParameter registers for each criterion; the
            // same table travels with the SQL text to GetDataTable.
            Hashtable tablaParametros = new Hashtable();
		    string condicionWhere = string.Empty;
          
		    // A null filtro leaves condicionWhere empty, so the select reads every row of Pais,
		    // limited only by the paging values.
		    if (filtro != null) {
			    foreach(Criterio criterio in filtro.criterios)
				    AddWhereParameter(tablaParametros, criterio, ref condicionWhere);
			    // When criterioAvanzado is present, the first four characters of the criteria text
			    // are kept and sit between it and the criteria. Otherwise Substring(4) cuts them.
			    // E.g. advanced text A and criteria text T give " Where A" + T, while no advanced
			    // text gives " Where " + T.Substring(4). criterioAvanzado goes into the SQL as
			    // literal text, not as a parameter.
			    if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				    condicionWhere = " Where " + filtro.criterioAvanzado + condicionWhere;
			    else if (condicionWhere != string.Empty)
				    condicionWhere = " Where " + condicionWhere.Substring(4);
		    }
		    // Paging values are not part of this text; they go to GetDataTable as separate
		    // arguments.
		    string sql = "Select \"Pais\".\"Id_Pais\", \"Pais\".\"CodigoPais\", \"Pais\".\"NombrePais\", \"Pais\".\"Usuario\", \"Pais\".\"Estado\" From \"Pais\" " + condicionWhere;
            try
            {
                // Assigned first so error is definitely set on the success path; GetDataTable then
                // overwrites it through its own out parameter.
                error = string.Empty;
                List<Pais> lista = new List<Pais>();
                DataTable tabla = null;
                if (transaccion == null)
                    tabla = GetDataTable(sql, tablaParametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    tabla = GetDataTable(sql, tablaParametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                // A null table returns null rather than an empty list, so callers must tell null
                // (failure, message in error) from an empty list (no matching rows).
                if (tabla == null) return null;
                // Each row is turned into a Pais by Pais.getObject, keeping the row order of the
                // table.
                foreach(DataRow row in tabla.Rows) 
                    lista.Add(Pais.getObject(row));
                    
                return lista;
            } catch (Exception e) {
                // The message starts with the SQL text that failed, followed by the exception
                // message and stack trace; any partly filled list is dropped.
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Obtiene datatable retornado por el select de Pais
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Builds the same filter and select as getListS but hands back the DataTable without
            // converting rows, so callers read the columns by name themselves.
            Hashtable tablaParametros = new Hashtable();
		    string condicionWhere = string.Empty;
          
		    if (filtro != null) {
			    foreach(Criterio criterio in filtro.criterios)
				    AddWhereParameter(tablaParametros, criterio, ref condicionWhere);
			    if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
				    condicionWhere = " Where " + filtro.criterioAvanzado + condicionWhere;
			    else if (condicionWhere != string.Empty)
				    condicionWhere = " Where " + condicionWhere.Substring(4);
		    }
		    string sql = "Select \"Pais\".\"Id_Pais\", \"Pais\".\"CodigoPais\", \"Pais\".\"NombrePais\", \"Pais\".\"Usuario\", \"Pais\".\"Estado\" From \"Pais\" " + condicionWhere;
            try
            {
                error = string.Empty;
                DataTable tabla = null;
                if (transaccion == null)
                    tabla = GetDataTable(sql, tablaParametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    tabla = GetDataTable(sql, tablaParametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                    
                // A null table from GetDataTable is returned as is, with its message left in
                // error.
                return tabla;
            } catch (Exception e) {
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;
                return null;
            }
        }


        /// <summary>
        /// Obtiene elemento de Pais
        /// </summary>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The IDALC entry point always reads without a transaction.
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Obtiene elemento de Pais
        /// </summary>
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            // Wraps the id in a one-criterion filter, Id_Pais equal to idFiltro, so at most one
            // row can match a unique key.
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, idFiltro));
            return getElementS(filtro, conexion, null, out error);
        }
       
        /// <summary>
        /// Obtiene elemento de Pais
        /// </summary>
        public static Pais getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable tablaParametros = new Hashtable();
            string condicionWhere = string.Empty;
          
            if (filtro != null) {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(tablaParametros, criterio, ref condicionWhere);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    condicionWhere = " Where " + filtro.criterioAvanzado + condicionWhere;
                else if (condicionWhere != string.Empty)
                    condicionWhere = " Where " + condicionWhere.Substring(4);
            }
            string sql = "Select \"Pais\".\"Id_Pais\", \"Pais\".\"CodigoPais\", \"Pais\".\"NombrePais\", \"Pais\".\"Usuario\", \"Pais\".\"Estado\" From \"Pais\" " + condicionWhere;
            try
            {
				error = string.Empty;
                DataTable table = null;
                
                // Paging arguments 0 and 0 are passed because a single element is wanted, not a
                // page.
                if (transaccion == null)
                    table = GetDataTable(sql, tablaParametros, 0, 0, conexion, out error);
                else
                    table = GetDataTable(sql, tablaParametros, 0, 0, conexion, transaccion, out error);
                // Only exactly one matching row yields an object. Zero rows and several rows both
                // fall through to return null without a message from this method, so a null with
                // empty error means not found or not unique.
                if (table != null && table.Rows.Count == 1)
                    return Pais.getObject(table.Rows[0]);
            } catch (Exception e) {
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;
            }
            // Also reached after a caught exception, in which case error holds the SQL and
            // exception details.
            return null;
        }
        
        /// <summary>
        /// Elimina un registro de Pais
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // Deletes by key through the filter path, so the empty-filter guard in deleteS applies
            // here too.
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Elimina un registro de Pais
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Elimina registro(s) de Pais
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, out error);
        }
        
        /// <summary>
        /// Elimina registro(s) de Pais
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Elimina registro(s) de Pais
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable tablaParametros = new Hashtable();
            string parameterWHere = string.Empty;

            if (filtro != null) {
                foreach(Criterio criterio in filtro.criterios)
                    AddWhereParameter(tablaParametros, criterio, ref parameterWHere);
                // Both branches prefix " And " (five characters), and the later Substring(4) cuts
                // " And" again, leaving one leading space. E.g. criteria text T without advanced
                // text ends as "Delete From \"Pais\" Where " + " " + T.Substring(4).
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    parameterWHere = " And " + filtro.criterioAvanzado + parameterWHere;
                else if (parameterWHere != string.Empty)
                    parameterWHere = " And " + parameterWHere.Substring(4);
            }
            // A null filter, or one with no criteria and no advanced text, returns -1 before any
            // SQL runs, so this method never issues a Delete without a Where clause.
            if (parameterWHere == string.Empty) {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            // The variable is reused for the whole statement, so the catch below reports the full
            // Delete text.
            parameterWHere = "Delete From \"Pais\" Where " + parameterWHere.Substring(4);
            try
			{
                // The value from ExecuteNonQuery is returned unchanged, and error is filled by
                // that call.
                return ExecuteNonQuery(parameterWHere, tablaParametros, conexion, out error);
            } catch (Exception e) {
				error = parameterWHere + "\n" + e.Message + "\n" + e.StackTrace;
                return -1;
            }
        }
        
        /// <summary>
        /// Elimina registro(s) de Pais
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same building and empty-filter guard as the overload above, but ExecuteNonQuery
            // receives the transaction so the delete joins the caller's unit of work.
            Hashtable tablaParametros = new Hashtable();
            string parameterWHere = string.Empty;

            if (filtro != null) {
                foreach(Criterio criterio in filtro.criterios)
                    AddWhereParameter(tablaParametros, criterio, ref parameterWHere);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    parameterWHere = " And " + filtro.criterioAvanzado + parameterWHere;
                else if (parameterWHere != string.Empty)
                    parameterWHere = " And " + parameterWHere.Substring(4);
            }
            if (parameterWHere == string.Empty) {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            parameterWHere = "Delete From \"Pais\" Where " + parameterWHere.Substring(4);
            try
			{
                return ExecuteNonQuery(parameterWHere, tablaParametros, conexion, transaccion, out error);
            } catch (Exception e) {
				error = parameterWHere + "\n" + e.Message + "\n" + e.StackTrace;
                return -1;
            }
        }
        
        /// <summary>
        /// Actualiza un registro de Pais
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The cast sits outside any try, so an entity that is not a Pais throws
            // InvalidCastException to the caller instead of filling error.
            return updateS((Pais)_objeto, filtro, conexion, out error);
        }
        
        /// <summary>
        /// Actualiza un registro de Pais
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS((Pais)_objeto, filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Actualiza un registro de Pais
        /// </summary>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            // Updates by key: the filter is Id_Pais equal to idFiltro, and only the flagged fields
            // of _objeto are written.
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((Pais)_objeto, filtro, conexion, out error);
        }
        
        /// <summary>
        /// Actualiza un registro de Pais
        /// </summary>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(Pais.nuevoCriterio(Pais.Elemento.Id_Pais, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((Pais)_objeto, filtro, conexion, transaccion, out error);
        }
        
        /// <summary>
        /// Actualiza un registro de Pais
        /// </summary>
        public static int updateS(Pais objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable tablaParametros = new Hashtable();
            string condicionDatos = string.Empty;
            string condicionWhere = string.Empty;
            // Only properties whose bSet flag is true enter the Set list, so unflagged columns
            // keep their stored values. Id_Pais is never part of the list, so this method cannot
            // change the key.
            if (objeto != null)
            {
                
                if (objeto.bSetCodigoPais)
                    AddUpdateParameter(tablaParametros, "CodigoPais", objeto.CodigoPais, ref condicionDatos);
                if (objeto.bSetNombrePais)
                    AddUpdateParameter(tablaParametros, "NombrePais", objeto.NombrePais, ref condicionDatos);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(tablaParametros, "Usuario", objeto.Usuario, ref condicionDatos);
                if (objeto.bSetEstado)
                    AddUpdateParameter(tablaParametros, "Estado", objeto.Estado, ref condicionDatos);
            }
            if (filtro != null)
            {
                foreach(Criterio criterio in filtro.criterios)
                    AddWhereParameter(tablaParametros, criterio, ref condicionWhere);
                // Same Where building as the selects: the first four characters of the criteria
                // text are kept after criterioAvanzado and cut otherwise.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    condicionWhere = " Where " + filtro.criterioAvanzado + condicionWhere;
                else if (condicionWhere != string.Empty)
                    condicionWhere = " Where " + condicionWhere.Substring(4);
            }
            // Both parts must be non-empty. An object with no flagged fields, a null object, or a
            // missing filter returns -1 with no SQL run, so an Update never touches every row of
            // the table.
            if (string.IsNullOrEmpty(condicionDatos) || string.IsNullOrEmpty(condicionWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
			{
                // Substring(1) drops the first character of condicionDatos before it follows Set,
                // while condicionWhere already begins with " Where ".
                return ExecuteNonQuery("Update \"Pais\" Set " + condicionDatos.Substring(1) + condicionWhere, tablaParametros, conexion, out error);
            } catch (Exception e) {
                // The statement text is rebuilt here so the message shows exactly the SQL that
                // failed.
                error = "Update \"Pais\" Set " + condicionDatos.Substring(1) + condicionWhere + "\n" + e.Message + "\n" + e.StackTrace;
                return -1;
            }
        }
        
        /// <summary>
        /// Actualiza un registro de Pais
        /// </summary>
        public static int updateS(Pais objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable tablaParametros = new Hashtable();
            string condicionDatos = string.Empty;
            string condicionWhere = string.Empty;
            // Same flag-driven Set list as the overload without a transaction; only the
            // ExecuteNonQuery call differs.
            if (objeto != null)
            {
                
                if (objeto.bSetCodigoPais)
                    AddUpdateParameter(tablaParametros, "CodigoPais", objeto.CodigoPais, ref condicionDatos);
                if (objeto.bSetNombrePais)
                    AddUpdateParameter(tablaParametros, "NombrePais", objeto.NombrePais, ref condicionDatos);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(tablaParametros, "Usuario", objeto.Usuario, ref condicionDatos);
                if (objeto.bSetEstado)
                    AddUpdateParameter(tablaParametros, "Estado", objeto.Estado, ref condicionDatos);
            }
            if (filtro != null)
            {
                foreach(Criterio criterio in filtro.criterios)
                    AddWhereParameter(tablaParametros, criterio, ref condicionWhere);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    condicionWhere = " Where " + filtro.criterioAvanzado + condicionWhere;
                else if (condicionWhere != string.Empty)
                    condicionWhere = " Where " + condicionWhere.Substring(4);
            }
            if (string.IsNullOrEmpty(condicionDatos) || string.IsNullOrEmpty(condicionWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
			{
                // The transaction is passed on, so the update commits or rolls back with the
                // caller's other work.
                return ExecuteNonQuery("Update \"Pais\" Set " + condicionDatos.Substring(1) + condicionWhere, tablaParametros, conexion, transaccion, out error);
            } catch (Exception e) {
                error = "Update \"Pais\" Set " + condicionDatos.Substring(1) + condicionWhere + "\n" + e.Message + "\n" + e.StackTrace;
                return -1;
            }
        }
        
        /// <summary>
        /// Inserta un regitro en Pais
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            return createS((Pais)_objeto, conexion, out error);
        }

        /// <summary>
        /// Inserta un regitro en Pais
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS((Pais)_objeto, conexion, transaccion, out error);
        }

        /// <summary>
        /// Inserta un regitro en Pais
        /// </summary>
        public static long createS(Pais objeto, NpgsqlConnection conexion, out string error)
        {
            // A null object returns -1 at once, before any parameters or SQL are built.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable tablaParametros = new Hashtable();
            // Every column, Id_Pais included, is bound by name; the Id_Pais parameter stays in
            // tablaParametros even when the statement below stops using it.
            string sql = "Insert Into \"Pais\"(\"Id_Pais\", \"CodigoPais\", \"NombrePais\", \"Usuario\", \"Estado\") Values (@Id_Pais, @CodigoPais, @NombrePais, @Usuario, @Estado) ";
            AddInsertParameter(tablaParametros, "Id_Pais", objeto.Id_Pais);
            AddInsertParameter(tablaParametros, "CodigoPais", objeto.CodigoPais);
            AddInsertParameter(tablaParametros, "NombrePais", objeto.NombrePais);
            AddInsertParameter(tablaParametros, "Usuario", objeto.Usuario);
            AddInsertParameter(tablaParametros, "Estado", objeto.Estado);
            try {
                // With an Id_Pais value, the key is inserted as given and ExecuteNonQuery's result
                // is returned. Without one, the column and its placeholder are removed, and
                // Returning "Id_Pais" lets the database-assigned key come back through
                // ExecuteNonQueryIdentity.
                if(objeto.Id_Pais.HasValue)
				{
					return ExecuteNonQuery(sql, tablaParametros, conexion, out error);
				}
				else
				{
					// Each Replace matches once. The column list becomes ( "CodigoPais",
					// "NombrePais", ...), the values become ( @CodigoPais, ...), and the trailing
					// space after @Estado) gives "... @Estado) Returning "Id_Pais"".
					sql = sql.Replace("\"Id_Pais\",", "").Replace("@Id_Pais,", "") + "Returning \"Id_Pais\"";
					return ExecuteNonQueryIdentity(sql, tablaParametros, conexion, out error);
				}
            } catch (Exception e) {
                // sql may already be the rewritten Returning form, so the message shows the
                // statement that actually ran.
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
            }
        }
        
        /// <summary>
        /// Inserta un regitro en Pais
        /// </summary>
        public static long createS(Pais objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same null guard, parameter binding and key choice as the overload without a
            // transaction.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable tablaParametros = new Hashtable();
            string sql = "Insert Into \"Pais\"(\"Id_Pais\", \"CodigoPais\", \"NombrePais\", \"Usuario\", \"Estado\") Values (@Id_Pais, @CodigoPais, @NombrePais, @Usuario, @Estado) ";
            AddInsertParameter(tablaParametros, "Id_Pais", objeto.Id_Pais);
            AddInsertParameter(tablaParametros, "CodigoPais", objeto.CodigoPais);
            AddInsertParameter(tablaParametros, "NombrePais", objeto.NombrePais);
            AddInsertParameter(tablaParametros, "Usuario", objeto.Usuario);
            AddInsertParameter(tablaParametros, "Estado", objeto.Estado);
            try {
                if(objeto.Id_Pais.HasValue)
				{
					return ExecuteNonQuery(sql, tablaParametros, conexion, transaccion, out error);
				}
				else
				{
					// The same rewrite as above drops Id_Pais and appends Returning, so the
					// generated key is read inside the caller's transaction.
					sql = sql.Replace("\"Id_Pais\",", "").Replace("@Id_Pais,", "") + "Returning \"Id_Pais\"";
					return ExecuteNonQueryIdentity(sql, tablaParametros, conexion, transaccion, out error);
				}
            } catch (Exception e) {
                // The stack trace follows the failing SQL text; -1 tells the caller that no key or
                // row count is available.
                error = sql + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
            }
        }
    }
    #endregion
}
