/*
 * Reads, deletes, updates and inserts rows of the PostgreSQL table "FacturaImpuesto" through
 * Npgsql, using query helpers inherited from BaseDALC. The instance methods implement IDALC and
 * forward to static methods ending in S, either passing a null transaction or building a Filtro
 * with a single criterion on Id_FacturaImpuesto from a long id. Each static method turns the
 * Filtro criteria into a parameter Hashtable plus condition text, joins that to fixed SQL, and
 * calls the transaction or non-transaction overload of GetDataTable or ExecuteNonQuery, depending
 * on whether a transaction was passed. Exceptions raised while running a statement are caught and
 * reported through the out error string, with a null or -1 result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
	/// <summary>
	/// No fields are declared, so an instance carries no state of its own; the static S methods can
	/// be called directly without creating one.
	/// </summary>
	public class FacturaImpuestoDALC : BaseDALC, IDALC
	{
		/// <summary>
		/// The List&lt;FacturaImpuesto&gt; built by getListS is handed back as a non-generic IList,
		/// and it is null when the query fails.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(
				filtro,
				paginaInicial,
				registrosPagina,
				conexion,
				null,
				out error);
		}

		/// <summary>
		/// Selects all thirteen columns and maps each row with FacturaImpuesto.getObject;
		/// paginaInicial and registrosPagina are passed to GetDataTable unchanged.
		/// </summary>
		public static List<FacturaImpuesto> getListS(
			Filtro filtro,
			int paginaInicial,
			int registrosPagina,
			NpgsqlConnection conexion,
			NpgsqlTransaction transaccion,
			out string error)
		{
			// htblParams is handed to AddWhereParameter together with each criterion, and sWhere
			// collects the condition text; both go to GetDataTable together, so they must be built
			// from the same criteria.
			Hashtable htblParams = new Hashtable();
			string sWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htblParams, criterio, ref sWhere);
				// An advanced criterion goes first, and the criteria text follows it with its own
				// leading characters intact. Without one, Substring(4) drops the first four
				// characters of the criteria text. This relies on that text starting with a
				// four-character joining word. A null filter, or one with neither part, leaves
				// sWhere empty, so every row is selected.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sWhere = " Where " + filtro.criterioAvanzado + sWhere;
				else if (sWhere != string.Empty)
					sWhere = " Where " + sWhere.Substring(4);
			}
			// The rows that getObject reads come from this column list; getListDS and getElementS
			// repeat the same text, so a column change must be made in all three.
			string sSql =
				"Select " +
				"\"FacturaImpuesto\".\"Id_FacturaImpuesto\", " +
				"\"FacturaImpuesto\".\"CodigoEmpresa\", " +
				"\"FacturaImpuesto\".\"Sucursal\", " +
				"\"FacturaImpuesto\".\"TipoFactura\", " +
				"\"FacturaImpuesto\".\"NumeroFactura\", " +
				"\"FacturaImpuesto\".\"CodigoFactura\", " +
				"\"FacturaImpuesto\".\"ClaseImpuesto\", " +
				"\"FacturaImpuesto\".\"ValorBase\", " +
				"\"FacturaImpuesto\".\"Porcentaje\", " +
				"\"FacturaImpuesto\".\"ValorImpuesto\", " +
				"\"FacturaImpuesto\".\"Usuario\", " +
				"\"FacturaImpuesto\".\"Estado\", " +
				"\"FacturaImpuesto\".\"CodigoImpuesto\" " +
				"From \"FacturaImpuesto\" " + sWhere;
			try
			{
				error = string.Empty;
				List<FacturaImpuesto> olst = new List<FacturaImpuesto>();
				DataTable dt = null;
				// A null transaction picks the overload without one. Otherwise the transaction
				// overload is used with the same SQL and parameters.
				if (transaccion == null)
					dt = GetDataTable(sSql, htblParams, paginaInicial, registrosPagina, conexion, out error);
				else
					dt = GetDataTable(sSql, htblParams, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// A null table returns null, and error keeps whatever GetDataTable wrote. An empty
				// table yields an empty list, so callers can tell a failure from no matches.
				if (dt == null) return null;
				foreach (DataRow oDataRow in dt.Rows)
					olst.Add(FacturaImpuesto.getObject(oDataRow));
				return olst;
			}
			catch (Exception exc)
			{
				// Replaces any earlier error with the SQL text, exception message and stack trace,
				// so the failing statement can be read from the error.
				error = sSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return null;
			}
		}

		/// <summary>
		/// Runs the same filtering and SELECT as getListS but returns the DataTable itself, without
		/// turning rows into FacturaImpuesto objects.
		/// </summary>
		public static DataTable getListDS(
			Filtro filtro,
			int paginaInicial,
			int registrosPagina,
			NpgsqlConnection conexion,
			NpgsqlTransaction transaccion,
			out string error)
		{
			Hashtable htblParams = new Hashtable();
			string sWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htblParams, criterio, ref sWhere);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sWhere = " Where " + filtro.criterioAvanzado + sWhere;
				else if (sWhere != string.Empty)
					sWhere = " Where " + sWhere.Substring(4);
			}
			string sSql =
				"Select " +
				"\"FacturaImpuesto\".\"Id_FacturaImpuesto\", " +
				"\"FacturaImpuesto\".\"CodigoEmpresa\", " +
				"\"FacturaImpuesto\".\"Sucursal\", " +
				"\"FacturaImpuesto\".\"TipoFactura\", " +
				"\"FacturaImpuesto\".\"NumeroFactura\", " +
				"\"FacturaImpuesto\".\"CodigoFactura\", " +
				"\"FacturaImpuesto\".\"ClaseImpuesto\", " +
				"\"FacturaImpuesto\".\"ValorBase\", " +
				"\"FacturaImpuesto\".\"Porcentaje\", " +
				"\"FacturaImpuesto\".\"ValorImpuesto\", " +
				"\"FacturaImpuesto\".\"Usuario\", " +
				"\"FacturaImpuesto\".\"Estado\", " +
				"\"FacturaImpuesto\".\"CodigoImpuesto\" " +
				"From \"FacturaImpuesto\" " + sWhere;
			try
			{
				error = string.Empty;
				DataTable dt = null;
				if (transaccion == null)
					dt = GetDataTable(sSql, htblParams, paginaInicial, registrosPagina, conexion, out error);
				else
					dt = GetDataTable(sSql, htblParams, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// Null when GetDataTable fails, with error set by that call.
				return dt;
			}
			catch (Exception exc)
			{
				error = sSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return null;
			}
		}

		/// <summary>
		/// Interface lookup by filter without a transaction; see getElementS for how zero or
		/// several matches are handled.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return getElementS(
				filtro,
				conexion,
				null,
				out error);
		}

		/// <summary>
		/// Builds a one-criterion filter, for example id 42 gives Id_FacturaImpuesto Igual 42, and
		/// looks it up without a transaction.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, idFiltro));
			return getElementS(filtro, conexion, null, out error);
		}

		/// <summary>
		/// Runs the same SELECT as getListS and returns a FacturaImpuesto only when exactly one row
		/// comes back.
		/// </summary>
		public static FacturaImpuesto getElementS(
			Filtro filtro,
			NpgsqlConnection conexion,
			NpgsqlTransaction transaccion,
			out string error)
		{
			Hashtable htblParams = new Hashtable();
			string sWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htblParams, criterio, ref sWhere);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sWhere = " Where " + filtro.criterioAvanzado + sWhere;
				else if (sWhere != string.Empty)
					sWhere = " Where " + sWhere.Substring(4);
			}
			string sSql =
				"Select " +
				"\"FacturaImpuesto\".\"Id_FacturaImpuesto\", " +
				"\"FacturaImpuesto\".\"CodigoEmpresa\", " +
				"\"FacturaImpuesto\".\"Sucursal\", " +
				"\"FacturaImpuesto\".\"TipoFactura\", " +
				"\"FacturaImpuesto\".\"NumeroFactura\", " +
				"\"FacturaImpuesto\".\"CodigoFactura\", " +
				"\"FacturaImpuesto\".\"ClaseImpuesto\", " +
				"\"FacturaImpuesto\".\"ValorBase\", " +
				"\"FacturaImpuesto\".\"Porcentaje\", " +
				"\"FacturaImpuesto\".\"ValorImpuesto\", " +
				"\"FacturaImpuesto\".\"Usuario\", " +
				"\"FacturaImpuesto\".\"Estado\", " +
				"\"FacturaImpuesto\".\"CodigoImpuesto\" " +
				"From \"FacturaImpuesto\" " + sWhere;
			try
			{
				error = string.Empty;
				DataTable dt = null;
				// Both paging arguments are 0 here, unlike the list methods, which pass the
				// caller's values.
				if (transaccion == null)
					dt = GetDataTable(sSql, htblParams, 0, 0, conexion, out error);
				else
					dt = GetDataTable(sSql, htblParams, 0, 0, conexion, transaccion, out error);
				// Zero rows and more than one row are handled the same way: null is returned and
				// error stays empty unless GetDataTable set it. A filter that matches several rows
				// therefore looks, to the caller, like one that matches none.
				if (dt != null && dt.Rows.Count == 1)
					return FacturaImpuesto.getObject(dt.Rows[0]);
			}
			catch (Exception exc)
			{
				error = sSql + "\n" + exc.Message + "\n" + exc.StackTrace;
			}
			// Reached on no match, several matches, a failed query or a caught exception.
			return null;
		}

		/// <summary>
		/// Deletes the single row with this Id_FacturaImpuesto, without a transaction, by wrapping
		/// the id in a one-criterion filter.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion, out error);
		}

		/// <summary>
		/// Same as the id overload above, but the delete runs under the given transaction.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion, transaccion, out error);
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return deleteS(filtro, conexion, out error);
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return deleteS(filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Returns the ExecuteNonQuery result, or -1 with an error message when no condition was
		/// given or an exception was caught.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htblParams = new Hashtable();
			string sWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htblParams, criterio, ref sWhere);
				// The prefix here is " And ", and the Delete text below removes its first four
				// characters. That leaves a single space, so one criterion gives Delete From
				// "FacturaImpuesto" Where, two spaces, then the condition.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sWhere = " And " + filtro.criterioAvanzado + sWhere;
				else if (sWhere != string.Empty)
					sWhere = " And " + sWhere.Substring(4);
			}
			// An empty condition stops before any SQL is built, so a null filter or one without
			// criteria never reaches the database with an unconditioned Delete.
			if (sWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			string sSql = "Delete From \"FacturaImpuesto\" Where " + sWhere.Substring(4);
			try
			{
				// Any error text from ExecuteNonQuery passes straight through to the caller.
				return ExecuteNonQuery(sSql, htblParams, conexion, out error);
			}
			catch (Exception exc)
			{
				error = sSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Transaction variant with the same condition building and the same empty-filter guard.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htblParams = new Hashtable();
			string sWhere = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htblParams, criterio, ref sWhere);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sWhere = " And " + filtro.criterioAvanzado + sWhere;
				else if (sWhere != string.Empty)
					sWhere = " And " + sWhere.Substring(4);
			}
			if (sWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			// Same trimming as the non-transaction version: " And " loses four characters, leaving
			// a space after Where.
			string sSql = "Delete From \"FacturaImpuesto\" Where " + sWhere.Substring(4);
			try
			{
				return ExecuteNonQuery(sSql, htblParams, conexion, transaccion, out error);
			}
			catch (Exception exc)
			{
				error = sSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException for an entity that is not a FacturaImpuesto; a null
		/// passes the cast and is then rejected by updateS's empty Set check.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return updateS((FacturaImpuesto)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return updateS((FacturaImpuesto)_objeto, filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Applies the flagged fields of _objeto to the row with this Id_FacturaImpuesto, through a
		/// one-criterion filter and no transaction.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((FacturaImpuesto)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Id_FacturaImpuesto, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((FacturaImpuesto)_objeto, filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Updates only columns whose bSet flag is true, for the rows matching filtro;
		/// Id_FacturaImpuesto is never in the Set list.
		/// </summary>
		public static int updateS(FacturaImpuesto objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htblParams = new Hashtable();
			string sSet = string.Empty, sWhere = string.Empty;
			// Flagged fields enter htblParams and sSet in the fixed order below. A false flag
			// leaves that column unchanged even if the property holds a value.
			if (objeto != null)
			{
				if (objeto.bSetCodigoEmpresa)
					AddUpdateParameter(htblParams, "CodigoEmpresa", objeto.CodigoEmpresa, ref sSet);
				if (objeto.bSetSucursal)
					AddUpdateParameter(htblParams, "Sucursal", objeto.Sucursal, ref sSet);
				if (objeto.bSetTipoFactura)
					AddUpdateParameter(htblParams, "TipoFactura", objeto.TipoFactura, ref sSet);
				if (objeto.bSetNumeroFactura)
					AddUpdateParameter(htblParams, "NumeroFactura", objeto.NumeroFactura, ref sSet);
				if (objeto.bSetCodigoFactura)
					AddUpdateParameter(htblParams, "CodigoFactura", objeto.CodigoFactura, ref sSet);
				if (objeto.bSetClaseImpuesto)
					AddUpdateParameter(htblParams, "ClaseImpuesto", objeto.ClaseImpuesto, ref sSet);
				if (objeto.bSetValorBase)
					AddUpdateParameter(htblParams, "ValorBase", objeto.ValorBase, ref sSet);
				if (objeto.bSetPorcentaje)
					AddUpdateParameter(htblParams, "Porcentaje", objeto.Porcentaje, ref sSet);
				if (objeto.bSetValorImpuesto)
					AddUpdateParameter(htblParams, "ValorImpuesto", objeto.ValorImpuesto, ref sSet);
				if (objeto.bSetUsuario)
					AddUpdateParameter(htblParams, "Usuario", objeto.Usuario, ref sSet);
				if (objeto.bSetEstado)
					AddUpdateParameter(htblParams, "Estado", objeto.Estado, ref sSet);
				if (objeto.bSetCodigoImpuesto)
					AddUpdateParameter(htblParams, "CodigoImpuesto", objeto.CodigoImpuesto, ref sSet);
			}
			// The Where text is built exactly as in getListS, including the advanced criterion
			// placed first.
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htblParams, criterio, ref sWhere);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sWhere = " Where " + filtro.criterioAvanzado + sWhere;
				else if (sWhere != string.Empty)
					sWhere = " Where " + sWhere.Substring(4);
			}
			// A Set list and a Where clause are both required. A null object, an object with no
			// flags set, or a missing filter returns -1 without touching the table.
			if (string.IsNullOrEmpty(sSet) || string.IsNullOrEmpty(sWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			try
			{
				// Substring(1) drops the first character of the collected Set text before it
				// follows Set; the Where text keeps the leading space from its " Where " prefix.
				return ExecuteNonQuery("Update \"FacturaImpuesto\" Set " + sSet.Substring(1) + sWhere, htblParams, conexion, out error);
			}
			catch (Exception exc)
			{
				// Rebuilds the same statement text so the error shows exactly what was sent.
				error = "Update \"FacturaImpuesto\" Set " + sSet.Substring(1) + sWhere + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Transaction variant; the Set list, Where clause and required checks are identical.
		/// </summary>
		public static int updateS(FacturaImpuesto objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htblParams = new Hashtable();
			string sSet = string.Empty, sWhere = string.Empty;
			if (objeto != null)
			{
				if (objeto.bSetCodigoEmpresa)
					AddUpdateParameter(htblParams, "CodigoEmpresa", objeto.CodigoEmpresa, ref sSet);
				if (objeto.bSetSucursal)
					AddUpdateParameter(htblParams, "Sucursal", objeto.Sucursal, ref sSet);
				if (objeto.bSetTipoFactura)
					AddUpdateParameter(htblParams, "TipoFactura", objeto.TipoFactura, ref sSet);
				if (objeto.bSetNumeroFactura)
					AddUpdateParameter(htblParams, "NumeroFactura", objeto.NumeroFactura, ref sSet);
				if (objeto.bSetCodigoFactura)
					AddUpdateParameter(htblParams, "CodigoFactura", objeto.CodigoFactura, ref sSet);
				if (objeto.bSetClaseImpuesto)
					AddUpdateParameter(htblParams, "ClaseImpuesto", objeto.ClaseImpuesto, ref sSet);
				if (objeto.bSetValorBase)
					AddUpdateParameter(htblParams, "ValorBase", objeto.ValorBase, ref sSet);
				if (objeto.bSetPorcentaje)
					AddUpdateParameter(htblParams, "Porcentaje", objeto.Porcentaje, ref sSet);
				if (objeto.bSetValorImpuesto)
					AddUpdateParameter(htblParams, "ValorImpuesto", objeto.ValorImpuesto, ref sSet);
				if (objeto.bSetUsuario)
					AddUpdateParameter(htblParams, "Usuario", objeto.Usuario, ref sSet);
				if (objeto.bSetEstado)
					AddUpdateParameter(htblParams, "Estado", objeto.Estado, ref sSet);
				if (objeto.bSetCodigoImpuesto)
					AddUpdateParameter(htblParams, "CodigoImpuesto", objeto.CodigoImpuesto, ref sSet);
			}
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htblParams, criterio, ref sWhere);
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					sWhere = " Where " + filtro.criterioAvanzado + sWhere;
				else if (sWhere != string.Empty)
					sWhere = " Where " + sWhere.Substring(4);
			}
			if (string.IsNullOrEmpty(sSet) || string.IsNullOrEmpty(sWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			try
			{
				return ExecuteNonQuery("Update \"FacturaImpuesto\" Set " + sSet.Substring(1) + sWhere, htblParams, conexion, transaccion, out error);
			}
			catch (Exception exc)
			{
				error = "Update \"FacturaImpuesto\" Set " + sSet.Substring(1) + sWhere + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// The cast fails for entities that are not FacturaImpuesto; a null reaches createS and
		/// gets its -1 result.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS((FacturaImpuesto)_objeto, conexion, out error);
		}

		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((FacturaImpuesto)_objeto, conexion, transaccion, out error);
		}

		/// <summary>
		/// Inserts one row. The meaning of the returned long depends on whether objeto already has
		/// an id, as described below, and -1 reports a null object or a caught exception.
		/// </summary>
		public static long createS(FacturaImpuesto objeto, NpgsqlConnection conexion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable htblParams = new Hashtable();

			string sSql =
				"Insert Into \"FacturaImpuesto\"(\"Id_FacturaImpuesto\", \"CodigoEmpresa\", \"Sucursal\", \"TipoFactura\", \"NumeroFactura\", \"CodigoFactura\", \"ClaseImpuesto\", \"ValorBase\", \"Porcentaje\", \"ValorImpuesto\", \"Usuario\", \"Estado\", \"CodigoImpuesto\") Values (@Id_FacturaImpuesto, @CodigoEmpresa, @Sucursal, @TipoFactura, @NumeroFactura, @CodigoFactura, @ClaseImpuesto, @ValorBase, @Porcentaje, @ValorImpuesto, @Usuario, @Estado, @CodigoImpuesto) ";

			// All thirteen values are registered, Id_FacturaImpuesto included even when it has no
			// value, because the SQL text is only trimmed afterwards, in that case.
			AddInsertParameter(htblParams, "Id_FacturaImpuesto", objeto.Id_FacturaImpuesto);
			AddInsertParameter(htblParams, "CodigoEmpresa", objeto.CodigoEmpresa);
			AddInsertParameter(htblParams, "Sucursal", objeto.Sucursal);
			AddInsertParameter(htblParams, "TipoFactura", objeto.TipoFactura);
			AddInsertParameter(htblParams, "NumeroFactura", objeto.NumeroFactura);
			AddInsertParameter(htblParams, "CodigoFactura", objeto.CodigoFactura);
			AddInsertParameter(htblParams, "ClaseImpuesto", objeto.ClaseImpuesto);
			AddInsertParameter(htblParams, "ValorBase", objeto.ValorBase);
			AddInsertParameter(htblParams, "Porcentaje", objeto.Porcentaje);
			AddInsertParameter(htblParams, "ValorImpuesto", objeto.ValorImpuesto);
			AddInsertParameter(htblParams, "Usuario", objeto.Usuario);
			AddInsertParameter(htblParams, "Estado", objeto.Estado);
			AddInsertParameter(htblParams, "CodigoImpuesto", objeto.CodigoImpuesto);
			try
			{
				// With an explicit id, the statement keeps that column, and the caller gets the
				// ExecuteNonQuery result widened to long rather than the id it supplied.
				if (objeto.Id_FacturaImpuesto.HasValue)
					return ExecuteNonQuery(sSql, htblParams, conexion, out error);
				else
				{
					// Without an id, the column name and its placeholder are removed together with
					// their commas, and Returning "Id_FacturaImpuesto" is appended. The space
					// after the closing parenthesis keeps Returning separate, so the key comes
					// back from the insert itself.
					sSql = sSql
					.Replace("\"Id_FacturaImpuesto\",", "")
					.Replace("@Id_FacturaImpuesto,", "") + "Returning \"Id_FacturaImpuesto\"";
					// The long returned here comes from ExecuteNonQueryIdentity, which receives
					// the statement that ends in Returning.
					return ExecuteNonQueryIdentity(sSql, htblParams, conexion, out error);
				}
			}
			catch (Exception exc)
			{
				// sSql holds whichever form was last built, so an exception on the identity path
				// reports the trimmed statement with Returning.
				error = sSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}

		/// <summary>
		/// Transaction variant; the same id rule decides between a plain insert and one with
		/// Returning.
		/// </summary>
		public static long createS(FacturaImpuesto objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			Hashtable htblParams = new Hashtable();

			string sSql =
				"Insert Into \"FacturaImpuesto\"(\"Id_FacturaImpuesto\", \"CodigoEmpresa\", \"Sucursal\", \"TipoFactura\", \"NumeroFactura\", \"CodigoFactura\", \"ClaseImpuesto\", \"ValorBase\", \"Porcentaje\", \"ValorImpuesto\", \"Usuario\", \"Estado\", \"CodigoImpuesto\") Values (@Id_FacturaImpuesto, @CodigoEmpresa, @Sucursal, @TipoFactura, @NumeroFactura, @CodigoFactura, @ClaseImpuesto, @ValorBase, @Porcentaje, @ValorImpuesto, @Usuario, @Estado, @CodigoImpuesto) ";

			AddInsertParameter(htblParams, "Id_FacturaImpuesto", objeto.Id_FacturaImpuesto);
			AddInsertParameter(htblParams, "CodigoEmpresa", objeto.CodigoEmpresa);
			AddInsertParameter(htblParams, "Sucursal", objeto.Sucursal);
			AddInsertParameter(htblParams, "TipoFactura", objeto.TipoFactura);
			AddInsertParameter(htblParams, "NumeroFactura", objeto.NumeroFactura);
			AddInsertParameter(htblParams, "CodigoFactura", objeto.CodigoFactura);
			AddInsertParameter(htblParams, "ClaseImpuesto", objeto.ClaseImpuesto);
			AddInsertParameter(htblParams, "ValorBase", objeto.ValorBase);
			AddInsertParameter(htblParams, "Porcentaje", objeto.Porcentaje);
			AddInsertParameter(htblParams, "ValorImpuesto", objeto.ValorImpuesto);
			AddInsertParameter(htblParams, "Usuario", objeto.Usuario);
			AddInsertParameter(htblParams, "Estado", objeto.Estado);
			AddInsertParameter(htblParams, "CodigoImpuesto", objeto.CodigoImpuesto);
			try
			{
				if (objeto.Id_FacturaImpuesto.HasValue)
					return ExecuteNonQuery(sSql, htblParams, conexion, transaccion, out error);
				else
				{
					sSql = sSql
					.Replace("\"Id_FacturaImpuesto\",", "")
					.Replace("@Id_FacturaImpuesto,", "") + "Returning \"Id_FacturaImpuesto\"";
					return ExecuteNonQueryIdentity(sSql, htblParams, conexion, transaccion, out error);
				}
			}
			catch (Exception exc)
			{
				error = sSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}

	}
}
