/*
 * Reads, counts, deletes, updates and inserts rows of the PostgreSQL table "DireccionCliente"
 * through Npgsql and the BaseDALC helpers. The instance methods serve IDALC and forward to static
 * methods ending in S, and most static methods come in pairs that differ only in whether a
 * transaction is passed. A Filtro is turned into SQL by handing each Criterio to
 * AddWhereParameter, which fills a per-call Hashtable of parameters and extends the condition
 * text; both then go together to GetDataTable or ExecuteNonQuery. Failures are reported through
 * the out error string, with -1 or null as the result, and a caught exception puts the SQL text,
 * message and stack trace into error.
 */
using Npgsql;
using System;
using System.Collections;
using System.Data;
using System.Collections.Generic;

namespace WebFront
{
	/// <summary>
	/// Has no fields, so every call builds its own parameter table and SQL text and nothing is kept
	/// between calls.
	/// </summary>
	public class DireccionClienteDALC : BaseDALC, IDALC
	{		
		/// <summary>
		/// Runs without a transaction; the List from getListS comes back as IList, so null means
		/// failure and an empty list means no matching rows.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}
		
		/// <summary>
		/// Builds the Where clause from filtro, selects the fixed column list, and maps each
		/// returned row through DireccionCliente.getObject. A null filtro gives no Where clause, so
		/// every row is read, subject to the paging arguments.
		/// </summary>
		public static List<DireccionCliente> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros = new Hashtable();
			string filtroWhere = string.Empty;
				
			if(filtro != null)
			{
				// AddWhereParameter fills parametros and extends filtroWhere together, so the
				// condition text and its values reach GetDataTable as one pair.
				foreach(Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref filtroWhere);
					
				// When criterioAvanzado is set it leads the clause, and the criteria text follows
				// exactly as AddWhereParameter built it, without the Substring(4) cut. Otherwise
				// the first four characters of the criteria text are dropped. With neither,
				// filtroWhere stays empty and no Where is added.
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroWhere = " Where " + filtro.criterioAvanzado + filtroWhere;
				else if (filtroWhere != string.Empty)
					filtroWhere = " Where " + filtroWhere.Substring(4);	// para quitar el " and "
			}

			// getListS, getListDS and getElementS select the same fourteen columns in the same
			// order, so a column change has to be made in all three texts.
			string strSql = "Select \"DireccionCliente\".\"Id_DireccionCliente\", \"DireccionCliente\".\"CodigoTercero\", "
				+ "\"DireccionCliente\".\"EsPrincipal\", \"DireccionCliente\".\"EsEntrega\", \"DireccionCliente\".\"CodigoPais\", " 
				+ "\"DireccionCliente\".\"CodigoDepto\", \"DireccionCliente\".\"CodigoCiudad\", \"DireccionCliente\".\"CodigoBarrio\", " 
				+ "\"DireccionCliente\".\"CodigoZona\", \"DireccionCliente\".\"Direccion\", \"DireccionCliente\".\"Telefono\", " 
				+ "\"DireccionCliente\".\"Telefono2\", \"DireccionCliente\".\"Usuario\", "
				+ "\"DireccionCliente\".\"Estado\" "
				+ "From \"DireccionCliente\" " + filtroWhere;
			
			try
			{
				error = string.Empty;
				List<DireccionCliente> listaDireccionClienteies = new List<DireccionCliente>();
				DataTable dt = null;
				
				// A null transaccion selects the GetDataTable overload without one; the paging
				// arguments pass through unchanged.
				if(transaccion == null)
					dt = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, out error);
				else
					dt = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

				// A null table returns null, and error keeps whatever GetDataTable set; an empty
				// table instead yields an empty list.
				if (dt == null) return null;
				foreach(DataRow fila in dt.Rows)
				{
					// Rows are converted one by one in the order the DataTable holds them.
					listaDireccionClienteies.Add(DireccionCliente.getObject(fila));
				}
				return listaDireccionClienteies;
				
			}
			catch(Exception exc)
			{
				// The text starts with the full SQL so the failing statement can be seen; the
				// values in parametros are not included.
				error = strSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return null;
			}
		}
		
		/// <summary>
		/// Runs the same filtered query as getListS but returns the DataTable itself, with no
		/// conversion to DireccionCliente objects.
		/// </summary>
		public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros = new Hashtable();
			string filtroWhere = string.Empty;
				
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref filtroWhere);
					
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroWhere = " Where " + filtro.criterioAvanzado + filtroWhere;
				else if (filtroWhere != string.Empty)
					filtroWhere = " Where " + filtroWhere.Substring(4);	// para quitar el " and "
			}

			string strSql = "Select \"DireccionCliente\".\"Id_DireccionCliente\", \"DireccionCliente\".\"CodigoTercero\", "
				+ "\"DireccionCliente\".\"EsPrincipal\", \"DireccionCliente\".\"EsEntrega\", \"DireccionCliente\".\"CodigoPais\", " 
				+ "\"DireccionCliente\".\"CodigoDepto\", \"DireccionCliente\".\"CodigoCiudad\", \"DireccionCliente\".\"CodigoBarrio\", " 
				+ "\"DireccionCliente\".\"CodigoZona\", \"DireccionCliente\".\"Direccion\", \"DireccionCliente\".\"Telefono\", " 
				+ "\"DireccionCliente\".\"Telefono2\", \"DireccionCliente\".\"Usuario\", "
				+ "\"DireccionCliente\".\"Estado\" "
				+ "From \"DireccionCliente\" " + filtroWhere;
			
			try
			{
				error = string.Empty;
				DataTable dt = null;
				
				if(transaccion == null)
					dt = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, out error);
				else
					dt = GetDataTable(strSql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

				// The table is returned as GetDataTable gave it, including null, in which case
				// error holds GetDataTable's message.
				return dt;
				
			}
			catch(Exception exc)
			{
				error = strSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return null;
			}
		}
		
		#region Get Element
		
		/// <summary>
		/// Always runs outside a transaction.
		/// </summary>
		public IEntity getElement(Filtro filtro,NpgsqlConnection conexion, out string error)
		{
			return getElementS(filtro, conexion, null, out error);
		}
		
		public IEntity getElement(long idFiltro,NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();;
			// A single equality criterion on Id_DireccionCliente, so the lookup matches only rows
			// carrying that Id.
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.Igual, idFiltro));
			return getElementS(filtro, conexion, null, out error);
		}
		
		/// <summary>
		/// Returns one DireccionCliente only when the filter matches exactly one row; every other
		/// outcome returns null.
		/// </summary>
		public static DireccionCliente getElementS(Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros = new Hashtable();
			string filtroWhere = string.Empty;
				
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref filtroWhere);
					
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroWhere = " Where " + filtro.criterioAvanzado + filtroWhere;
				else if (filtroWhere != string.Empty)
					filtroWhere = " Where " + filtroWhere.Substring(4);	// para quitar el " and "
			}

			string strSql = "Select \"DireccionCliente\".\"Id_DireccionCliente\", \"DireccionCliente\".\"CodigoTercero\", "
				+ "\"DireccionCliente\".\"EsPrincipal\", \"DireccionCliente\".\"EsEntrega\", \"DireccionCliente\".\"CodigoPais\", " 
				+ "\"DireccionCliente\".\"CodigoDepto\", \"DireccionCliente\".\"CodigoCiudad\", \"DireccionCliente\".\"CodigoBarrio\", " 
				+ "\"DireccionCliente\".\"CodigoZona\", \"DireccionCliente\".\"Direccion\", \"DireccionCliente\".\"Telefono\", " 
				+ "\"DireccionCliente\".\"Telefono2\", \"DireccionCliente\".\"Usuario\", "
				+ "\"DireccionCliente\".\"Estado\" "
				+ "From \"DireccionCliente\" " + filtroWhere;
			
			try
			{
				error = string.Empty;
				DataTable dt = null;
				
				if(transaccion == null)
					dt = GetDataTable(strSql, parametros, 0, 0, conexion, out error);
				else
					dt = GetDataTable(strSql, parametros, 0, 0, conexion, transaccion, out error);
				
				// Zero rows or several rows fall through to the final return null with no message
				// of their own. For example, a filter on CodigoTercero that matches three rows
				// returns null, and error holds only what GetDataTable set.
				if(dt != null && dt.Rows.Count == 1) return DireccionCliente.getObject(dt.Rows[0]);
			}
			catch(Exception exc)
			{
				// No return here: the exception path also ends at the shared return null below.
				error = strSql + "\n" + exc.Message + "\n" + exc.StackTrace;
			}
			
			return null;	
		}
		
		#endregion
		
		#region Delete
		
		/// <summary>
		/// Deletes by Id outside a transaction by wrapping the Id in an equality filter.
		/// </summary>
		public int delete(long idFiltro,NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();;
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion, out  error);
		}
		
		/// <summary>
		/// Same Id filter as above, but the Delete runs inside transaccion.
		/// </summary>
		public int delete(long idFiltro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();;
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.Igual, idFiltro));
			return deleteS(filtro, conexion, transaccion, out  error);
		}
		
		public int delete(Filtro filtro,NpgsqlConnection conexion, out string error)
		{
			return deleteS(filtro, conexion, out error);
		}
		
		public int delete(Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return deleteS(filtro, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Builds the condition with a leading " And " and then cuts four characters off that
		/// prefix. Criteria text X becomes " And " + X.Substring(4), and the final Substring(4)
		/// removes " And", leaving " " + X.Substring(4) after Where. With criterioAvanzado A, the
		/// text after Where is " " + A + X.
		/// </summary>
		public static int deleteS(Filtro filtro,NpgsqlConnection conexion, out string error)
		{
			Hashtable parametros = new Hashtable();
			string filtroWhere = string.Empty;
			
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref filtroWhere);
				
				// When criterioAvanzado is set, the criteria text follows it, so both apply.
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroWhere = " And " + filtro.criterioAvanzado + filtroWhere;
				else if (filtroWhere != string.Empty)
					filtroWhere = " And " + filtroWhere.Substring(4); // Quitar el AND
			}
			
			// An empty condition returns -1 instead of running, so a null filtro or an empty one
			// never deletes every row of the table.
			if(filtroWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
				
			// filtroWhere is reused to hold the whole Delete statement, which is why the catch
			// reports it.
			filtroWhere = "Delete From \"DireccionCliente\" Where " + filtroWhere.Substring(4);				
			
			try
			{
				// ExecuteNonQuery's result is returned unchanged.
				return ExecuteNonQuery(filtroWhere, parametros, conexion, out error);
			}
			catch(Exception exc)
			{
				error = filtroWhere + "\n"
					+ exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Same statement building and empty-filter refusal as the overload above; only the
		/// ExecuteNonQuery call differs, because it passes transaccion.
		/// </summary>
		public static int deleteS(Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros = new Hashtable();
			string filtroWhere = string.Empty;
			
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref filtroWhere);
				
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroWhere = " And " + filtro.criterioAvanzado + filtroWhere;
				else if (filtroWhere != string.Empty)
					filtroWhere = " And " + filtroWhere.Substring(4); // Quitar el AND
			}
			
			// As above, no condition means -1 and no Delete is run.
			if(filtroWhere == string.Empty)
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}
				
			filtroWhere = "Delete From \"DireccionCliente\" Where " + filtroWhere.Substring(4);				
			
			try
			{
				return ExecuteNonQuery(filtroWhere, parametros, conexion, transaccion, out error);
			}
			catch(Exception exc)
			{
				error = filtroWhere + "\n"
					+ exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}
		
		#endregion
		
		#region Update
		
		/// <summary>
		/// The cast throws InvalidCastException for any IEntity that is not a DireccionCliente,
		/// before updateS and its catch are reached.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro,NpgsqlConnection conexion, out string error)
		{
			return updateS((DireccionCliente)_objeto, filtro, conexion, out error);
		}
		
		public int update(IEntity _objeto, Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return updateS((DireccionCliente)_objeto, filtro, conexion, transaccion, out error);
		}
		
		public int update(IEntity _objeto,long idFiltro,NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();;
			// Restricts the Update to the row or rows whose Id equals idFiltro.
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((DireccionCliente)_objeto, filtro, conexion, out error);
		}
		
		public int update(IEntity _objeto,long idFiltro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();;
			filtro.criterios.Add(DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Id_DireccionCliente, Criterio.EOperadorBinario.Igual, idFiltro));
			return updateS((DireccionCliente)_objeto, filtro, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Updates only the properties whose bSet flag is true, restricted by filtro. An empty Set
		/// list or an empty Where clause returns -1 without touching the table, and so does a null
		/// objeto.
		/// </summary>
		public static int updateS(DireccionCliente objeto, Filtro filtro,NpgsqlConnection conexion, out string error)
		{
			Hashtable parametros = new Hashtable();
			string strSql = string.Empty;
			string filtroWhere = string.Empty;
			
			if(objeto != null)
			{
				// With only bSetTelefono true, the Set list holds just Telefono.
				// Id_DireccionCliente has no entry here, so it is never changed by an Update.
				if(objeto.bSetCodigoTercero)
					AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref strSql);
				if(objeto.bSetEsPrincipal)
					AddUpdateParameter(parametros, "EsPrincipal", objeto.EsPrincipal, ref strSql);
				if(objeto.bSetEsEntrega)
					AddUpdateParameter(parametros, "EsEntrega", objeto.EsEntrega, ref strSql);
				if(objeto.bSetCodigoPais)
					AddUpdateParameter(parametros, "CodigoPais", objeto.CodigoPais, ref strSql);
				if(objeto.bSetCodigoDepto)
					AddUpdateParameter(parametros, "CodigoDepto", objeto.CodigoDepto, ref strSql);
				if(objeto.bSetCodigoCiudad)
					AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref strSql);
				if(objeto.bSetCodigoBarrio)
					AddUpdateParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio, ref strSql);
				if(objeto.bSetCodigoZona)
					AddUpdateParameter(parametros, "CodigoZona", objeto.CodigoZona, ref strSql);
				if(objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref strSql);
				if(objeto.bSetTelefono)
					AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref strSql);
				if(objeto.bSetTelefono2)
					AddUpdateParameter(parametros, "Telefono2", objeto.Telefono2, ref strSql);
				if(objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref strSql);
				if(objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref strSql);
			}
			
			// The Where text is built the same way as in the list queries and always starts with "
			// Where ".
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref filtroWhere);
					
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroWhere = " Where " + filtro.criterioAvanzado + filtroWhere;
				else if (filtroWhere != string.Empty)
					filtroWhere = " Where " + filtroWhere.Substring(4);	// para quitar el " and "
			}
			
			// Both the Set list and the Where part must hold something.
			if(string.IsNullOrEmpty(strSql) || string.IsNullOrEmpty(filtroWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			
			try
			{
				// Substring(1) drops the first character of the Set list as AddUpdateParameter
				// built it. The Where text can be appended directly because it begins with a
				// space.
				return ExecuteNonQuery("Update \"DireccionCliente\" Set " + strSql.Substring(1) + filtroWhere, parametros, conexion, out error);
			}
			catch(Exception exc)
			{
				// The catch rebuilds the same statement text so that error shows what was sent.
				error = "Update \"DireccionCliente\" Set " + strSql.Substring(1) + filtroWhere + "\n"
					+ exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Same building and checks as the overload without a transaction; only the ExecuteNonQuery
		/// call passes transaccion.
		/// </summary>
		public static int updateS(DireccionCliente objeto, Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Hashtable parametros = new Hashtable();
			string strSql = string.Empty;
			string filtroWhere = string.Empty;
			
			if(objeto != null)
			{
				if(objeto.bSetCodigoTercero)
					AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref strSql);
				if(objeto.bSetEsPrincipal)
					AddUpdateParameter(parametros, "EsPrincipal", objeto.EsPrincipal, ref strSql);
				if(objeto.bSetEsEntrega)
					AddUpdateParameter(parametros, "EsEntrega", objeto.EsEntrega, ref strSql);
				if(objeto.bSetCodigoPais)
					AddUpdateParameter(parametros, "CodigoPais", objeto.CodigoPais, ref strSql);
				if(objeto.bSetCodigoDepto)
					AddUpdateParameter(parametros, "CodigoDepto", objeto.CodigoDepto, ref strSql);
				if(objeto.bSetCodigoCiudad)
					AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref strSql);
				if(objeto.bSetCodigoBarrio)
					AddUpdateParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio, ref strSql);
				if(objeto.bSetCodigoZona)
					AddUpdateParameter(parametros, "CodigoZona", objeto.CodigoZona, ref strSql);
				if(objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref strSql);
				if(objeto.bSetTelefono)
					AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref strSql);
				if(objeto.bSetTelefono2)
					AddUpdateParameter(parametros, "Telefono2", objeto.Telefono2, ref strSql);
				if(objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref strSql);
				if(objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref strSql);
			}
			
			if(filtro != null)
			{
				foreach(Criterio criterio in filtro.criterios)
					AddWhereParameter(parametros, criterio, ref filtroWhere);
					
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroWhere = " Where " + filtro.criterioAvanzado + filtroWhere;
				else if (filtroWhere != string.Empty)
					filtroWhere = " Where " + filtroWhere.Substring(4);	// para quitar el " and "
			}
			
			// A null objeto also ends here, because strSql is still empty.
			if(string.IsNullOrEmpty(strSql) || string.IsNullOrEmpty(filtroWhere))
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			
			try
			{
				return ExecuteNonQuery("Update \"DireccionCliente\" Set " + strSql.Substring(1) + filtroWhere, parametros, conexion, transaccion, out error);
			}
			catch(Exception exc)
			{
				error = "Update \"DireccionCliente\" Set " + strSql.Substring(1) + filtroWhere + "\n"
					+ exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}
		
		#endregion
		
		#region Create
		
		/// <summary>
		/// Like update, the cast throws before createS for any IEntity that is not a
		/// DireccionCliente.
		/// </summary>
		public long create(IEntity _objeto,NpgsqlConnection conexion, out string error)
		{
			return createS((DireccionCliente)_objeto, conexion, out error);
		}
		
		public long create(IEntity _objeto,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS((DireccionCliente)_objeto, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Inserts all thirteen columns, and the Id when it has a value, whether or not their bSet
		/// flags are set, so every unset property is stored as it currently holds. A null objeto
		/// returns -1 with a message.
		/// </summary>
		public static long createS(DireccionCliente objeto,NpgsqlConnection conexion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			
			Hashtable parametros = new Hashtable();
			
			// The Values part ends with a space, so "Returning" can be appended directly when the
			// Id is left out.
			string strSql = "Insert Into \"DireccionCliente\"(\"Id_DireccionCliente\", \"CodigoTercero\", \"EsPrincipal\", \"EsEntrega\", \"CodigoPais\", \"CodigoDepto\", \"CodigoCiudad\", "
				+ "\"CodigoBarrio\", \"CodigoZona\", \"Direccion\", \"Telefono\", \"Telefono2\", \"Usuario\", \"Estado\") "
				+ "Values (@Id_DireccionCliente, @CodigoTercero, @EsPrincipal, @EsEntrega, @CodigoPais, @CodigoDepto, @CodigoCiudad, @CodigoBarrio, @CodigoZona, @Direccion, @Telefono, @Telefono2, @Usuario, @Estado) ";
				
			AddInsertParameter(parametros, "Id_DireccionCliente", objeto.Id_DireccionCliente);
			AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero);
			AddInsertParameter(parametros, "EsPrincipal", objeto.EsPrincipal);
			AddInsertParameter(parametros, "EsEntrega", objeto.EsEntrega);
			AddInsertParameter(parametros, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(parametros, "CodigoDepto", objeto.CodigoDepto);
			AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);
			AddInsertParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio);
			AddInsertParameter(parametros, "CodigoZona", objeto.CodigoZona);
			AddInsertParameter(parametros, "Direccion", objeto.Direccion);
			AddInsertParameter(parametros, "Telefono", objeto.Telefono);
			AddInsertParameter(parametros, "Telefono2", objeto.Telefono2);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);

			try
			{
				// An Id that has a value is inserted as given, and ExecuteNonQuery's count comes
				// back. Otherwise the Id column is dropped and ExecuteNonQueryIdentity returns
				// the new Id.
				if(objeto.Id_DireccionCliente.HasValue)
					return ExecuteNonQuery(strSql, parametros, conexion, out error);
				else
				{
					// Removing "Id_DireccionCliente", and @Id_DireccionCliente, including their
					// commas turns the lists into ( "CodigoTercero", … and ( @CodigoTercero, ….
					// This only works while the Id stays first, followed by a comma, in both
					// lists.
					strSql = strSql.Replace("\"Id_DireccionCliente\",","").Replace("@Id_DireccionCliente,","") + "Returning \"Id_DireccionCliente\"";
					return ExecuteNonQueryIdentity(strSql, parametros, conexion, out error);
				}
			}
			catch(Exception exc)
			{
				// strSql is reported as it stood when the exception was thrown, so for an insert
				// without an Id it shows the Returning form.
				error = strSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}
		
		/// <summary>
		/// Same insert as the overload above, run inside transaccion: a present Id is inserted as
		/// given, and a missing one is dropped from the text and returned by
		/// ExecuteNonQueryIdentity.
		/// </summary>
		public static long createS(DireccionCliente objeto,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}
			
			Hashtable parametros = new Hashtable();
			
			string strSql = "Insert Into \"DireccionCliente\"(\"Id_DireccionCliente\", \"CodigoTercero\", \"EsPrincipal\", \"EsEntrega\", \"CodigoPais\", \"CodigoDepto\", \"CodigoCiudad\", "
				+ "\"CodigoBarrio\", \"CodigoZona\", \"Direccion\", \"Telefono\", \"Telefono2\", \"Usuario\", \"Estado\") "
				+ "Values (@Id_DireccionCliente, @CodigoTercero, @EsPrincipal, @EsEntrega, @CodigoPais, @CodigoDepto, @CodigoCiudad, @CodigoBarrio, @CodigoZona, @Direccion, @Telefono, @Telefono2, @Usuario, @Estado) ";
				
			AddInsertParameter(parametros, "Id_DireccionCliente", objeto.Id_DireccionCliente);
			AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero);
			AddInsertParameter(parametros, "EsPrincipal", objeto.EsPrincipal);
			AddInsertParameter(parametros, "EsEntrega", objeto.EsEntrega);
			AddInsertParameter(parametros, "CodigoPais", objeto.CodigoPais);
			AddInsertParameter(parametros, "CodigoDepto", objeto.CodigoDepto);
			AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);
			AddInsertParameter(parametros, "CodigoBarrio", objeto.CodigoBarrio);
			AddInsertParameter(parametros, "CodigoZona", objeto.CodigoZona);
			AddInsertParameter(parametros, "Direccion", objeto.Direccion);
			AddInsertParameter(parametros, "Telefono", objeto.Telefono);
			AddInsertParameter(parametros, "Telefono2", objeto.Telefono2);
			AddInsertParameter(parametros, "Usuario", objeto.Usuario);
			AddInsertParameter(parametros, "Estado", objeto.Estado);

			try
			{
				if(objeto.Id_DireccionCliente.HasValue)
					return ExecuteNonQuery(strSql, parametros, conexion, transaccion, out error);
				else
				{
					// Same Replace as in the overload without a transaction; the Id must stay
					// first in both lists for it to apply.
					strSql = strSql.Replace("\"Id_DireccionCliente\",","").Replace("@Id_DireccionCliente,","") + "Returning \"Id_DireccionCliente\"";
					return ExecuteNonQueryIdentity(strSql, parametros, conexion, transaccion, out error);
				}
			}
			catch(Exception exc)
			{
				error = strSql + "\n" + exc.Message + "\n" + exc.StackTrace;
				return -1;
			}
		}
		
		#endregion
	}
}
