/*
 * Reads, inserts, updates and deletes rows of the "ResolucionFacturacion" table through Npgsql,
 * and turns each row into a ResolucionFacturacion with getObject. The instance methods satisfy
 * IDALC and forward to static ...S methods. Those build a parameter Hashtable and a WHERE or SET
 * fragment from a Filtro or an entity, then pass the SQL to the BaseDALC helpers GetDataTable,
 * ExecuteNonQuery and ExecuteNonQueryIdentity. Each static operation comes in a variant with and
 * without an NpgsqlTransaction and calls the matching helper overload. Failures come back through
 * the out error string, with null or -1 as the return value, except for the casts in the IDALC
 * wrappers, which run outside any try.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using System.Data;
using Npgsql;
namespace WebFront{
    /// <summary>
    /// Keeps no state of its own: every call builds fresh parameters and SQL, so the connection and
    /// optional transaction passed in decide where each statement runs.
    /// </summary>
    public class ResolucionFacturacionDALC : BaseDALC, IDALC{
		#region IDALC Members

		/// <summary>
		/// IDALC list entry point; it runs without a transaction and returns getListS's
		/// List&lt;ResolucionFacturacion&gt; as a non-generic IList, or null on failure.
		/// </summary>
		public IList getList(WebFront.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error){
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}
		/// <summary>
		/// Selects the twelve columns, filtered by filtro and paged by paginaInicial and
		/// registrosPagina, which are handed unchanged to GetDataTable. A null filtro adds no WHERE
		/// clause. Null means GetDataTable gave no table or something threw; an empty list means
		/// the query ran and matched nothing.
		/// </summary>
		public static List<ResolucionFacturacion> getListS(WebFront.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
			Hashtable parametros = new Hashtable();
			string where = string.Empty;

			if(filtro!=null){
				// AddWhereParameter appends one condition per criterio to where and stores its
				// value in parametros, so the SQL text and the parameter table grow together.
				foreach(WebFront.Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros,criterio,ref where);
				// With criterioAvanzado set, that expression comes first and the criteria text is
				// appended after it unchanged. Otherwise the first four characters of the criteria
				// text are dropped before " Where " is prefixed. If both are empty, where stays
				// empty and the query has no WHERE clause.
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					where = " Where " + filtro.criterioAvanzado + where;
				else if(where!=string.Empty)
					where = " Where " + where.Substring(4);
			}

			// The error messages below reuse this string, so a logged failure shows the assembled
			// statement but not the values held in parametros.
			string sql="Select \"ResolucionFacturacion\".\"Id_ResolucionFacturacion\", \"ResolucionFacturacion\".\"CodigoEmpresa\", \"ResolucionFacturacion\".\"CodigoResolucion\", \"ResolucionFacturacion\".\"FechaResolucion\", \"ResolucionFacturacion\".\"NombreResolucion\", \"ResolucionFacturacion\".\"NumeroInicial\", \"ResolucionFacturacion\".\"Numerofinal\", \"ResolucionFacturacion\".\"FechaVencimiento\", \"ResolucionFacturacion\".\"Observaciones\", \"ResolucionFacturacion\".\"Prefijo\", \"ResolucionFacturacion\".\"Usuario\", \"ResolucionFacturacion\".\"Estado\" From \"ResolucionFacturacion\" "+
								"" + where;
			try{
				// An out parameter must be assigned on every path; GetDataTable reassigns it
				// through its own out argument just below.
				error=string.Empty;

				List<ResolucionFacturacion> collection=new List<ResolucionFacturacion>();
				DataTable table=null;

                // A null transaccion selects the helper overload without a transaction; otherwise
                // the query runs inside the caller's transaction on the same connection.
                if (transaccion == null)
                    table = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    table = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

                // A null table is passed back as null, not as an empty list, together with
                // whatever error text GetDataTable set.
                if (table == null) return null;
                // Each row is mapped by ResolucionFacturacion.getObject. An exception in any row
                // drops the whole list and ends in the catch below.
                foreach (DataRow row in table.Rows)
					collection.Add(ResolucionFacturacion.getObject(row));

				return collection;
			}
			catch(Exception e){
				// The message joins the SQL text, the exception message and the stack trace with
				// newlines; the method then returns null.
				error=sql + "\n" + e.Message + "\n" + e.StackTrace;
			}
			return null;
		}
		/// <summary>
		/// Same filter handling and query as getListS, but returns the DataTable without mapping
		/// rows to entities; null on failure.
		/// </summary>
		public static DataTable getListDS(WebFront.Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error){
			Hashtable parametros = new Hashtable();
			string where = string.Empty;

			if(filtro!=null){
				foreach(WebFront.Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros,criterio,ref where);
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					where = " Where " + filtro.criterioAvanzado + where;
				else if(where!=string.Empty)
					where = " Where " + where.Substring(4);
			}

			string sql="Select \"ResolucionFacturacion\".\"Id_ResolucionFacturacion\", \"ResolucionFacturacion\".\"CodigoEmpresa\", \"ResolucionFacturacion\".\"CodigoResolucion\", \"ResolucionFacturacion\".\"FechaResolucion\", \"ResolucionFacturacion\".\"NombreResolucion\", \"ResolucionFacturacion\".\"NumeroInicial\", \"ResolucionFacturacion\".\"Numerofinal\", \"ResolucionFacturacion\".\"FechaVencimiento\", \"ResolucionFacturacion\".\"Observaciones\", \"ResolucionFacturacion\".\"Prefijo\", \"ResolucionFacturacion\".\"Usuario\", \"ResolucionFacturacion\".\"Estado\" From \"ResolucionFacturacion\" "+
							"" + where;
			try{
				error=string.Empty;

				DataTable table=null;

                if (transaccion == null)
                    table = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    table = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

                return table;
			}
			catch(Exception e){
				error=sql + "\n" + e.Message + "\n" + e.StackTrace;
			}
			return null;
		}

		/// <summary>
		/// IDALC single-element lookup by an arbitrary filter, run without a transaction.
		/// </summary>
		public IEntity getElement(WebFront.Filtro filtro, NpgsqlConnection conexion, out string error){
			return getElementS(filtro, conexion,null, out error);
		}
		/// <summary>
		/// Wraps idFiltro in a one-criterion filter, Id_ResolucionFacturacion equal to idFiltro,
		/// and reuses getElementS.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error){
			Filtro filtro=new Filtro();
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.Igual,idFiltro));
			return getElementS(filtro, conexion,null, out error);
		}
		/// <summary>
		/// Returns an entity only when the query yields exactly one row. Zero rows and several rows
		/// both give null, with error left as GetDataTable set it, so the error text alone does not
		/// tell these cases apart.
		/// </summary>
		public static ResolucionFacturacion getElementS(WebFront.Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error){
			Hashtable parametros=new Hashtable();
			string where = string.Empty;

			if(filtro!=null){
				foreach(WebFront.Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros,criterio,ref where);
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					where = " Where " + filtro.criterioAvanzado + where;
				else if(where!=string.Empty)
					where = " Where " + where.Substring(4);
			}

			string sql="Select \"ResolucionFacturacion\".\"Id_ResolucionFacturacion\", \"ResolucionFacturacion\".\"CodigoEmpresa\", \"ResolucionFacturacion\".\"CodigoResolucion\", \"ResolucionFacturacion\".\"FechaResolucion\", \"ResolucionFacturacion\".\"NombreResolucion\", \"ResolucionFacturacion\".\"NumeroInicial\", \"ResolucionFacturacion\".\"Numerofinal\", \"ResolucionFacturacion\".\"FechaVencimiento\", \"ResolucionFacturacion\".\"Observaciones\", \"ResolucionFacturacion\".\"Prefijo\", \"ResolucionFacturacion\".\"Usuario\", \"ResolucionFacturacion\".\"Estado\" From \"ResolucionFacturacion\" "+
							"" + where;
			try{
				error=string.Empty;

				DataTable table=null;
                // Passes 0 and 0 for the paging arguments instead of caller values.
                if (transaccion == null)
                    table = GetDataTable(sql, parametros, 0, 0, conexion, out error);
                else
                    table = GetDataTable(sql, parametros, 0, 0, conexion, transaccion, out error);
                // Example: a filter that matches two rows gives Rows.Count == 2, skips the return
                // and falls through to null.
                if (table!=null && table.Rows.Count==1)
					return ResolucionFacturacion.getObject(table.Rows[0]);
			}
			catch(Exception e){
				error=sql + "\n" + e.Message + "\n" + e.StackTrace;
			}
			return null;
		}

		/// <summary>
		/// Deletes by id without a transaction by wrapping idFiltro in an equality filter on
		/// Id_ResolucionFacturacion.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error){
			Filtro filtro=new Filtro();
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion, out error);
		}
		/// <summary>
		/// Same id filter as the overload above, but deleteS runs it inside transaccion.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro=new Filtro();
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion,transaccion, out error);
		}
		public int delete(Filtro filtro, NpgsqlConnection conexion, out string error){
			return deleteS(filtro, conexion, out error);
		}
		public int delete(Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error){
			return deleteS(filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Builds the condition like the select methods, but prefixes " And " instead of " Where ".
		/// That prefix is stripped again when the statement is assembled, so the only effect is
		/// that where is non-empty whenever any condition exists.
		/// </summary>
		public static int deleteS(WebFront.Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable parametros=new Hashtable();
			string where = string.Empty;

			if(filtro!=null){
				foreach(WebFront.Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros,criterio,ref where);
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					where = " And " + filtro.criterioAvanzado + where;
				else if(where!=string.Empty)
					where = " And " + where.Substring(4);
			}

			// Refuses to run without a condition. A null filtro, or one with no criteria and no
			// criterioAvanzado, returns -1 instead of issuing a DELETE with no WHERE clause.
			if(where==string.Empty)
			{
				error="No se especificaron valores de filtro.";
				return -1;
			}

			// Example: criteria text W becomes " And " + W.Substring(4); Substring(4) then removes
			// " And", so "Where " is followed by " " + W.Substring(4).
			string sql="Delete From \"ResolucionFacturacion\" Where " + where.Substring(4);

			try
			{
				// Returns whatever ExecuteNonQuery yields. This method also returns -1 itself for
				// the empty-filter refusal and for caught exceptions.
				return ExecuteNonQuery(sql, parametros, conexion, out error);
			}
			catch(Exception e)
			{
				error=sql+"\n"+e.Message+"\n"+e.StackTrace;
			}
			
			return -1;
		}
		/// <summary>
		/// Transactional twin of deleteS: identical SQL and refusal rule, run through the
		/// ExecuteNonQuery overload that takes transaccion.
		/// </summary>
		public static int deleteS(WebFront.Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros=new Hashtable();
			string where = string.Empty;

			if(filtro!=null){
				foreach(WebFront.Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros,criterio,ref where);
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					where = " And " + filtro.criterioAvanzado + where;
				else if(where!=string.Empty)
					where = " And " + where.Substring(4);
			}

			if(where==string.Empty)
			{
				error="No se especificaron valores de filtro.";
				return -1;
			}

			string sql="Delete From \"ResolucionFacturacion\" Where " + where.Substring(4);

			try
			{
				return ExecuteNonQuery(sql, parametros, conexion,transaccion, out error);
			}
			catch(Exception e)
			{
				error=sql+"\n"+e.Message+"\n"+e.StackTrace;
			}
			
			return -1;
		}

		/// <summary>
		/// The IDALC update wrappers cast _objeto to ResolucionFacturacion before forwarding.
		/// Another IEntity type throws InvalidCastException here, outside updateS's try. A null
		/// _objeto casts to null, leaves sets empty and yields -1.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error){
			return updateS((ResolucionFacturacion)_objeto, filtro, conexion, out error);
		}
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error){
			return updateS((ResolucionFacturacion)_objeto, filtro, conexion,transaccion, out error);
		}

		/// <summary>
		/// Id-based update: the equality filter on Id_ResolucionFacturacion is the only condition,
		/// so only rows with that id are changed.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro=new Filtro();
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.Igual,idFiltro));
			return updateS((ResolucionFacturacion)_objeto, filtro, conexion, out error);
		}
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro=new Filtro();
			filtro.criterios.Add(ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Id_ResolucionFacturacion,Criterio.EOperadorBinario.Igual,idFiltro));
			return updateS((ResolucionFacturacion)_objeto, filtro, conexion,transaccion, out error);
		}

		/// <summary>
		/// Partial update: only columns whose bSet flag is true enter the SET list, so unflagged
		/// properties keep their stored values. A null objeto, or one with no flags set, leaves
		/// sets empty and returns -1 without touching the database.
		/// </summary>
		public static int updateS(ResolucionFacturacion objeto, WebFront.Filtro filtro, NpgsqlConnection conexion, out string error){
			Hashtable parametros=new Hashtable();
			string sets = string.Empty;
			string where = string.Empty;

			if(objeto!=null){
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref sets);
                if (objeto.bSetCodigoResolucion)
                    AddUpdateParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion, ref sets);
                if (objeto.bSetFechaResolucion)
                    AddUpdateParameter(parametros, "FechaResolucion", objeto.FechaResolucion, ref sets);
                if (objeto.bSetNombreResolucion)
                    AddUpdateParameter(parametros, "NombreResolucion", objeto.NombreResolucion, ref sets);
                if (objeto.bSetNumeroInicial)
                    AddUpdateParameter(parametros, "NumeroInicial", objeto.NumeroInicial, ref sets);
                if (objeto.bSetNumerofinal)
                    AddUpdateParameter(parametros, "Numerofinal", objeto.Numerofinal, ref sets);
                if (objeto.bSetFechaVencimiento)
                    AddUpdateParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento, ref sets);
                if (objeto.bSetObservaciones)
                    AddUpdateParameter(parametros, "Observaciones", objeto.Observaciones, ref sets);
                if (objeto.bSetPrefijo)
                    AddUpdateParameter(parametros, "Prefijo", objeto.Prefijo, ref sets);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sets);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sets);
            }
			// The WHERE clause is built as in getListS, after the SET entries, and both write into
			// the same parametros table.
			if(filtro!=null){
				foreach(WebFront.Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros,criterio,ref where);
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					where = " Where " + filtro.criterioAvanzado + where;
				else if(where!=string.Empty)
					where = " Where " + where.Substring(4);
			}

			// Both parts are required. Without sets there is nothing to write, and without where
			// every row would be updated, so either one missing returns -1 with this message.
			if(string.IsNullOrEmpty(sets) || string.IsNullOrEmpty(where)){
				error="No se especificaron valores de actualizacion o filtro.";
				return -1;
			}

			// Substring(1) drops the first character of the text AddUpdateParameter accumulated
			// before it follows " Set ".
			string sql="Update \"ResolucionFacturacion\" Set " + sets.Substring(1) + where;

			try{
				return ExecuteNonQuery(sql, parametros, conexion, out error);
			}
			catch(Exception e){
				// Rebuilds the same text as sql, so the message shows the statement that failed.
				error="Update \"ResolucionFacturacion\" Set " + sets.Substring(1) + where + "\n" + e.Message + "\n" + e.StackTrace;
			}
			
			return -1;
		}
		/// <summary>
		/// Transactional twin of updateS with the same flag and filter rules; only the
		/// ExecuteNonQuery overload differs.
		/// </summary>
		public static int updateS(ResolucionFacturacion objeto, WebFront.Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error){
			Hashtable parametros=new Hashtable();
			string sets = string.Empty;
			string where = string.Empty;

			if(objeto!=null){
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref sets);
                if (objeto.bSetCodigoResolucion)
                    AddUpdateParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion, ref sets);
                if (objeto.bSetFechaResolucion)
                    AddUpdateParameter(parametros, "FechaResolucion", objeto.FechaResolucion, ref sets);
                if (objeto.bSetNombreResolucion)
                    AddUpdateParameter(parametros, "NombreResolucion", objeto.NombreResolucion, ref sets);
                if (objeto.bSetNumeroInicial)
                    AddUpdateParameter(parametros, "NumeroInicial", objeto.NumeroInicial, ref sets);
                if (objeto.bSetNumerofinal)
                    AddUpdateParameter(parametros, "Numerofinal", objeto.Numerofinal, ref sets);
                if (objeto.bSetFechaVencimiento)
                    AddUpdateParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento, ref sets);
                if (objeto.bSetObservaciones)
                    AddUpdateParameter(parametros, "Observaciones", objeto.Observaciones, ref sets);
                if (objeto.bSetPrefijo)
                    AddUpdateParameter(parametros, "Prefijo", objeto.Prefijo, ref sets);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref sets);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref sets);
            }
			if(filtro!=null){
				foreach(WebFront.Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros,criterio,ref where);
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					where = " Where " + filtro.criterioAvanzado + where;
				else if(where!=string.Empty)
					where = " Where " + where.Substring(4);
			}

			if(string.IsNullOrEmpty(sets) || string.IsNullOrEmpty(where))
			{
				error="No se especificaron valores de actualizacion o filtro.";
				return -1;
			}

			string sql="Update \"ResolucionFacturacion\" Set " + sets.Substring(1) + where;

			try{
				return ExecuteNonQuery(sql, parametros, conexion,transaccion, out error);
			}
			catch(Exception e){
				error="Update \"ResolucionFacturacion\" Set " + sets.Substring(1) + where + "\n" + e.Message + "\n" + e.StackTrace;
			}

			return -1;
		}

		/// <summary>
		/// IDALC create wrappers; an entity of another type throws on the cast before createS runs.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error){
			return createS((ResolucionFacturacion)_objeto, conexion, out error);
		}
		public long create(IEntity _objeto, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error){
			return createS((ResolucionFacturacion)_objeto, conexion,transaccion, out error);
		}
		/// <summary>
		/// Inserts a row with all twelve columns. Every property goes into parametros regardless of
		/// the bSet flags that updateS checks.
		/// </summary>
		public static long createS(ResolucionFacturacion objeto, NpgsqlConnection conexion, out string error){
			// A null objeto returns -1 before any SQL or parameters are built.
			if(objeto==null)
			{
				error="No se especificaron valores de inserción.";
				return -1;
			}

			Hashtable parametros=new Hashtable();
			string sql = "Insert Into \"ResolucionFacturacion\"(\"Id_ResolucionFacturacion\", \"CodigoEmpresa\", \"CodigoResolucion\", \"FechaResolucion\", \"NombreResolucion\", \"NumeroInicial\", \"Numerofinal\", \"FechaVencimiento\", \"Observaciones\", \"Prefijo\", \"Usuario\", \"Estado\") Values (@Id_ResolucionFacturacion, @CodigoEmpresa, @CodigoResolucion, @FechaResolucion, @NombreResolucion, @NumeroInicial, @Numerofinal, @FechaVencimiento, @Observaciones, @Prefijo, @Usuario, @Estado) ";

			AddInsertParameter(parametros, "Id_ResolucionFacturacion", objeto.Id_ResolucionFacturacion);
			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
			AddInsertParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion);
			AddInsertParameter(parametros, "FechaResolucion", objeto.FechaResolucion);
			AddInsertParameter(parametros, "NombreResolucion", objeto.NombreResolucion);
			AddInsertParameter(parametros, "NumeroInicial", objeto.NumeroInicial);
			AddInsertParameter(parametros, "Numerofinal", objeto.Numerofinal);
			AddInsertParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento);
			AddInsertParameter(parametros, "Observaciones", objeto.Observaciones);
			AddInsertParameter(parametros, "Prefijo", objeto.Prefijo);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);

			try{
				// With an id supplied, the row is inserted with that id and the method returns
				// ExecuteNonQuery's result, not the id itself.
				if(objeto.Id_ResolucionFacturacion.HasValue)
					return ExecuteNonQuery(sql, parametros, conexion, out error);
				else{
					// Without an id, exact-text Replace calls remove the id column and its
					// placeholder, each with its trailing comma, and a Returning clause is
					// appended after the trailing space of the Values list. Moving the id to the
					// last column, where no comma follows, would break this match. The Id entry
					// stays in parametros although the SQL no longer refers to it.
					sql=sql.Replace("\"Id_ResolucionFacturacion\",","").Replace("@Id_ResolucionFacturacion,","") + "Returning \"Id_ResolucionFacturacion\"";
					// ExecuteNonQueryIdentity runs the statement, and its result becomes createS's
					// long return value.
					return ExecuteNonQueryIdentity(sql, parametros, conexion, out error);
				}
			}
			catch(Exception e){
				// When the id was absent, sql already holds the rewritten statement, so the
				// message shows the text that actually ran.
				error=sql + "\n" + e.Message + "\n" + e.StackTrace;
			}

			return -1;
		}
		/// <summary>
		/// Transactional twin of createS: same insert and id branching, with transaccion passed to
		/// both helpers.
		/// </summary>
		public static long createS(ResolucionFacturacion objeto, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error){
			if(objeto==null)
			{
				error="No se especificaron valores de inserción.";
				return -1;
			}

			Hashtable parametros=new Hashtable();
			string sql = "Insert Into \"ResolucionFacturacion\"(\"Id_ResolucionFacturacion\", \"CodigoEmpresa\", \"CodigoResolucion\", \"FechaResolucion\", \"NombreResolucion\", \"NumeroInicial\", \"Numerofinal\", \"FechaVencimiento\", \"Observaciones\", \"Prefijo\", \"Usuario\", \"Estado\") Values (@Id_ResolucionFacturacion, @CodigoEmpresa, @CodigoResolucion, @FechaResolucion, @NombreResolucion, @NumeroInicial, @Numerofinal, @FechaVencimiento, @Observaciones, @Prefijo, @Usuario, @Estado) ";

			AddInsertParameter(parametros, "Id_ResolucionFacturacion", objeto.Id_ResolucionFacturacion);
			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
			AddInsertParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion);
			AddInsertParameter(parametros, "FechaResolucion", objeto.FechaResolucion);
			AddInsertParameter(parametros, "NombreResolucion", objeto.NombreResolucion);
			AddInsertParameter(parametros, "NumeroInicial", objeto.NumeroInicial);
			AddInsertParameter(parametros, "Numerofinal", objeto.Numerofinal);
			AddInsertParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento);
			AddInsertParameter(parametros, "Observaciones", objeto.Observaciones);
			AddInsertParameter(parametros, "Prefijo", objeto.Prefijo);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);

            // Same two branches as createS; only the helper overloads taking transaccion differ.
            try{
				if(objeto.Id_ResolucionFacturacion.HasValue)
					return ExecuteNonQuery(sql, parametros,conexion,transaccion, out error);
				else{
					sql=sql.Replace("\"Id_ResolucionFacturacion\",","").Replace("@Id_ResolucionFacturacion,","") + "Returning \"Id_ResolucionFacturacion\"";
					return ExecuteNonQueryIdentity(sql, parametros,conexion, transaccion, out error);
				}
			}
			catch(Exception e){
				error=sql + "\n" + e.Message + "\n" + e.StackTrace;
			}

			return -1;
		}

		#endregion
	}
}
