/*
 * Reads, deletes, updates and inserts rows of the PostgreSQL table "FacturaElectronica" through
 * Npgsql. Each operation builds SQL text from a Filtro's criteria and the entity's fields, and
 * collects the parameter values in a Hashtable. It then hands both to the inherited BaseDALC
 * helpers GetDataTable, ExecuteNonQuery or ExecuteNonQueryIdentity. The instance methods meet
 * IDALC and forward to the static methods ending in S, passing null or a caller-owned
 * NpgsqlTransaction. Most failures come back through the out string error plus a null or -1
 * sentinel, not as exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
  /// <summary>
  /// Holds no fields, so every method works only on its arguments and the inherited helpers. The
  /// eighteen-column list is repeated in the three select builders, the two insert builders and the
  /// two update builders, so a schema change has to be made in each copy.
  /// </summary>
  public class FacturaElectronicaDALC : BaseDALC,IDALC
	{
    #region Recuperar Colección de Objetos FacturaElectronica
		/// <summary>
		/// IDALC entry point that always runs without a transaction by passing null. It returns
		/// getListS's List&lt;FacturaElectronica&gt; typed as IList, or null when the query failed.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
	 }
	
		/// <summary>
		/// Selects all eighteen columns, narrowed by the filter and paged through GetDataTable with
		/// paginaInicial and registrosPagina. Each row becomes an entity via
		/// FacturaElectronica.getObject. A null filter, or one with no criteria and no advanced
		/// text, gives no Where clause, so every row is read subject only to paging.
		/// </summary>
		public static List<FacturaElectronica> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// Parameter values are gathered by name while the criteria text grows, so the SQL and
			// its values reach GetDataTable together.
			Hashtable htParameters = new Hashtable();
			string sWhere = string.Empty;
			string sSQL;

			if (filtro != null)
			{
				// Each criterion appends its own text fragment to sWhere and its value to
				// htParameters, so the criteria order is the order in the SQL.
				foreach (Criterio objCriterio in filtro.criterios)
					BaseDALC.AddWhereParameter(htParameters, objCriterio, ref sWhere);

				// Advanced text goes first and verbatim into the SQL, and the criteria fragments
				// keep their leading four-character joiner, which links them to it. Without
				// advanced text, Substring(4) strips that joiner. For example, fragments written
				// as jA then jB (j being the four characters) become " Where A" followed by jB.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    {
                            sWhere = " Where " + filtro.criterioAvanzado + sWhere;
                    }
				else if (sWhere != string.Empty)
                    {
                            sWhere = " Where " + sWhere.Substring(4);
                    }

			}

			sSQL = "Select "+
			"\"FacturaElectronica\".\"Id_FacturaElectronica\", \"FacturaElectronica\".\"CodigoEmpresa\", \"FacturaElectronica\".\"Sucursal\", "+
			"\"FacturaElectronica\".\"Tipo\", \"FacturaElectronica\".\"Numero\", \"FacturaElectronica\".\"CodigoTercero\", \"FacturaElectronica\".\"FechaFactura\", \"FacturaElectronica\".\"TipoSoporte\", \"FacturaElectronica\".\"NumeroSoporte\", \"FacturaElectronica\".\"CUFE\", \"FacturaElectronica\".\"Descripcion\", "+
			"\"FacturaElectronica\".\"Respuesta\", \"FacturaElectronica\".\"Mensaje\", \"FacturaElectronica\".\"FechaEnvio\", \"FacturaElectronica\".\"Intentos\", \"FacturaElectronica\".\"Usuario\", \"FacturaElectronica\".\"Estado\", \"FacturaElectronica\".\"Clase\" From \"FacturaElectronica\" "+ sWhere;

			try
			{
				// Cleared first so a successful call ends with an empty string; GetDataTable then
				// overwrites it through its own out parameter.
				error		 = string.Empty;
				List<FacturaElectronica> lista = new List<FacturaElectronica>();
				DataTable dtbResultado = null;

				// Picks the GetDataTable overload by whether a transaction was supplied; both take
				// the same SQL, parameters and paging.
				if (transaccion == null)
					dtbResultado = GetDataTable(sSQL, htParameters, paginaInicial, registrosPagina, conexion, out error);
				else
					dtbResultado = GetDataTable(sSQL, htParameters, paginaInicial, registrosPagina, conexion, transaccion, out error);

				// A null table means GetDataTable failed and has already set error. Returning null
				// lets callers tell a failure from a query that matched nothing, which yields an
				// empty list.
				if (dtbResultado == null) return null;
				foreach (DataRow dr in dtbResultado.Rows)
					lista.Add(FacturaElectronica.getObject(dr));
				
				return lista;
			}
			catch (Exception ex)
			{
				// Any exception, including one thrown while getObject converts a row, is reported
				// as the SQL text, message and stack trace joined by newlines, with null as the
				// result.
				error = sSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
				return null;
			}
		}
		
		/// <summary>
		/// Same filter handling and same select as getListS, but it returns the raw DataTable
		/// without mapping rows to entities. A null table from GetDataTable is passed straight
		/// through, with error as GetDataTable left it.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string sWhere = string.Empty;
			string sSQL;

			if (filtro != null)
			{
				foreach (Criterio objCriterio in filtro.criterios)
					BaseDALC.AddWhereParameter(htParameters, objCriterio, ref sWhere);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    {
                            sWhere = " Where " + filtro.criterioAvanzado + sWhere;
                    }
				else if (sWhere != string.Empty)
                    {
                            sWhere = " Where " + sWhere.Substring(4);
                    }
			}

			sSQL = "Select "+
			"\"FacturaElectronica\".\"Id_FacturaElectronica\", \"FacturaElectronica\".\"CodigoEmpresa\", \"FacturaElectronica\".\"Sucursal\", "+
			"\"FacturaElectronica\".\"Tipo\", \"FacturaElectronica\".\"Numero\", \"FacturaElectronica\".\"CodigoTercero\", \"FacturaElectronica\".\"FechaFactura\", \"FacturaElectronica\".\"TipoSoporte\", \"FacturaElectronica\".\"NumeroSoporte\", \"FacturaElectronica\".\"CUFE\", \"FacturaElectronica\".\"Descripcion\", "+
			"\"FacturaElectronica\".\"Respuesta\", \"FacturaElectronica\".\"Mensaje\", \"FacturaElectronica\".\"FechaEnvio\", \"FacturaElectronica\".\"Intentos\", \"FacturaElectronica\".\"Usuario\", \"FacturaElectronica\".\"Estado\", \"FacturaElectronica\".\"Clase\" From \"FacturaElectronica\" "+ sWhere;

			try
			{
				error = string.Empty;
				DataTable dtbResultado = null;	

				if (transaccion == null)
					dtbResultado = GetDataTable(sSQL, htParameters, paginaInicial, registrosPagina, conexion, out error);
				else
					dtbResultado = GetDataTable(sSQL, htParameters, paginaInicial, registrosPagina, conexion, transaccion, out error);

				return dtbResultado;
			}
			catch (Exception ex)
			{
				error = sSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
				return null;
			}
		}
    #endregion
    #region Recuperar Objeto FacturaElectronica
		/// <summary>
		/// Single-row lookup by filter for IDALC, always outside a transaction.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion,out string error)
		{
			return getElementS(filtro, conexion, null, out error);
		}

    /// <summary>
    /// Wraps the key in a one-criterion filter, Id_FacturaElectronica Igual idFiltro, and delegates
    /// to getElementS without a transaction.
    /// </summary>
    public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, idFiltro));
      return getElementS(filtro, conexion, null, out error);
    }

		/// <summary>
		/// Runs the same select as getListS but returns one entity only when exactly one row
		/// matches, otherwise null.
		/// </summary>
		public static FacturaElectronica getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string sWhere = string.Empty;
			string sSQL;

			if (filtro != null)
			{
				foreach (Criterio objCriterio in filtro.criterios)
					BaseDALC.AddWhereParameter(htParameters, objCriterio, ref sWhere);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    {
                            sWhere = " Where " + filtro.criterioAvanzado + sWhere;
                    }
				else if (sWhere != string.Empty)
                    {
                            sWhere = " Where " + sWhere.Substring(4);
                    }

			}

			sSQL = "Select "+
			"\"FacturaElectronica\".\"Id_FacturaElectronica\", \"FacturaElectronica\".\"CodigoEmpresa\", \"FacturaElectronica\".\"Sucursal\", "+
			"\"FacturaElectronica\".\"Tipo\", \"FacturaElectronica\".\"Numero\", \"FacturaElectronica\".\"CodigoTercero\", \"FacturaElectronica\".\"FechaFactura\", \"FacturaElectronica\".\"TipoSoporte\", \"FacturaElectronica\".\"NumeroSoporte\", \"FacturaElectronica\".\"CUFE\", \"FacturaElectronica\".\"Descripcion\", "+
			"\"FacturaElectronica\".\"Respuesta\", \"FacturaElectronica\".\"Mensaje\", \"FacturaElectronica\".\"FechaEnvio\", \"FacturaElectronica\".\"Intentos\", \"FacturaElectronica\".\"Usuario\", \"FacturaElectronica\".\"Estado\", \"FacturaElectronica\".\"Clase\" From \"FacturaElectronica\" "+ sWhere;

			try
			{
				error = string.Empty;
				DataTable dtbResultado = null;

				// Passes 0 for both paging arguments instead of caller values, so this lookup
				// never takes page bounds from its callers.
				if(transaccion == null)
					dtbResultado = GetDataTable(sSQL, htParameters, 0, 0, conexion, out error);
				else
					dtbResultado = GetDataTable(sSQL, htParameters, 0, 0, conexion, transaccion, out error);

				if (dtbResultado != null)
				{
					// Zero matching rows and several matching rows both return null with error
					// still empty, so a caller cannot tell not-found from ambiguous by this result
					// alone.
					if (dtbResultado.Rows.Count == 1)
						return FacturaElectronica.getObject(dtbResultado.Rows[0]);
				}
			}
			catch (Exception ex)
			{
				// After recording the failure, control falls through to the shared null return
				// below.
				error = sSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
			}

			return null;
		}
    #endregion
    #region Eliminar Objeto FacturaElectronica
    /// <summary>
    /// Deletes by primary key outside a transaction by building an Id Igual filter for deleteS.
    /// </summary>
    public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, idFiltro));
      return deleteS(filtro, conexion, out error);
    }
    
        /// <summary>
        /// Same key-based delete, run inside the caller's transaction.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
		}
    
        /// <summary>
        /// Filter-based delete outside a transaction, forwarded unchanged.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return deleteS(filtro, conexion, out error);
		}

        /// <summary>
        /// Filter-based delete inside the caller's transaction, forwarded unchanged.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return deleteS(filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Deletes the rows matching the filter, but refuses to run when the filter yields no
		/// condition. A null or empty filter therefore never reaches the database and gets -1 with
		/// an error message instead of an unrestricted Delete.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string sWhere = string.Empty;
			string sSQL;

			if (filtro != null)
			{
				foreach (Criterio objCriterio in filtro.criterios)
					BaseDALC.AddWhereParameter(htParameters, objCriterio, ref sWhere);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    {
                            // Unlike the selects, this prefixes " And " (five characters), and the
                            // Delete text later drops the first four. Trace: advanced text X with
                            // criteria fragment F gives " And X" plus F, then "Where " plus " X"
                            // plus F.
                            sWhere = " And " + filtro.criterioAvanzado + sWhere;
                    }
				else if (sWhere != string.Empty)
                    {
                            // The criteria text loses its own joiner here, then loses the " And"
                            // added here when the Delete statement is built, leaving one space
                            // after Where.
                            sWhere = " And " + sWhere.Substring(4);
                    }
			}

			// This check is what keeps an unfiltered call from deleting the whole table.
			if (sWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}

			sSQL = "Delete From \"FacturaElectronica\" Where "+ sWhere.Substring(4);

			try
			{
				// Returns ExecuteNonQuery's int result as is; -1 from this method also marks a
				// caught exception or a missing filter.
				return ExecuteNonQuery(sSQL, htParameters, conexion, out error);
			}
			catch (Exception ex)
			{
				error = sSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Same filter rules as the non-transactional deleteS, but it runs on the caller's
		/// transaction. It neither commits nor rolls back, so the caller decides the outcome.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string sWhere = string.Empty;
			string sSQL;

			if (filtro != null)
			{
				foreach (Criterio objCriterio in filtro.criterios)
					BaseDALC.AddWhereParameter(htParameters, objCriterio, ref sWhere);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    {
                            sWhere = " And " + filtro.criterioAvanzado + sWhere;
                    }
				else if (sWhere != string.Empty)
                    {
                            sWhere = " And " + sWhere.Substring(4);
                    }
			}

			if (sWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}

			sSQL = "Delete From \"FacturaElectronica\" Where "+ sWhere.Substring(4);

			try
			{
				return ExecuteNonQuery(sSQL, htParameters, conexion, transaccion, out error);
			}
			catch (Exception ex)
			{
				error = sSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}

    #endregion
    #region Actualizar Informacion Del Objeto FacturaElectronica
    /// <summary>
    /// The cast to FacturaElectronica happens outside any try, so passing another IEntity type
    /// throws InvalidCastException instead of returning -1. A null entity passes the cast and is
    /// handled in updateS.
    /// </summary>
    public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      return updateS((FacturaElectronica)_objeto, filtro, conexion, out error);
    }

    /// <summary>
    /// Same as the previous update, run on the caller's transaction; the same cast rule applies.
    /// </summary>
    public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      return updateS((FacturaElectronica)_objeto, filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Key-based update: builds an Id Igual filter so only that row is targeted, then delegates
    /// without a transaction.
    /// </summary>
    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, idFiltro));
      return updateS((FacturaElectronica)_objeto, filtro, conexion, out error);
    }

    /// <summary>
    /// Key-based update within the caller's transaction.
    /// </summary>
    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Id_FacturaElectronica, Criterio.EOperadorBinario.Igual, idFiltro));
      return updateS((FacturaElectronica)_objeto, filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Partial update: only columns whose bSet flag is true enter the Set list, in a fixed column
    /// order. Id_FacturaElectronica is never written. Set and Where parameter values share one
    /// Hashtable and are sent in one statement.
    /// </summary>
    public static int updateS(FacturaElectronica objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string sSet = string.Empty;
			string sWhere = string.Empty;
			if (objeto != null)
			{
				// A field left unflagged keeps its database value even if the entity holds a
				// different one; a null entity leaves sSet empty and ends at the guard.
				if (objeto.bSetCodigoEmpresa)
                BaseDALC.AddUpdateParameter(htParameters, "CodigoEmpresa", objeto.CodigoEmpresa, ref sSet);
				if (objeto.bSetSucursal)
                BaseDALC.AddUpdateParameter(htParameters, "Sucursal", objeto.Sucursal, ref sSet);
				if (objeto.bSetTipo)
                BaseDALC.AddUpdateParameter(htParameters, "Tipo", objeto.Tipo, ref sSet);
				if (objeto.bSetNumero)
                BaseDALC.AddUpdateParameter(htParameters, "Numero", objeto.Numero, ref sSet);
				if (objeto.bSetCodigoTercero)
                BaseDALC.AddUpdateParameter(htParameters, "CodigoTercero", objeto.CodigoTercero, ref sSet);
				if (objeto.bSetFechaFactura)
                BaseDALC.AddUpdateParameter(htParameters, "FechaFactura", objeto.FechaFactura, ref sSet);
				if (objeto.bSetTipoSoporte)
                BaseDALC.AddUpdateParameter(htParameters, "TipoSoporte", objeto.TipoSoporte, ref sSet);
				if (objeto.bSetNumeroSoporte)
                BaseDALC.AddUpdateParameter(htParameters, "NumeroSoporte", objeto.NumeroSoporte, ref sSet);
				if (objeto.bSetCUFE)
                BaseDALC.AddUpdateParameter(htParameters, "CUFE", objeto.CUFE, ref sSet);
				if (objeto.bSetDescripcion)
                BaseDALC.AddUpdateParameter(htParameters, "Descripcion", objeto.Descripcion, ref sSet);
				if (objeto.bSetRespuesta)
                BaseDALC.AddUpdateParameter(htParameters, "Respuesta", objeto.Respuesta, ref sSet);
				if (objeto.bSetMensaje)
                BaseDALC.AddUpdateParameter(htParameters, "Mensaje", objeto.Mensaje, ref sSet);
				if (objeto.bSetFechaEnvio)
                BaseDALC.AddUpdateParameter(htParameters, "FechaEnvio", objeto.FechaEnvio, ref sSet);
				if (objeto.bSetIntentos)
                BaseDALC.AddUpdateParameter(htParameters, "Intentos", objeto.Intentos, ref sSet);
				if (objeto.bSetUsuario)
                BaseDALC.AddUpdateParameter(htParameters, "Usuario", objeto.Usuario, ref sSet);
				if (objeto.bSetEstado)
                BaseDALC.AddUpdateParameter(htParameters, "Estado", objeto.Estado, ref sSet);
				if (objeto.bSetClase)
                BaseDALC.AddUpdateParameter(htParameters, "Clase", objeto.Clase, ref sSet);

			}

			if (filtro != null)
			{
				foreach (Criterio objCriterio in filtro.criterios)
					BaseDALC.AddWhereParameter(htParameters, objCriterio, ref sWhere);

				// Same Where assembly as the selects: advanced text first, otherwise the criteria
				// text with its four-character joiner stripped.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    {
                            sWhere = " Where " + filtro.criterioAvanzado + sWhere;
                    }
				else if (sWhere != string.Empty)
                    {
                            sWhere = " Where " + sWhere.Substring(4);
                    }
			}

			// Needs at least one flagged column and at least one condition. Otherwise it returns
			// -1 without touching the database, so an update never runs across the whole table or
			// with an empty Set.
			if (string.IsNullOrEmpty(sWhere) || string.IsNullOrEmpty(sSet))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}

			// Substring(1) drops the single leading separator of the first set fragment. For
			// example, two flagged columns written as sA then sB become A then sB.
			string sSentence = "Update \"FacturaElectronica\" Set " + sSet.Substring(1) + sWhere;

			try
			{
				return ExecuteNonQuery(sSentence, htParameters, conexion, out error);
			}
			catch (Exception ex)
			{
				error = sSentence + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
        
                /// <summary>
                /// Identical builder to the non-transactional updateS, with execution on the
                /// caller's transaction. It does not commit or roll back.
                /// </summary>
                public static int updateS(FacturaElectronica objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string sSet = string.Empty;
			string sWhere = string.Empty;
			if (objeto != null)
			{
				if (objeto.bSetCodigoEmpresa)
                BaseDALC.AddUpdateParameter(htParameters, "CodigoEmpresa", objeto.CodigoEmpresa, ref sSet);
				if (objeto.bSetSucursal)
                BaseDALC.AddUpdateParameter(htParameters, "Sucursal", objeto.Sucursal, ref sSet);
				if (objeto.bSetTipo)
                BaseDALC.AddUpdateParameter(htParameters, "Tipo", objeto.Tipo, ref sSet);
				if (objeto.bSetNumero)
                BaseDALC.AddUpdateParameter(htParameters, "Numero", objeto.Numero, ref sSet);
				if (objeto.bSetCodigoTercero)
                BaseDALC.AddUpdateParameter(htParameters, "CodigoTercero", objeto.CodigoTercero, ref sSet);
				if (objeto.bSetFechaFactura)
                BaseDALC.AddUpdateParameter(htParameters, "FechaFactura", objeto.FechaFactura, ref sSet);
				if (objeto.bSetTipoSoporte)
                BaseDALC.AddUpdateParameter(htParameters, "TipoSoporte", objeto.TipoSoporte, ref sSet);
				if (objeto.bSetNumeroSoporte)
                BaseDALC.AddUpdateParameter(htParameters, "NumeroSoporte", objeto.NumeroSoporte, ref sSet);
				if (objeto.bSetCUFE)
                BaseDALC.AddUpdateParameter(htParameters, "CUFE", objeto.CUFE, ref sSet);
				if (objeto.bSetDescripcion)
                BaseDALC.AddUpdateParameter(htParameters, "Descripcion", objeto.Descripcion, ref sSet);
				if (objeto.bSetRespuesta)
                BaseDALC.AddUpdateParameter(htParameters, "Respuesta", objeto.Respuesta, ref sSet);
				if (objeto.bSetMensaje)
                BaseDALC.AddUpdateParameter(htParameters, "Mensaje", objeto.Mensaje, ref sSet);
				if (objeto.bSetFechaEnvio)
                BaseDALC.AddUpdateParameter(htParameters, "FechaEnvio", objeto.FechaEnvio, ref sSet);
				if (objeto.bSetIntentos)
                BaseDALC.AddUpdateParameter(htParameters, "Intentos", objeto.Intentos, ref sSet);
				if (objeto.bSetUsuario)
                BaseDALC.AddUpdateParameter(htParameters, "Usuario", objeto.Usuario, ref sSet);
				if (objeto.bSetEstado)
                BaseDALC.AddUpdateParameter(htParameters, "Estado", objeto.Estado, ref sSet);
				if (objeto.bSetClase)
                BaseDALC.AddUpdateParameter(htParameters, "Clase", objeto.Clase, ref sSet);

			}

			if (filtro != null)
			{
				foreach (Criterio objCriterio in filtro.criterios)
					BaseDALC.AddWhereParameter(htParameters, objCriterio, ref sWhere);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    {
                            sWhere = " Where " + filtro.criterioAvanzado + sWhere;
                    }
				else if (sWhere != string.Empty)
                    {
                            sWhere = " Where " + sWhere.Substring(4);
                    }
			}

			if (string.IsNullOrEmpty(sWhere) || string.IsNullOrEmpty(sSet))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}

			string sSentence = "Update \"FacturaElectronica\" Set " + sSet.Substring(1) + sWhere;

			try
			{
				return ExecuteNonQuery(sSentence, htParameters, conexion, transaccion, out error);
			}
			catch (Exception ex)
			{
				error = sSentence + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
    #endregion
   #region Insercion de Objeto Entidad FacturaElectronica
		/// <summary>
		/// Insert entry point for IDALC. The cast sits outside any try, so a wrong entity type
		/// throws rather than returning -1.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS((FacturaElectronica)_objeto, conexion, out error);
		}
        
                /// <summary>
                /// Insert within the caller's transaction, with the same cast rule.
                /// </summary>
                public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((FacturaElectronica)_objeto, conexion, transaccion, out error);
		}

		/// <summary>
		/// Inserts all eighteen columns whatever the bSet flags say, unlike updateS. How the key is
		/// handled depends on whether the entity already carries one. A null entity returns -1 with
		/// a message before any SQL is built.
		/// </summary>
		public static long createS(FacturaElectronica objeto, NpgsqlConnection conexion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}

			Hashtable htParameters = new Hashtable();
			string sSentence = "Insert Into \"FacturaElectronica\"(\"Id_FacturaElectronica\", \"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoTercero\", \"FechaFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"CUFE\", \"Descripcion\", \"Respuesta\", \"Mensaje\", \"FechaEnvio\", \"Intentos\", \"Usuario\", \"Estado\", \"Clase\") "+ 
			"Values (@Id_FacturaElectronica, @CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoTercero, @FechaFactura, @TipoSoporte, @NumeroSoporte, @CUFE, @Descripcion, @Respuesta, @Mensaje, @FechaEnvio, @Intentos, @Usuario, @Estado, @Clase) ";
			
            // The key parameter is added even when it has no value; in that case its placeholder
            // is cut from the text below and the entry stays unused in htParameters.
            BaseDALC.AddInsertParameter(htParameters, "Id_FacturaElectronica", objeto.Id_FacturaElectronica);
            BaseDALC.AddInsertParameter(htParameters, "CodigoEmpresa", objeto.CodigoEmpresa);
            BaseDALC.AddInsertParameter(htParameters, "Sucursal", objeto.Sucursal);
            BaseDALC.AddInsertParameter(htParameters, "Tipo", objeto.Tipo);
            BaseDALC.AddInsertParameter(htParameters, "Numero", objeto.Numero);
            BaseDALC.AddInsertParameter(htParameters, "CodigoTercero", objeto.CodigoTercero);
            BaseDALC.AddInsertParameter(htParameters, "FechaFactura", objeto.FechaFactura);
            BaseDALC.AddInsertParameter(htParameters, "TipoSoporte", objeto.TipoSoporte);
            BaseDALC.AddInsertParameter(htParameters, "NumeroSoporte", objeto.NumeroSoporte);
            BaseDALC.AddInsertParameter(htParameters, "CUFE", objeto.CUFE);
            BaseDALC.AddInsertParameter(htParameters, "Descripcion", objeto.Descripcion);
            BaseDALC.AddInsertParameter(htParameters, "Respuesta", objeto.Respuesta);
            BaseDALC.AddInsertParameter(htParameters, "Mensaje", objeto.Mensaje);
            BaseDALC.AddInsertParameter(htParameters, "FechaEnvio", objeto.FechaEnvio);
            BaseDALC.AddInsertParameter(htParameters, "Intentos", objeto.Intentos);
            BaseDALC.AddInsertParameter(htParameters, "Usuario", objeto.Usuario);
            BaseDALC.AddInsertParameter(htParameters, "Estado", objeto.Estado);
            BaseDALC.AddInsertParameter(htParameters, "Clase", objeto.Clase);

			try
			{
				// With an explicit key, the statement runs as written and the result is
				// ExecuteNonQuery's int widened to long, not the key itself.
				if(objeto.Id_FacturaElectronica.HasValue)
				return ExecuteNonQuery(sSentence, htParameters, conexion, out error);
				else
				{
					// Removes the key column and its placeholder, together with their trailing
					// commas. "(\"Id_FacturaElectronica\", \"CodigoEmpresa\"" becomes "(
					// \"CodigoEmpresa\"" and "(@Id_FacturaElectronica, @CodigoEmpresa" becomes "(
					// @CodigoEmpresa". The trailing space after Values lets the appended Returning
					// clause follow, so the database supplies the key and sends it back through
					// ExecuteNonQueryIdentity.
					sSentence = sSentence.Replace("\"Id_FacturaElectronica\",", "").Replace("@Id_FacturaElectronica,", "") + "Returning \"Id_FacturaElectronica\"";
					return ExecuteNonQueryIdentity(sSentence, htParameters, conexion, out error);
				}
			}
			catch (Exception ex)
			{
				// When the key was absent, the reported SQL is the rewritten statement with the
				// Returning clause, since sSentence was reassigned before execution.
				error = sSentence + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
        
        /// <summary>
        /// Same insert logic as the non-transactional createS, run on the caller's transaction. The
        /// explicit-key and generated-key paths each use the transactional helper overload.
        /// </summary>
        public static long createS(FacturaElectronica objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}

			Hashtable htParameters = new Hashtable();
			string sSentence = "Insert Into \"FacturaElectronica\"(\"Id_FacturaElectronica\", \"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoTercero\", \"FechaFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"CUFE\", \"Descripcion\", \"Respuesta\", \"Mensaje\", \"FechaEnvio\", \"Intentos\", \"Usuario\", \"Estado\", \"Clase\") "+ 
			"Values (@Id_FacturaElectronica, @CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoTercero, @FechaFactura, @TipoSoporte, @NumeroSoporte, @CUFE, @Descripcion, @Respuesta, @Mensaje, @FechaEnvio, @Intentos, @Usuario, @Estado, @Clase) ";
			
            BaseDALC.AddInsertParameter(htParameters, "Id_FacturaElectronica", objeto.Id_FacturaElectronica);
            BaseDALC.AddInsertParameter(htParameters, "CodigoEmpresa", objeto.CodigoEmpresa);
            BaseDALC.AddInsertParameter(htParameters, "Sucursal", objeto.Sucursal);
            BaseDALC.AddInsertParameter(htParameters, "Tipo", objeto.Tipo);
            BaseDALC.AddInsertParameter(htParameters, "Numero", objeto.Numero);
            BaseDALC.AddInsertParameter(htParameters, "CodigoTercero", objeto.CodigoTercero);
            BaseDALC.AddInsertParameter(htParameters, "FechaFactura", objeto.FechaFactura);
            BaseDALC.AddInsertParameter(htParameters, "TipoSoporte", objeto.TipoSoporte);
            BaseDALC.AddInsertParameter(htParameters, "NumeroSoporte", objeto.NumeroSoporte);
            BaseDALC.AddInsertParameter(htParameters, "CUFE", objeto.CUFE);
            BaseDALC.AddInsertParameter(htParameters, "Descripcion", objeto.Descripcion);
            BaseDALC.AddInsertParameter(htParameters, "Respuesta", objeto.Respuesta);
            BaseDALC.AddInsertParameter(htParameters, "Mensaje", objeto.Mensaje);
            BaseDALC.AddInsertParameter(htParameters, "FechaEnvio", objeto.FechaEnvio);
            BaseDALC.AddInsertParameter(htParameters, "Intentos", objeto.Intentos);
            BaseDALC.AddInsertParameter(htParameters, "Usuario", objeto.Usuario);
            BaseDALC.AddInsertParameter(htParameters, "Estado", objeto.Estado);
            BaseDALC.AddInsertParameter(htParameters, "Clase", objeto.Clase);

			try
			{
				if(objeto.Id_FacturaElectronica.HasValue)
				return ExecuteNonQuery(sSentence, htParameters, conexion, transaccion, out error);
				else
				{
					// The same text rewrite as the non-transactional path; the column and
					// placeholder strings must match the Insert text exactly, or Replace silently
					// leaves the key in place.
					sSentence = sSentence.Replace("\"Id_FacturaElectronica\",", "").Replace("@Id_FacturaElectronica,", "") + "Returning \"Id_FacturaElectronica\"";
					return ExecuteNonQueryIdentity(sSentence, htParameters, conexion, transaccion, out error);
				}
			}
			catch (Exception ex)
			{
				error = sSentence + "\n" + ex.Message + "\n" + ex.StackTrace;
				return -1;
			}
		}
		#endregion
	}
}
