/*
 * Builds and runs dynamic SQL against the quoted "Parametro" table through Npgsql for select,
 * delete, update and insert. Instance methods satisfy IDALC by wrapping a row id into a Filtro or
 * casting IEntity to Parametro. They then delegate to static methods whose names end in S, each
 * offered with and without a transaction. Those static methods use inherited helpers to turn
 * Filtro criteria into WHERE text plus a Hashtable of values, then pass both to inherited
 * execution helpers. Exceptions caught there become an error string holding the SQL, message and
 * stack trace, with null or -1 returned instead.
 */
#pragma warning disable 1591, 1573

using System;
using System.Data;
using System.Text;							// Cadenas de caracter, StringBuilder
using System.Collections;					// Hashtable
using System.Collections.Generic;			// List

using System.Reflection;					// rutinas para obtener informacion de objetos tipo class
using System.ComponentModel;					// atributos personalizados
using System.Runtime.CompilerServices;


#region // Using de DALC tradicional
using System.Collections.Specialized;		// StringCollection

using Npgsql;
#endregion

namespace WebFront
{
    /// <summary>
    /// Implementación para acceso DALC tradicional (SQL dinámico)
    /// </summary>
    public class ParametroDALC:BaseDALC, IDALC
    {
        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <param name="filtro">Criterios para la consulta a la base de datos</param>
        /// <param name="paginaInicial">Página inicial a retornar.</param>
        /// <param name="registrosPagina">Registros por página a retornar.</param>
        /// <param name="conexion">Objeto de referencia a la conexión a la base de datos.</param>
        /// <param name="error">Retorna información de error en caso que ocurriera.</param>
        /// <returns>Lista de elementos para el objeto actual</returns>
        public System.Collections.IList getList(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, out string error)
        {
            // Passes a null transaction, so getListS takes the GetDataTable overload without one;
            // the List<Parametro> goes back through the non-generic IList interface.
            return (IList)getListS(filtro,  paginaInicial,  registrosPagina,  conexion, null, out  error);
        }

        /// <summary>
        /// Builds a SELECT of all eight columns, appends the WHERE text derived from filtro,
        /// fetches the requested page and maps each DataRow with Parametro.getObject. A null filtro
        /// adds no WHERE clause, so no row is excluded. Returns null when GetDataTable returns null
        /// or any step throws.
        /// </summary>
        public static List<WebFront.Parametro> getListS(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Collects the values AddWhereParameter records for each criterion; the same table is
            // passed to GetDataTable so the WHERE text and its values travel together.
            Hashtable				parametros	= new Hashtable();
            string					where		= string.Empty;
            string					query		= null;

            if (filtro != null)
            {
                // Each criterion appends to where through AddWhereParameter; the Substring(4)
                // below drops the first four characters of the accumulated text, so that text must
                // start with a four-character joiner that only makes sense between conditions.
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref where);
                // When criterioAvanzado is present it goes first as raw SQL text and the criterion
                // text follows unchanged, keeping its leading joiner to link it to the advanced
                // text. Otherwise only the first joiner is cut off. With neither criteria nor
                // advanced text, where stays empty and the query has no filter.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    where = " Where " + filtro.criterioAvanzado + where;
                else if (where != string.Empty)
                    where = " Where " + where.Substring(4);
            }

            // The eight columns are listed explicitly, and where, which begins with " Where "
            // whenever it is not empty, is appended directly after the table name.
            query = 
                "Select " +
                    "\"Parametro\".\"Id_Parametro\", " + 
                    "\"Parametro\".\"CodigoEmpresa\", " + 
                    "\"Parametro\".\"Aplicacion\", " + 
                    "\"Parametro\".\"CodigoParametro\", " + 
                    "\"Parametro\".\"Descripcion\", " + 
                    "\"Parametro\".\"Valor\", " + 
                    "\"Parametro\".\"Usuario\", " + 
                    "\"Parametro\".\"Estado\" From \"Parametro\" " + where;
            try
            {
                // Cleared before the call so a successful run reports an empty error; GetDataTable
                // must then assign it again through its own out parameter.
                error = string.Empty;
                List<Parametro> result = new List<Parametro>();
                DataTable table = null;

                // Choosing the overload by transaccion lets the same method run inside a caller's
                // transaction or on the bare connection.
                if (transaccion == null)
                    table = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, out  error);
                else
                    table = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, transaccion, out  error);

                // A null table returns null rather than an empty list, leaving error as
                // GetDataTable set it; an empty list means the query ran and matched nothing.
                if (table == null) return null;
                foreach (DataRow dr in table.Rows)
                    result.Add(Parametro.getObject(dr));

                return result;
            }
            catch (Exception ex)
            {
                // The failed SQL text is put ahead of the message and stack trace so the caller
                // can see which statement broke; parameter values are not part of it.
                error = query + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }

        }

        /// <summary>
        /// Same filter and query building as getListS, but the DataTable from GetDataTable is
        /// returned as is, without mapping rows to Parametro objects; null means failure.
        /// </summary>
        public static System.Data.DataTable getListDS(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable				parametros	= new Hashtable();
            string					where		= string.Empty;
            string					query		= null;

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref where);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    where = " Where " + filtro.criterioAvanzado + where;
                else if (where != string.Empty)
                    where = " Where " + where.Substring(4);
            }

            query = 
                "Select " +
                    "\"Parametro\".\"Id_Parametro\", " + 
                    "\"Parametro\".\"CodigoEmpresa\", " + 
                    "\"Parametro\".\"Aplicacion\", " + 
                    "\"Parametro\".\"CodigoParametro\", " + 
                    "\"Parametro\".\"Descripcion\", " + 
                    "\"Parametro\".\"Valor\", " + 
                    "\"Parametro\".\"Usuario\", " + 
                    "\"Parametro\".\"Estado\" From \"Parametro\" " + where;
            try
            {
                error = string.Empty;

                DataTable result = null;

                if (transaccion == null)
                    result = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, out  error);
                else
                    result = GetDataTable(query, parametros, paginaInicial, registrosPagina, conexion, transaccion, out  error);

                return result;
            }
            catch (Exception ex)
            {
                error = query + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }

        }


        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <returns>Retorna un objeto</returns>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Interface entry for a Filtro lookup; runs on the connection without a transaction.
            return (IEntity)getElementS( filtro,  conexion, null, out  error);
        }
        public IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out string error)
        {
            // Wraps the id in a one-criterion Filtro, Id_Parametro equal to idFiltro, so lookup by
            // key reuses the generic filter path.
            Filtro filtro = new Filtro();
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, idFiltro));
            return (IEntity)getElementS(filtro, conexion, null, out  error);
        }
		/// <summary>
		/// Runs the filtered SELECT and returns a Parametro only when exactly one row comes back,
		/// otherwise null.
		/// </summary>
		public static Parametro getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable				parametros = new Hashtable();
            string					where = string.Empty;
            string					query = null;
            
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref where);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    where = " Where " + filtro.criterioAvanzado + where;
                else if (where != string.Empty)
                    where = " Where " + where.Substring(4);
            }

            query = 
                "Select " +
                    "\"Parametro\".\"Id_Parametro\", " + 
                    "\"Parametro\".\"CodigoEmpresa\", " + 
                    "\"Parametro\".\"Aplicacion\", " + 
                    "\"Parametro\".\"CodigoParametro\", " + 
                    "\"Parametro\".\"Descripcion\", " + 
                    "\"Parametro\".\"Valor\", " + 
                    "\"Parametro\".\"Usuario\", " + 
                    "\"Parametro\".\"Estado\" From \"Parametro\" " + where;
        
            try
            {
                error = string.Empty;
        
                DataTable table = null;
                
                // Both paging arguments are passed as 0 instead of caller values, so this lookup
                // does not take part in the caller's paging.
                if (transaccion == null)
                	table = GetDataTable(query, parametros, 0, 0 , conexion, out  error);
                else
                	table = GetDataTable(query, parametros, 0, 0 , conexion, transaccion, out  error);
                	
                // Zero rows and more than one row both fall through to return null with error left
                // as GetDataTable set it, so a filter matching several rows cannot be told apart
                // from no match by the return value alone.
                if (table != null && table.Rows.Count == 1)
                    return Parametro.getObject(table.Rows[0]);
            }
            catch (Exception ex)
            {
                // Unlike the list methods this catch does not return; control reaches the shared
                // null return below.
                error = query + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            return null;

        }

        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <returns>Entrega informacion de la ejecución</returns>
        public int delete(Int64 idFiltro, NpgsqlConnection conexion, out string error)
        {
            // Deletes by key through a one-criterion Filtro on Id_Parametro, without a
            // transaction.
            Filtro filtro = new Filtro();
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <returns>Entrega informacion de la ejecución</returns>
        public int delete(Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Same key-based delete, run inside the caller's transaction.
            Filtro filtro = new Filtro();
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro , conexion, transaccion, out error);
        }
        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, out error);
        }
        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Deletes the rows matching filtro without a transaction and returns what ExecuteNonQuery
        /// returns, or -1 when it refuses to run or an exception is caught.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable	parametros = new Hashtable();
            string		where = string.Empty;
            
            
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref where);
                // Here the joiner is replaced by " And " instead of " Where ", so that the text
                // can be cut again below. Trace: criterion text J+"X" with a four-character J
                // becomes " And X", then Substring(4) gives " X", so the statement reads Delete
                // From "Parametro" Where  X.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    where = " And " + filtro.criterioAvanzado + where;
                else if (where != string.Empty)
                    where = " And " + where.Substring(4);
            }
            // Refusing an empty where stops a null or empty filter from producing a DELETE with no
            // condition, which would remove every row; -1 comes back with a message saying no
            // filter values were given.
            if (where == string.Empty)
            {
                error = "No se especificaron valores de filtro."; return -1;
            }
            
            where = 
                "Delete From \"Parametro\" " +
                 "Where " + where.Substring(4) ;
			try
            {
        		// The where variable now holds the whole DELETE statement and is passed as the
        		// command text, with parametros supplying the criterion values.
        		return ExecuteNonQuery(where ,parametros ,conexion ,out error);
            }
            catch (Exception ex)
            {
        		// On exception the full DELETE text is reported along with the message and stack
        		// trace, and -1 is returned.
        		error = where + "\n" + ex.Message + "\n" + ex.StackTrace;
        		return -1;
            }
        }

        /// <summary>
        /// Same as the other deleteS, but the DELETE runs inside transaccion, so it commits or
        /// rolls back with the caller's other work.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable	parametros = new Hashtable();
            string		where = string.Empty;
            
            
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref where);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    where = " And " + filtro.criterioAvanzado + where;
                else if (where != string.Empty)
                    where = " And " + where.Substring(4);
            }
            if (where == string.Empty)
            {
                error = "No se especificaron valores de filtro."; return -1;
            }
            
            where = 
                "Delete From \"Parametro\" " +
                 "Where " + where.Substring(4) ;
			try
            {
        		return ExecuteNonQuery(where ,parametros ,conexion, transaccion ,out error);
            }
            catch (Exception ex)
            {
        		error = where + "\n" + ex.Message + "\n" + ex.StackTrace;
        		return -1;
            }
        }
        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <returns>Entrega informacion de la ejecución</returns>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // The explicit cast throws InvalidCastException if _objeto is not a Parametro; this
            // method does not catch it.
            return updateS((Parametro)_objeto, filtro, conexion, out error);
        }


        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <returns>Entrega informacion de la ejecución</returns>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS((Parametro)_objeto, filtro, conexion, transaccion, out error);
        }

        public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out string error)
        {
			// Updates the key row through a filter on Id_Parametro; the object's own Id_Parametro
			// is not written, because updateS has no SET entry for it.
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, idFiltro)); 
			return updateS((Parametro)_objeto, filtro, conexion, out error);
        }

        public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Parametro.nuevoCriterio(Parametro.Elemento.Id_Parametro, Criterio.EOperadorBinario.Igual, idFiltro)); 
			return updateS((Parametro)_objeto, filtro, conexion, transaccion, out error);
        }
		/// <summary>
		/// Builds an UPDATE whose SET list holds only the columns whose bSet flag is true on
		/// objeto, so other columns keep their stored values, and whose WHERE comes from filtro.
		/// </summary>
		public static int updateS(Parametro objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable				parametros	= new Hashtable();
            string					set			= string.Empty;
            string					where		= string.Empty;

            if (objeto != null)
            {
                // Each flag gates one column, and the order of these calls fixes the column order
                // in the SET text; Id_Parametro has no entry, so the key cannot be changed here.
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros,"CodigoEmpresa",objeto.CodigoEmpresa,ref set);
                if (objeto.bSetAplicacion)
                    AddUpdateParameter(parametros,"Aplicacion",objeto.Aplicacion,ref set);
                if (objeto.bSetCodigoParametro)
                    AddUpdateParameter(parametros,"CodigoParametro",objeto.CodigoParametro,ref set);
                if (objeto.bSetDescripcion)
                    AddUpdateParameter(parametros,"Descripcion",objeto.Descripcion,ref set);
                if (objeto.bSetValor)
                    AddUpdateParameter(parametros,"Valor",objeto.Valor,ref set);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros,"Usuario",objeto.Usuario,ref set);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros,"Estado",objeto.Estado,ref set);
            }

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref where);
                // Same WHERE building as the SELECT methods: advanced text first with criteria
                // joined after it, or criteria alone with the first joiner removed.
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    where = " Where " + filtro.criterioAvanzado + where;
                else if (where != string.Empty)
                    where = " Where " + where.Substring(4);
            }

            // An empty set (null objeto or no flag true) or an empty where (null filtro, no
            // criteria and no advanced text) stops the update with -1 and a message, so an UPDATE
            // without a WHERE clause is not run from an empty filter.
            if (string.IsNullOrEmpty(set) || string.IsNullOrEmpty(where))
            {
                error = "No se especificaron valores de actualizacion o filtro."; return -1;
            }
            
            try
            {
                // Substring(1) drops the first character of set, so AddUpdateParameter must begin
                // each assignment with a one-character separator; where already starts with "
                // Where ".
                return ExecuteNonQuery("Update \"Parametro\" Set " + set.Substring(1) + where, parametros, conexion, out  error); 
            }
            catch (Exception ex)
            {
        		// The statement is rebuilt for the error text from the same set and where,
        		// matching the string that was executed.
        		error = "Update \"Parametro\" Set " + set.Substring(1) + where + "\n" + ex.Message + "\n" + ex.StackTrace;
        		return -1;
            }
        }

        /// <summary>
        /// Same as the other updateS, but the UPDATE runs inside transaccion.
        /// </summary>
        public static int updateS(Parametro objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable				parametros	= new Hashtable();
            string					set			= string.Empty;
            string					where		= string.Empty;

            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros,"CodigoEmpresa",objeto.CodigoEmpresa,ref set);
                if (objeto.bSetAplicacion)
                    AddUpdateParameter(parametros,"Aplicacion",objeto.Aplicacion,ref set);
                if (objeto.bSetCodigoParametro)
                    AddUpdateParameter(parametros,"CodigoParametro",objeto.CodigoParametro,ref set);
                if (objeto.bSetDescripcion)
                    AddUpdateParameter(parametros,"Descripcion",objeto.Descripcion,ref set);
                if (objeto.bSetValor)
                    AddUpdateParameter(parametros,"Valor",objeto.Valor,ref set);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros,"Usuario",objeto.Usuario,ref set);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros,"Estado",objeto.Estado,ref set);
            }

            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(parametros, criterio, ref where);
                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    where = " Where " + filtro.criterioAvanzado + where;
                else if (where != string.Empty)
                    where = " Where " + where.Substring(4);
            }

            if (string.IsNullOrEmpty(set) || string.IsNullOrEmpty(where))
            {
                error = "No se especificaron valores de actualizacion o filtro."; return -1;
            }
            
            try
            {
                return ExecuteNonQuery("Update \"Parametro\" Set " + set.Substring(1) + where, parametros, conexion, transaccion, out  error); 
            }
            catch (Exception ex)
            {
        		error = "Update \"Parametro\" Set " + set.Substring(1) + where + "\n" + ex.Message + "\n" + ex.StackTrace;
        		return -1;
            }
        }

        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <returns>Entrega informacion de la ejecución</returns>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            // Casts and inserts without a transaction; a non-Parametro argument throws before
            // createS runs.
            return createS((Parametro)_objeto, conexion, out error);
        }
        /// <summary>
        /// Implementación para acceso DALC tradicional (SQL dinámico)
        /// </summary>
        /// <returns>Entrega informacion de la ejecución</returns>
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS((Parametro)_objeto, conexion, transaccion, out error);
        }
		/// <summary>
		/// Inserts objeto as a new row; a null objeto returns -1 with a message saying no insert
		/// values were given.
		/// </summary>
		public static long createS(Parametro objeto, NpgsqlConnection conexion, out string error)
        {
            Hashtable				parametros = new Hashtable();
			string					query;
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            
			// Every column is inserted whatever the bSet flags say, using @name placeholders that
			// the values added below must fill.
			query = "Insert Into \"Parametro\"(" +
					"\"Id_Parametro\", \"CodigoEmpresa\", \"Aplicacion\", \"CodigoParametro\", \"Descripcion\", \"Valor\", \"Usuario\", \"Estado\") " +
					"Values (" +
					"@Id_Parametro, @CodigoEmpresa, @Aplicacion, @CodigoParametro, @Descripcion, @Valor, @Usuario, @Estado) ";
			AddInsertParameter(parametros ,"Id_Parametro" ,objeto.Id_Parametro); 
			AddInsertParameter(parametros ,"CodigoEmpresa" ,objeto.CodigoEmpresa); 
			AddInsertParameter(parametros ,"Aplicacion" ,objeto.Aplicacion); 
			AddInsertParameter(parametros ,"CodigoParametro" ,objeto.CodigoParametro); 
			AddInsertParameter(parametros ,"Descripcion" ,objeto.Descripcion); 
			AddInsertParameter(parametros ,"Valor" ,objeto.Valor); 
			AddInsertParameter(parametros ,"Usuario" ,objeto.Usuario); 
			AddInsertParameter(parametros ,"Estado" ,objeto.Estado); 
            
            try
            {
            	// With an explicit id the full statement runs and ExecuteNonQuery's result is
            	// returned, since the caller already holds the key.
            	if (objeto.Id_Parametro.HasValue)
					return ExecuteNonQuery(query ,parametros ,conexion ,out error);
				// Without an id the column and its placeholder are stripped so the column takes
				// whatever the table supplies, and Returning "Id_Parametro" lets
				// ExecuteNonQueryIdentity hand that key back. The lists then start with "
				// \"CodigoEmpresa\"" and " @CodigoEmpresa", and the trailing space after the
				// closing parenthesis keeps Returning separated.
				query = query.Replace("\"Id_Parametro\",","").Replace("@Id_Parametro,","") + "Returning \"Id_Parametro\"";
				return ExecuteNonQueryIdentity(query ,parametros ,conexion ,out error);
            }
            catch (Exception ex)
            {
        		// If the exception comes after the rewrite, the reported SQL is the rewritten
        		// statement with the Returning clause.
        		error = query + "\n" + ex.Message + "\n" + ex.StackTrace;
        		return -1;
            }
        }


        /// <summary>
        /// Same insert logic as the other createS, with both the explicit-id path and the
        /// returned-key path bound to transaccion.
        /// </summary>
        public static long createS(Parametro objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable				parametros = new Hashtable();
			string					query;
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            
			query = "Insert Into \"Parametro\"(" +
					"\"Id_Parametro\", \"CodigoEmpresa\", \"Aplicacion\", \"CodigoParametro\", \"Descripcion\", \"Valor\", \"Usuario\", \"Estado\") " +
					"Values (" +
					"@Id_Parametro, @CodigoEmpresa, @Aplicacion, @CodigoParametro, @Descripcion, @Valor, @Usuario, @Estado) ";
			AddInsertParameter(parametros ,"Id_Parametro" ,objeto.Id_Parametro); 
			AddInsertParameter(parametros ,"CodigoEmpresa" ,objeto.CodigoEmpresa); 
			AddInsertParameter(parametros ,"Aplicacion" ,objeto.Aplicacion); 
			AddInsertParameter(parametros ,"CodigoParametro" ,objeto.CodigoParametro); 
			AddInsertParameter(parametros ,"Descripcion" ,objeto.Descripcion); 
			AddInsertParameter(parametros ,"Valor" ,objeto.Valor); 
			AddInsertParameter(parametros ,"Usuario" ,objeto.Usuario); 
			AddInsertParameter(parametros ,"Estado" ,objeto.Estado); 
            
            try
            {
            	if (objeto.Id_Parametro.HasValue)
					return ExecuteNonQuery(query ,parametros ,conexion,transaccion ,out error);
				query = query.Replace("\"Id_Parametro\",","").Replace("@Id_Parametro,","") + "Returning \"Id_Parametro\"";
				return ExecuteNonQueryIdentity(query ,parametros ,conexion ,transaccion, out error);
            }
            catch (Exception ex)
            {
        		error = query + "\n" + ex.Message + "\n" + ex.StackTrace;
        		return -1;
            }
        }
    }
}
#pragma warning restore 1591
