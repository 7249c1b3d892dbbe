using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
	/// <summary>
	/// A data access object for Ciudad
	/// </summary>
	public class CiudadDALC : BaseDALC, IDALC
	{
		/// <summary>
		/// Obtiene una lista de objetos Ciudad a partir de unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Objeto Filtro que contiene los criterios de seleccion</param>
		/// <param name="paginaInicial">Se envia la pagina inicial para un paginado</param>
		/// <param name="registrosPagina">Se envia el numero de registros por pagina para un paginado</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Un objeto IList con los objetos Ciudad resultantes</returns>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			// A null transaction makes getListS run the query outside any transaction.
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}
		/// <summary>
		/// Obtiene una lista de objetos Ciudad a partir de unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Objeto Filtro que contiene los criterios de seleccion</param>
		/// <param name="paginaInicial">Se envia la pagina inicial para un paginado</param>
		/// <param name="registrosPagina">Se envia el numero de registros por pagina para un paginado</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="transaccion">Un objeto tipo NpgsqlTransaction que tiene la transacción de la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Una lista con los objetos Ciudad resultantes</returns>
		public static List<Ciudad> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// Criterion values go into this table as parameters, while strWhere collects the
			// clause text that refers to them.
			Hashtable htCriterios = new Hashtable();
			string strWhere = string.Empty;
			if (filtro != null)
			{
				// Each criterion appends its own clause and parameter, so the clauses follow the
				// order of filtro.criterios.
				foreach(Criterio item in filtro.criterios)
					AddWhereParameter(htCriterios, item, ref strWhere);
				// An advanced criterion goes first, and the clauses from criterios follow it
				// unchanged, so their own leading connector joins them to it. Without one,
				// Substring(4) cuts the first four characters, the connector of the first clause.
				// With no criteria at all there is no Where and the whole table is read.
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)) strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				else if (strWhere != string.Empty) strWhere = " Where " + strWhere.Substring(4);
			}
			// The same eight columns are listed in getListDS, getElementS and both createS
			// methods. A new column has to be added in all of them.
			string strSQL = "Select \"Ciudad\".\"Id_Ciudad\", \"Ciudad\".\"CodigoPais\", \"Ciudad\".\"CodigoDepartamento\", \"Ciudad\".\"CodigoCiudad\", \"Ciudad\".\"NombreCiudad\", \"Ciudad\".\"Usuario\", \"Ciudad\".\"Estado\", \"Ciudad\".\"CodigoPostal\" " +
				"From \"Ciudad\" " + strWhere;
			try {
				error = string.Empty;
				List<Ciudad> lObject = new List<Ciudad>();
				DataTable dt = null;
				// A null transaction picks the GetDataTable overload without one. The paging
				// values pass through unchanged.
				if (transaccion == null) dt = GetDataTable(strSQL, htCriterios, paginaInicial, registrosPagina, conexion, out error);
				else dt = GetDataTable(strSQL, htCriterios, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// When GetDataTable gives no table, null is returned and error keeps whatever
				// GetDataTable wrote. Callers must tell null apart from an empty list.
				if (dt == null) return null;
				foreach(DataRow dr in dt.Rows)
					lObject.Add(Ciudad.getObject(dr));
				return lObject;
			} catch(Exception e) {
				// On an exception, error carries the SQL text, the message and the stack trace,
				// and the result is null, not an empty list.
				error = strSQL + "\n" + e.Message + "\n" + e.StackTrace;
				return null;
			}
		}

		/// <summary>
		/// Runs the same query as getListS but hands back the DataTable itself without building
		/// Ciudad objects.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htCriterios = new Hashtable();
			string strWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio item in filtro.criterios)
					AddWhereParameter(htCriterios, item, ref strWhere);
				// This builds the Where exactly as getListS does, so a change there has to be
				// repeated here.
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)) strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				else if (strWhere != string.Empty) strWhere = " Where " + strWhere.Substring(4);
			}
			string strSQL = "Select \"Ciudad\".\"Id_Ciudad\", \"Ciudad\".\"CodigoPais\", \"Ciudad\".\"CodigoDepartamento\", \"Ciudad\".\"CodigoCiudad\", \"Ciudad\".\"NombreCiudad\", \"Ciudad\".\"Usuario\", \"Ciudad\".\"Estado\", \"Ciudad\".\"CodigoPostal\" " +
				"From \"Ciudad\" " + strWhere;
			try
			{
				error = string.Empty;
				DataTable dt = null;
				if (transaccion == null) dt = GetDataTable(strSQL, htCriterios, paginaInicial, registrosPagina, conexion, out error);
				else dt = GetDataTable(strSQL, htCriterios, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// A null table from GetDataTable reaches the caller as it is.
				return dt;
			}
			catch (Exception e)
			{
				error = strSQL + "\n" + e.Message + "\n" + e.StackTrace;
				return null;
			}
		}
		/// <summary>
		/// Obtiene en objeto tipo Ciudad a partir de unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Un objeto tipo Filtro que tiene los criterios de seleccion para calcular el primer registro</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Objeto IEntity resultante de la busqueda</returns>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			// A null transaction runs the lookup outside any transaction.
			return getElementS(filtro, conexion, null, out error);
		}

		/// <summary>
		/// Obtiene un objeto tipo Ciudad a partir de su Id
		/// </summary>
		/// <param name="idFiltro">Id del registro a consultar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Un objeto IEntity resultante de la busqueda</returns>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			// Looks up by key with a single equality criterion on Id_Ciudad.
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.Igual, idFiltro));
			return getElementS(filtro, conexion, null, out error);
		}

		/// <summary>
		/// Obtiene en objeto tipo Ciudad a partir de unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Un objeto tipo Filtro que tiene los criterios de seleccion para calcular el primer registro</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="transaccion">Un objeto tipo NpgsqlTransaction que tiene la transacción de la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Objeto IEntity resultante de la busqueda</returns>
		public static Ciudad getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htCriterios = new Hashtable();
			string strWhere = string.Empty;
			if (filtro != null)
			{
				foreach(Criterio item in filtro.criterios)
					AddWhereParameter(htCriterios, item, ref strWhere);
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)) strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				else if (strWhere != string.Empty) strWhere = " Where " + strWhere.Substring(4);
			}
			// A null filtro leaves no Where, so the result depends on the whole table holding
			// exactly one row.
			string strSQL = "Select \"Ciudad\".\"Id_Ciudad\", \"Ciudad\".\"CodigoPais\", \"Ciudad\".\"CodigoDepartamento\", \"Ciudad\".\"CodigoCiudad\", \"Ciudad\".\"NombreCiudad\", \"Ciudad\".\"Usuario\", \"Ciudad\".\"Estado\", \"Ciudad\".\"CodigoPostal\" " +
				"From \"Ciudad\" " + strWhere;
			try
			{
				error = string.Empty;
				DataTable dt = null;
				// Page and page size are passed as 0 here, so only the filter decides which rows
				// come back.
				if (transaccion == null) dt = GetDataTable(strSQL, htCriterios, 0, 0, conexion, out error);
				else dt = GetDataTable(strSQL, htCriterios, 0, 0, conexion, transaccion, out error);
				// Only exactly one row gives an object. Zero rows or several rows both return
				// null, so a filter that matches too much looks the same as one that matches
				// nothing.
				if(dt != null && dt.Rows.Count==1) return Ciudad.getObject(dt.Rows[0]);
			}
			catch (Exception e)
			{
				// After an exception, control falls through to the final return null.
				error = strSQL + "\n" + e.Message + "\n" + e.StackTrace;
			}
			return null;
		}

		/// <summary>
		/// Elimina un registro
		/// </summary>
		/// <param name="idFiltro">Id del registro a eliminar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros eliminados</returns>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			// Deletes by key with a single equality criterion on Id_Ciudad.
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion, out error);
		}

		/// <summary>
		/// Elimina un registro
		/// </summary>
		/// <param name="idFiltro">Id del registro a eliminar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros eliminados</returns>
		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.Igual, idFiltro));
			// Same key criterion as the overload above, run inside the given transaction.
			return deleteS(filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Elimina uno o varios registros que correspondan con unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Filtro que contiene la lista de criterios a evaluar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros eliminados</returns>
		public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			// Passes straight through, and the rules of deleteS apply.
			return deleteS(filtro, conexion, out error);
		}

		/// <summary>
		/// Elimina uno o varios registros que correspondan con unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Filtro que contiene la lista de criterios a evaluar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros eliminados</returns>
		public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// Passes straight through to the transaction overload of deleteS.
			return deleteS(filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Elimina uno o varios registros que correspondan con unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Filtro que contiene la lista de criterios a evaluar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros eliminados</returns>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			// Criterion values are bound as parameters; strWhere holds the clause text.
			Hashtable htCriterios = new Hashtable();
			string strWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio item in filtro.criterios)
					AddWhereParameter(htCriterios, item, ref strWhere);
				// Both branches here prefix " And ", so strWhere always starts with a connector
				// and the Substring(4) on the statement below works for either case. Example:
				// criterioAvanzado "x > 0" gives " And x > 0", which is cut to " x > 0".
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)) strWhere = " And " + filtro.criterioAvanzado + strWhere;
				else if (strWhere != string.Empty) strWhere = " And " + strWhere.Substring(4);
			}
			// A null or empty filter returns -1 before any SQL is built, so a delete never goes
			// out without a Where.
			if (strWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			// The first four characters, " And", are cut, leaving the conditions with a leading
			// space after Where.
			string strSQL = "Delete From \"Ciudad\" Where " + strWhere.Substring(4);
			try
			{
				// The count comes from ExecuteNonQuery unchanged.
				return ExecuteNonQuery(strSQL, htCriterios, conexion, out error);
			}
			catch (Exception e)
			{
				// -1 is returned both for a missing filter and for an exception; only error tells
				// the two apart.
				error = strSQL + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Elimina uno o varios registros que correspondan con unos parametros de entrada
		/// </summary>
		/// <param name="filtro">Filtro que contiene la lista de criterios a evaluar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="transaccion">Un objeto tipo NpgsqlTransaccion que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros eliminados</returns>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// Same rules as the overload without a transaction. Both have to change together.
			Hashtable htCriterios = new Hashtable();
			string strWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio item in filtro.criterios)
					AddWhereParameter(htCriterios, item, ref strWhere);
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)) strWhere = " And " + filtro.criterioAvanzado + strWhere;
				else if (strWhere != string.Empty) strWhere = " And " + strWhere.Substring(4);
			}
			// A null or empty filter returns -1 here too, so nothing runs without a Where.
			if (strWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			string strSQL = "Delete From \"Ciudad\" Where " + strWhere.Substring(4);
			try
			{
				// The statement runs on the caller's transaction; committing or rolling back is
				// left to the caller.
				return ExecuteNonQuery(strSQL, htCriterios, conexion, transaccion, out error);
			}
			catch (Exception e)
			{
				error = strSQL + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Actualiza un registro
		/// </summary>
		/// <param name="_objeto">Objeto IEntity a actualizar</param>
		/// <param name="filtro">Filtro que contiene la lista de criterios a evaluar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros actualizados</returns>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			// The cast runs before updateS is called, so an entity that is not a Ciudad throws
			// InvalidCastException to the caller instead of being reported through error.
			return updateS((Ciudad)_objeto, filtro, conexion, out error);
		}

		/// <summary>
		/// Actualiza un registro
		/// </summary>
		/// <param name="_objeto">Objeto IEntity a actualizar</param>
		/// <param name="filtro">Filtro que contiene la lista de criterios a evaluar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="transaccion">Un objeto tipo NpgsqlTransaccion que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros actualizados</returns>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// The same cast rule applies inside the transaction overload.
			return updateS((Ciudad)_objeto, filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Actualiza un registro
		/// </summary>
		/// <param name="_objeto">Objeto Ciudad a actualizar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros actualizados</returns>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{
			// Updates by key with a single equality criterion on Id_Ciudad.
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((Ciudad)_objeto, filtro, conexion, out error);
		}

		/// <summary>
		/// Actualiza un registro
		/// </summary>
		/// <param name="_objeto">Objeto Ciudad a actualizar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="transaccion">Un objeto tipo NpgsqlTransaccion que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros actualizados</returns>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// Same key criterion, run inside the given transaction.
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Ciudad.nuevoCriterio(Ciudad.Elemento.Id_Ciudad, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((Ciudad)_objeto, filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Actualiza un registro
		/// </summary>
		/// <param name="objeto">Objeto Ciudad a actualizar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros actualizados</returns>
		public static int updateS(Ciudad objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			// Set values and Where values share one parameter table.
			Hashtable htFieldsValues = new Hashtable();
			string strUpdate = string.Empty;
			string strWhere = string.Empty;
			if (objeto != null)
			{
				// Only fields whose bSet flag is true enter the Set list, so unflagged fields keep
				// their stored value. Id_Ciudad is never among them.
				if (objeto.bSetCodigoPais) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoPais.ToString(), objeto.CodigoPais, ref strUpdate);
				if (objeto.bSetCodigoDepartamento) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoDepartamento.ToString(), objeto.CodigoDepartamento, ref strUpdate);
				if (objeto.bSetCodigoCiudad) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoCiudad.ToString(), objeto.CodigoCiudad, ref strUpdate);
				if (objeto.bSetNombreCiudad) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.NombreCiudad.ToString(), objeto.NombreCiudad, ref strUpdate);
				if (objeto.bSetUsuario) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.Usuario.ToString(), objeto.Usuario, ref strUpdate);
				if (objeto.bSetEstado) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.Estado.ToString(), objeto.Estado, ref strUpdate);
				if (objeto.bSetCodigoPostal) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoPostal.ToString(), objeto.CodigoPostal, ref strUpdate);
			}
			// The Where is built as in getListS, with "Where" rather than "And" as the prefix.
			if (filtro != null)
			{
				foreach (Criterio item in filtro.criterios)
					AddWhereParameter(htFieldsValues, item, ref strWhere);
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)) strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				else if (strWhere != string.Empty) strWhere = " Where " + strWhere.Substring(4);
			}
			// A Set list and a Where are both required. Missing either, including a null objeto or
			// filtro, returns -1 without running SQL, so an update never covers the whole table.
			if (String.IsNullOrEmpty(strUpdate) || String.IsNullOrEmpty(strWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			// Substring(1) drops the first character of strUpdate. Whatever AddUpdateParameter
			// appends must begin with a one-character separator for the Set list to stay valid.
			string strSQL = "Update \"Ciudad\" Set " + strUpdate.Substring(1) + strWhere;
			try
			{
				return ExecuteNonQuery(strSQL, htFieldsValues, conexion, out error);
			}
			catch (Exception e)
			{
				// This rebuilds the same text as strSQL, so the two have to stay in step.
				error = "Update \"Ciudad\" Set " + strUpdate.Substring(1) + strWhere + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Actualiza un registro
		/// </summary>
		/// <param name="objeto">Objeto Ciudad a actualizar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="transaccion">Un objeto tipo NpgsqlTransaccion que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Número de registros actualizados</returns>
		public static int updateS(Ciudad objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// Same rules as the overload without a transaction. Both have to change together.
			Hashtable htFieldsValues = new Hashtable();
			string strUpdate = string.Empty;
			string strWhere = string.Empty;
			if (objeto != null)
			{
				if (objeto.bSetCodigoPais) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoPais.ToString(), objeto.CodigoPais, ref strUpdate);
				if (objeto.bSetCodigoDepartamento) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoDepartamento.ToString(), objeto.CodigoDepartamento, ref strUpdate);
				if (objeto.bSetCodigoCiudad) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoCiudad.ToString(), objeto.CodigoCiudad, ref strUpdate);
				if (objeto.bSetNombreCiudad) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.NombreCiudad.ToString(), objeto.NombreCiudad, ref strUpdate);
				if (objeto.bSetUsuario) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.Usuario.ToString(), objeto.Usuario, ref strUpdate);
				if (objeto.bSetEstado) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.Estado.ToString(), objeto.Estado, ref strUpdate);
				if (objeto.bSetCodigoPostal) AddUpdateParameter(htFieldsValues, Ciudad.Elemento.CodigoPostal.ToString(), objeto.CodigoPostal, ref strUpdate);
			}
			if (filtro != null)
			{
				foreach (Criterio item in filtro.criterios)
					AddWhereParameter(htFieldsValues, item, ref strWhere);
				if (!String.IsNullOrEmpty(filtro.criterioAvanzado)) strWhere = " Where " + filtro.criterioAvanzado + strWhere;
				else if (strWhere != string.Empty) strWhere = " Where " + strWhere.Substring(4);
			}
			// A missing Set list or Where returns -1 here as well, before any SQL runs.
			if (String.IsNullOrEmpty(strUpdate) || String.IsNullOrEmpty(strWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			string strSQL = "Update \"Ciudad\" Set " + strUpdate.Substring(1) + strWhere;
			try
			{
				// The update runs on the caller's transaction and is not committed here.
				return ExecuteNonQuery(strSQL, htFieldsValues, conexion, transaccion, out error);
			}
			catch (Exception e)
			{
				error = "Update \"Ciudad\" Set " + strUpdate.Substring(1) + strWhere + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="_objeto">Objeto IEntity a insertar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Id del objeto insertado</returns>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			// The cast runs before createS, so a wrong entity type throws to the caller instead of
			// being reported through error.
			return createS((Ciudad)_objeto, conexion, out error);
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="_objeto">Objeto IEntity a insertar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Id del objeto insertado</returns>
		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// The same cast rule applies inside the transaction overload.
			return createS((Ciudad)_objeto, conexion, transaccion, out error);
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="objeto">Objeto Ciudad a insertar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Id del objeto insertado</returns>
		public static long createS(Ciudad objeto, NpgsqlConnection conexion, out string error)
		{
			// A null object returns -1 and sends nothing to the database.
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable htFieldsValues = new Hashtable();
			// Id_Ciudad must stay first in both the column list and the values list, with its
			// trailing comma, for the Replace below to find it.
			string strSQL = "Insert Into \"Ciudad\"(\"Id_Ciudad\", \"CodigoPais\", \"CodigoDepartamento\", \"CodigoCiudad\", \"NombreCiudad\", \"Usuario\", \"Estado\", \"CodigoPostal\") Values (@Id_Ciudad, @CodigoPais, @CodigoDepartamento, @CodigoCiudad, @NombreCiudad, @Usuario, @Estado, @CodigoPostal) ";
			// The Id parameter is added even when it is null. It stays in the table when the
			// column is later removed from the statement.
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.Id_Ciudad.ToString(), objeto.Id_Ciudad);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoPais.ToString(), objeto.CodigoPais);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoDepartamento.ToString(), objeto.CodigoDepartamento);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoCiudad.ToString(), objeto.CodigoCiudad);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.NombreCiudad.ToString(), objeto.NombreCiudad);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.Usuario.ToString(), objeto.Usuario);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.Estado.ToString(), objeto.Estado);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoPostal.ToString(), objeto.CodigoPostal);

			try
			{
				// With an Id given, the row is inserted with that Id and the method returns
				// whatever ExecuteNonQuery returns.
				if (objeto.Id_Ciudad != null) return ExecuteNonQuery(strSQL, htFieldsValues, conexion, out error);
				// Without an Id, the column and its placeholder are removed, and Returning hands
				// back the value the database assigned. Example: "(\"Id_Ciudad\", \"CodigoPais\",
				// ..." becomes "( \"CodigoPais\", ...".
				strSQL = strSQL.Replace("\"Id_Ciudad\"," , "").Replace("@Id_Ciudad," , "") + "Returning \"Id_Ciudad\"";
				return ExecuteNonQueryIdentity(strSQL, htFieldsValues, conexion, out error);
			}
			catch( Exception e )
			{
				// By this point strSQL may already hold the rewritten statement, so error shows
				// the text that was actually run.
				error = strSQL + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Insert
		/// </summary>
		/// <param name="objeto">Objeto Ciudad a insertar</param>
		/// <param name="conexion">Un objeto tipo NpgsqlConnection que tiene la conexion a la base de datos</param>
		/// <param name="transaccion">Un objeto tipo NpgsqlTransaccion que tiene la conexion a la base de datos</param>
		/// <param name="error">Devuelve un mensaje en caso que falle la funcion y devuelve el SQL ejecutado</param>
		/// <returns>Id del objeto insertado</returns>
		public static long createS(Ciudad objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable htFieldsValues = new Hashtable();
			// Id_Ciudad has to stay first here too, or the Replace below leaves the column in
			// place.
			string strSQL = "Insert Into \"Ciudad\"(\"Id_Ciudad\", \"CodigoPais\", \"CodigoDepartamento\", \"CodigoCiudad\", \"NombreCiudad\", \"Usuario\", \"Estado\", \"CodigoPostal\") Values (@Id_Ciudad, @CodigoPais, @CodigoDepartamento, @CodigoCiudad, @NombreCiudad, @Usuario, @Estado, @CodigoPostal) ";
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.Id_Ciudad.ToString(), objeto.Id_Ciudad);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoPais.ToString(), objeto.CodigoPais);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoDepartamento.ToString(), objeto.CodigoDepartamento);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoCiudad.ToString(), objeto.CodigoCiudad);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.NombreCiudad.ToString(), objeto.NombreCiudad);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.Usuario.ToString(), objeto.Usuario);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.Estado.ToString(), objeto.Estado);
			AddInsertParameter(htFieldsValues, Ciudad.Elemento.CodigoPostal.ToString(), objeto.CodigoPostal);

			try
			{
				// With an Id given, the row is inserted with that Id on the caller's transaction.
				if (objeto.Id_Ciudad != null) return ExecuteNonQuery(strSQL, htFieldsValues, conexion, transaccion, out error);
				// Same rewrite as in the overload without a transaction. Both have to change
				// together.
				strSQL = strSQL.Replace("\"Id_Ciudad\"," , "").Replace("@Id_Ciudad," , "") + "Returning \"Id_Ciudad\"";
				return ExecuteNonQueryIdentity(strSQL, htFieldsValues, conexion, transaccion, out error);
			}
			catch( Exception e )
			{
				// error shows the statement in the form it had when the exception was thrown.
				error = strSQL + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;
			}
		}
	}
}
