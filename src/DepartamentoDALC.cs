/*
 * Reads, inserts, updates and deletes rows of the "Departamento" table in PostgreSQL through
 * Npgsql, using helper methods inherited from BaseDALC to turn Criterio objects into parameters
 * and to run the SQL. Each operation takes the same path: conditions from a Filtro are gathered
 * into a Hashtable of parameters plus a text fragment, that fragment is joined to a fixed
 * statement, and the statement runs either on the bare connection or inside the given transaction.
 * Instance methods satisfy IDALC and forward to static methods that hold the logic. Exceptions
 * raised while running the SQL are caught and reported through the out error string, with a null
 * or -1 result.
 */
using Npgsql;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace WebFront
{
	/// <summary>
	/// Keeps no fields, so each call builds its own parameter table and works only with the
	/// connection and transaction passed in.
	/// </summary>
	public class DepartamentoDALC : BaseDALC, IDALC
	{
		#region getList()
		/// <summary>
		/// Passes a null transaction so getListS picks the GetDataTable overload without one, and
		/// the List&lt;Departamento&gt; it returns is exposed as a plain IList.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}

		public static List<Departamento> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// AddWhereParameter fills this with one entry per criterion, and the same table is
			// later handed to GetDataTable with the SQL text.
			Hashtable htParameters = new Hashtable();
			string criteria = string.Empty;
			// A null filtro leaves criteria empty, so the select has no Where clause and returns
			// every row, subject only to paging.
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htParameters, criterio, ref criteria);

				// An advanced criterion goes first and the accumulated fragments follow it
				// unchanged, keeping their leading four characters as the joiner. Without one, the
				// first four characters of the fragments are cut so the clause can follow Where
				// directly.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					criteria = " Where " + filtro.criterioAvanzado + criteria;
				else
					if (criteria != string.Empty)
						criteria = " Where " + criteria.Substring(4);
			}

			// criteria is either empty or starts with " Where ", so the statement is valid either
			// way.
			string select = "Select \"Departamento\".\"Id_Departamento\", \"Departamento\".\"CodigoPais\", \"Departamento\".\"CodigoDepartamento\", \"Departamento\".\"NombreDepartamento\", \"Departamento\".\"Usuario\", \"Departamento\".\"Estado\" From \"Departamento\" " + criteria;
			try
			{
				// Cleared first, then overwritten by the out parameter of whichever GetDataTable
				// overload runs.
				error = string.Empty;
				List<Departamento> list = new List<Departamento>();
				DataTable dtDatos = null;
				// A null transaction selects the overload without one; otherwise the query joins
				// the caller's transaction on the same connection.
				if (transaccion == null)
					dtDatos = GetDataTable(select, htParameters, paginaInicial, registrosPagina, conexion, out error);
				else
					dtDatos = GetDataTable(select, htParameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
				// A null table is passed on as a null result, with whatever error GetDataTable
				// set; an empty table instead yields an empty list.
				if (dtDatos == null) return null;
				foreach (DataRow drRow in dtDatos.Rows)
					list.Add(Departamento.getObject(drRow));
				return list;
			}
			catch (Exception e)
			{
				// The error text holds the SQL statement, the exception message and the stack
				// trace, each on its own line, so the failing query can be read back; parameter
				// values are not included.
				error = select + "\n" + e.Message + "\n" + e.StackTrace;
				return null;
			}
		}
		#endregion

		#region getListDS()
		/// <summary>
		/// <para>Crea una sentencia Select en base a un filtro dado para obtener una colección paginada.</para>
		/// </summary>
		/// <param name="filtro"><see cref="Filtro"/>Filtro que indica condiciones para obtener la información deseada, puede ser <see langword="null"/>.</param>
		/// <param name="paginaInicial">Página inicial para utilizar paginación. Si no desea paginación especificar '0'.</param>
		/// <param name="registrosPagina">Número de elementos en cada página. Si no desea paginación especificar '0'.</param>
		/// <param name="error">Variable <see cref="String"/>En caso de error se establece una descripción del mismo.</param>
		/// <returns>
		/// Regresa un <see cref="DataTable"/> con la página solicitada de la colección de datos resultado del criterio establecido.
		/// </returns>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			// Builds the same filter and select as getListS but skips the conversion to
			// Departamento objects, returning the DataTable just as GetDataTable produced it, null
			// included.
			Hashtable htParameters = new Hashtable();
			string criteria = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htParameters, criterio, ref criteria);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					criteria = " Where " + filtro.criterioAvanzado + criteria;
				else
					if (criteria != string.Empty)
						criteria = " Where " + criteria.Substring(4);
			}

			string select = "Select \"Departamento\".\"Id_Departamento\", \"Departamento\".\"CodigoPais\", \"Departamento\".\"CodigoDepartamento\", \"Departamento\".\"NombreDepartamento\", \"Departamento\".\"Usuario\", \"Departamento\".\"Estado\" From \"Departamento\" " + criteria;
			try
			{
				error = string.Empty;
				DataTable dtDatos = null;
				if (transaccion == null)
					dtDatos = GetDataTable(select, htParameters, paginaInicial, registrosPagina, conexion, out error);
				else
					dtDatos = GetDataTable(select, htParameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
				return dtDatos;
			}
			catch (Exception e)
			{
				error = select + "\n" + e.Message + "\n" + e.StackTrace;
				return null;
			}
		}
		#endregion

		#region getElement()
		/// <summary>
		/// Forwards without a transaction; a null filtro selects the whole table, and an object
		/// comes back only if that table holds a single row.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return getElementS(filtro, conexion, null, out error);
		}

		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			// Builds an equality filter on Id_Departamento from idFiltro, so the lookup matches a
			// single id value.
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Departamento.nuevoCriterio(Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.Igual, idFiltro));
			return getElementS(filtro, conexion, null, out error);
		}

		/// <summary>
		/// Returns a Departamento only when the query yields exactly one row. Zero rows and several
		/// rows both give null with error left as GetDataTable set it, so the result alone cannot
		/// tell "not found" from "more than one match".
		/// </summary>
		public static Departamento getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string criteria = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htParameters, criterio, ref criteria);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					criteria = " Where " + filtro.criterioAvanzado + criteria;
				else
					if (criteria != string.Empty)
						criteria = " Where " + criteria.Substring(4);
			}

			string select = "Select \"Departamento\".\"Id_Departamento\", \"Departamento\".\"CodigoPais\", \"Departamento\".\"CodigoDepartamento\", \"Departamento\".\"NombreDepartamento\", \"Departamento\".\"Usuario\", \"Departamento\".\"Estado\" From \"Departamento\" " + criteria;
			try
			{
				error = string.Empty;
				DataTable dtDatos = null;
				// Paging arguments of 0 and 0 request the full result without paging, as the
				// getListDS documentation describes for zero values.
				if (transaccion == null)
					dtDatos = GetDataTable(select, htParameters, 0, 0, conexion, out error);
				else
					dtDatos = GetDataTable(select, htParameters, 0, 0, conexion, transaccion, out error);
				// More than one matching row is treated like no match rather than picking the
				// first.
				if (dtDatos != null && dtDatos.Rows.Count == 1)
					return Departamento.getObject(dtDatos.Rows[0]);
			}
			catch (Exception e)
			{
				error = select + "\n" + e.Message + "\n" + e.StackTrace;
			}
			// Reached after an exception as well as whenever the row count is not exactly one.
			return null;
		}
		#endregion

		#region delete()
		/// <summary>
		/// Overloads taking an id build an equality filter on Id_Departamento; those taking a
		/// Filtro pass it on as is; those with a transaction call the deleteS overload that runs
		/// inside it.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Departamento.nuevoCriterio(Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion, out error);
		}

		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Departamento.nuevoCriterio(Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.Igual, idFiltro));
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

		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string criteria = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htParameters, criterio, ref criteria);

				// " And " is used as the prefix here instead of " Where ", so criteria is
				// non-empty exactly when some condition exists and the statement below can add its
				// own Where.
				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					criteria = " And " + filtro.criterioAvanzado + criteria;
				else
					if (criteria != string.Empty)
						criteria = " And " + criteria.Substring(4);
			}

			// With no condition, no statement is sent and -1 is returned, so a null or empty
			// filter never deletes every row of the table.
			if (criteria == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			else
			{
				// Cutting four more characters removes " And" but keeps its trailing space: " And
				// " + X becomes " " + X, so the statement reads Delete From "Departamento" Where
				// followed by a space and X.
				criteria = "Delete From \"Departamento\" Where " + criteria.Substring(4);
				try
				{
					// The result is whatever ExecuteNonQuery returns; an exception it throws
					// becomes -1 with the statement text in error.
					return ExecuteNonQuery(criteria,htParameters, conexion, out error);
				}
				catch (Exception e)
				{
					error = criteria + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;
				}
			}
		}

		/// <summary>
		/// Same logic as the overload above, except that the delete runs in the given transaction,
		/// so commit or rollback stays with the caller.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string criteria = string.Empty;
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htParameters, criterio, ref criteria);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					criteria = " And " + filtro.criterioAvanzado + criteria;
				else
					if (criteria != string.Empty)
						criteria = " And " + criteria.Substring(4);
			}

			if (criteria == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
			else
			{
				// Same "And"-to-Where rewrite as in the overload without a transaction.
				criteria = "Delete From \"Departamento\" Where " + criteria.Substring(4);
				try
				{
					return ExecuteNonQuery(criteria,htParameters, conexion, transaccion, out error);
				}
				catch (Exception e)
				{
					error = criteria + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;
				}
			}
		}
		#endregion

		#region update()
		/// <summary>
		/// The argument must be a Departamento; the cast happens before any error handling, and
		/// every update overload follows this pattern.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return updateS((Departamento)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return updateS((Departamento)_objeto, filtro, conexion, transaccion, out error);
		}

		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Departamento.nuevoCriterio(Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((Departamento)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add(Departamento.nuevoCriterio(Departamento.Elemento.Id_Departamento, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((Departamento)_objeto, filtro, conexion, transaccion, out error);
		}

		public static int updateS(Departamento objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string fields = string.Empty;
			string criteria = string.Empty;
			// Only columns whose bSet flag is true are written, and Id_Departamento is never part
			// of the Set list.
			if (objeto != null)
			{
				if (objeto.bSetCodigoPais) AddUpdateParameter(htParameters, "CodigoPais", objeto.CodigoPais, ref fields);
				if (objeto.bSetCodigoDepartamento) AddUpdateParameter(htParameters, "CodigoDepartamento", objeto.CodigoDepartamento, ref fields);
				if (objeto.bSetNombreDepartamento) AddUpdateParameter(htParameters, "NombreDepartamento", objeto.NombreDepartamento, ref fields);
				if (objeto.bSetUsuario) AddUpdateParameter(htParameters, "Usuario", objeto.Usuario, ref fields);
				if (objeto.bSetEstado) AddUpdateParameter(htParameters, "Estado", objeto.Estado, ref fields);
			}

			// The Where clause is built by the same rule as in the selects, including placing the
			// advanced criterion first.
			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htParameters, criterio, ref criteria);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					criteria = " Where " + filtro.criterioAvanzado + criteria;
				else
					if (criteria != string.Empty)
						criteria = " Where " + criteria.Substring(4);
			}

			// Both a Set list and a condition are required. An object with no flagged column, or a
			// null or empty filter, returns -1 without touching the database, which also keeps an
			// update from reaching every row.
			if (string.IsNullOrEmpty(fields) || string.IsNullOrEmpty(criteria))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			else
			{
				try
				{
					// Substring(1) drops the first character of the accumulated Set list before it
					// is joined to criteria, which already begins with " Where ".
					return ExecuteNonQuery("Update \"Departamento\" Set " + fields.Substring(1) + criteria, htParameters, conexion, out error);
				}
				catch (Exception e)
				{
					error = "Update \"Departamento\" Set " + fields.Substring(1) + criteria + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;
				}
			}
		}

		/// <summary>
		/// Same as the overload above, but the update runs within the caller's transaction.
		/// </summary>
		public static int updateS(Departamento objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable htParameters = new Hashtable();
			string fields = string.Empty;
			string criteria = string.Empty;
			if (objeto != null)
			{
				if (objeto.bSetCodigoPais) AddUpdateParameter(htParameters, "CodigoPais", objeto.CodigoPais, ref fields);
				if (objeto.bSetCodigoDepartamento) AddUpdateParameter(htParameters, "CodigoDepartamento", objeto.CodigoDepartamento, ref fields);
				if (objeto.bSetNombreDepartamento) AddUpdateParameter(htParameters, "NombreDepartamento", objeto.NombreDepartamento, ref fields);
				if (objeto.bSetUsuario) AddUpdateParameter(htParameters, "Usuario", objeto.Usuario, ref fields);
				if (objeto.bSetEstado) AddUpdateParameter(htParameters, "Estado", objeto.Estado, ref fields);
			}

			if (filtro != null)
			{
				foreach (Criterio criterio in filtro.criterios)
					AddWhereParameter(htParameters, criterio, ref criteria);

				if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
					criteria = " Where " + filtro.criterioAvanzado + criteria;
				else
					if (criteria != string.Empty)
						criteria = " Where " + criteria.Substring(4);
			}

			if (string.IsNullOrEmpty(fields) || string.IsNullOrEmpty(criteria))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			else
			{
				try
				{
					return ExecuteNonQuery("Update \"Departamento\" Set " + fields.Substring(1) + criteria, htParameters, conexion, transaccion, out error);
				}
				catch (Exception e)
				{
					error = "Update \"Departamento\" Set " + fields.Substring(1) + criteria + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;
				}
			}
		}
		#endregion

		#region create()
		/// <summary>
		/// Casts to Departamento and forwards. The long result comes from ExecuteNonQuery or from
		/// ExecuteNonQueryIdentity, depending on whether an id was supplied.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS((Departamento)_objeto, conexion, out error);
		}

		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((Departamento)_objeto, conexion, transaccion, out error);
		}

		public static long createS(Departamento objeto, NpgsqlConnection conexion, out string error)
		{
			// A null object returns -1 with an error before any SQL is built.
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			else
			{
				Hashtable htParameters = new Hashtable();
				string sqlInsert = "Insert Into \"Departamento\"(\"Id_Departamento\", \"CodigoPais\", \"CodigoDepartamento\", \"NombreDepartamento\", \"Usuario\", \"Estado\") Values (@Id_Departamento, @CodigoPais, @CodigoDepartamento, @NombreDepartamento, @Usuario, @Estado) ";
				// All six parameters are added, Id_Departamento included, even when it is null and
				// is later removed from the SQL text.
				AddInsertParameter(htParameters, "Id_Departamento", objeto.Id_Departamento);
				AddInsertParameter(htParameters, "CodigoPais", objeto.CodigoPais);
				AddInsertParameter(htParameters, "CodigoDepartamento", objeto.CodigoDepartamento);
				AddInsertParameter(htParameters, "NombreDepartamento", objeto.NombreDepartamento);
				AddInsertParameter(htParameters, "Usuario", objeto.Usuario);
				AddInsertParameter(htParameters, "Estado", objeto.Estado);
				try
				{
					// A non-null id is inserted exactly as given.
					if (objeto.Id_Departamento != null)
						return ExecuteNonQuery(sqlInsert,htParameters, conexion, out error);
					// With no id, the column and its placeholder are cut from the text and a
					// Returning clause is appended. For example, ("Id_Departamento", "CodigoPais"
					// becomes ( "CodigoPais", and the trailing space after the Values list
					// separates it from Returning. The id the database assigns is read back
					// through ExecuteNonQueryIdentity.
					sqlInsert = sqlInsert.Replace("\"Id_Departamento\",", "").Replace("@Id_Departamento,", "") + "Returning \"Id_Departamento\"";
					return ExecuteNonQueryIdentity(sqlInsert, htParameters, conexion, out error);
				}
				catch (Exception e)
				{
					// An exception after the rewrite logs the rewritten statement with its
					// Returning clause, not the original insert.
					error = sqlInsert + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;
				}
			}
		}

		/// <summary>
		/// Same as the overload above, but both the explicit-id insert and the Returning insert run
		/// inside the caller's transaction.
		/// </summary>
		public static long createS(Departamento objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if (objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			else
			{
				Hashtable htParameters = new Hashtable();
				string sqlInsert = "Insert Into \"Departamento\"(\"Id_Departamento\", \"CodigoPais\", \"CodigoDepartamento\", \"NombreDepartamento\", \"Usuario\", \"Estado\") Values (@Id_Departamento, @CodigoPais, @CodigoDepartamento, @NombreDepartamento, @Usuario, @Estado) ";
				AddInsertParameter(htParameters, "Id_Departamento", objeto.Id_Departamento);
				AddInsertParameter(htParameters, "CodigoPais", objeto.CodigoPais);
				AddInsertParameter(htParameters, "CodigoDepartamento", objeto.CodigoDepartamento);
				AddInsertParameter(htParameters, "NombreDepartamento", objeto.NombreDepartamento);
				AddInsertParameter(htParameters, "Usuario", objeto.Usuario);
				AddInsertParameter(htParameters, "Estado", objeto.Estado);
				try
				{
					if (objeto.Id_Departamento != null)
						return ExecuteNonQuery(sqlInsert,htParameters, conexion, transaccion, out error);
					sqlInsert = sqlInsert.Replace("\"Id_Departamento\",", "").Replace("@Id_Departamento,", "") + "Returning \"Id_Departamento\"";
					return ExecuteNonQueryIdentity(sqlInsert, htParameters, conexion, transaccion, out error);
				}
				catch (Exception e)
				{
					error = sqlInsert + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;
				}
			}
		}
		#endregion
	}
}
