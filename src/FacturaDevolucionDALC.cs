#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

using Npgsql;


#endregion

namespace WebFront
{
	/// <summary>
	/// Provee servicios de acceso a la BD para las entidades
	/// FacturaDevolucion.
	/// NO MODIFIQUE ESTE ARCHIVO, SE AUTOGENERA.
	/// </summary>

	public class FacturaDevolucionDALC : BaseDALC, IDALC
	{
		#region IDALA Members

		/// <summary>
		/// Instance entry point for IDALC; it always runs outside a transaction.
		/// </summary>
		public IList getList(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, out String error)
		{
		   	return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
		}

		/// <summary>
		/// Provee la lista de todas las FacturaDevolucion que cumplen con los
		/// valores del filtro.
		/// </summary>
		/// <param name="filtro">
		/// Valores del filtro utilizado en la selección.
		/// Es un arreglo de valores en pares agrupados    
		///   Nombre  (Columna), ds 
		///   Todos los elementos son tipo String.
		/// </param>
	    /// <param name="paginaInicial">
		/// Registro inicial a ser tomado para la paginación. Si es cero se ignora la paginación
		/// y se trae todo lo que haya cumplido con el condicional.
		/// </param>
		/// <param name="registrosPagina">
		/// Cantidad de registros que va a tomar a partir de la página inicial. Si es cero se ignora la paginación.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>

		/// <returns>
		/// Lista de FacturaDevolucion (List[FacturaDevolucion]) si no hay errores.
		/// Si hay error, se retorna Nothing y la descripción de lo ocurrido en el parámetro "error" (Salida).
		/// </returns>

		public static List<FacturaDevolucion> getListS(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
		    Hashtable hParametros = new Hashtable();
			String filtroSQL = String.Empty;
			
			// A null filtro leaves filtroSQL empty, so the select reads the whole table.
			if (filtro != null)
			{
			    foreach (Criterio itemCriterio in filtro.criterios)
			        BaseDALC.AddWhereParameter(hParametros, itemCriterio, ref filtroSQL);
			    // Without criterioAvanzado, the first four characters of the joined criteria are
			    // dropped, which assumes each fragment from AddWhereParameter opens with a
			    // four-character connector. With it, advanced text A and fragments C1 and C2 give
			    // " Where " + A + C1 + C2, each C keeping its connector.
			    if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if (filtroSQL != String.Empty)
				    filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			//Si cambia la seleccion, cambia el case del Try, del constructor y de la FN.
			String sSql = "Select \"FacturaDevolucion\".\"Id_FacturaDevolucion\", \"FacturaDevolucion\".\"CodigoEmpresa\", \"FacturaDevolucion\".\"Sucursal\", \"FacturaDevolucion\".\"Tipo\", \"FacturaDevolucion\".\"Numero\", \"FacturaDevolucion\".\"CodigoDevolucion\", \"FacturaDevolucion\".\"Tipofactura\", \"FacturaDevolucion\".\"Numerofactura\", \"FacturaDevolucion\".\"CUFEFactura\", \"FacturaDevolucion\".\"TipoRespaldo\", \"FacturaDevolucion\".\"NumeroRespaldo\", \"FacturaDevolucion\".\"Usuario\", \"FacturaDevolucion\".\"Estado\" From \"FacturaDevolucion\" " + filtroSQL;
			try
			{
			    error = String.Empty;
				List<FacturaDevolucion> lstRetorno = new List<FacturaDevolucion>();
			    DataTable dt = null;
				// The overload without a transaction is used whenever transaccion is null, which
				// is how the instance getList reaches this method.
				if (transaccion == null)
				    dt = GetDataTable(sSql, hParametros, paginaInicial, registrosPagina, conexion, out error); 
				else 
					dt = GetDataTable(sSql, hParametros, paginaInicial, registrosPagina, conexion,transaccion, out error);

                // A null table means GetDataTable failed, and error carries its message. An empty
                // table still yields an empty list, not null.
                if (dt == null) return null;
                foreach (DataRow reg in dt.Rows)
					lstRetorno.Add(FacturaDevolucion.getObject(reg));
				
				return lstRetorno;
			}
			catch (Exception e)
			{
				// The error text starts with the full SQL, then the message and stack trace.
				// Values sent as parameters appear only as their placeholders.
				error = sSql + "\n" + e.Message + "\n" + e.StackTrace;
			    return null;
			}
		}

		/// <summary>
		/// Provee la lista de todas las FacturaDevolucion que cumplen con los
		/// valores del filtro en un dataset.
		/// </summary>
		/// <param name="filtro">
		/// Valores del filtro utilizado en la selección.
		/// Es un arreglo de valores en pares agrupados    
		///   Nombre  (Columna), ds 
		///   Todos los elementos son tipo String.
		/// </param>
	    /// <param name="paginaInicial">
		/// Registro inicial a ser tomado para la paginación. Si es cero se ignora la paginación
		/// y se trae todo lo que haya cumplido con el condicional.
		/// </param>
		/// <param name="registrosPagina">
		/// Cantidad de registros que va a tomar a partir de la página inicial. Si es cero se ignora la paginación.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>

		/// <returns>
		/// Dataset (DataTable) con la lista de FacturaDevolucion que cumplen con los valores del filtro.
		/// Si hay error, se retorna Nothing y la descripción de lo ocurrido en el parámetro "error" (Salida).
		/// </returns>

		public static DataTable getListDS(Filtro filtro, Int32 paginaInicial, Int32 registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
		    // Builds the same filter and select as getListS but hands back the DataTable as read.
		    // Its columns therefore follow the select list rather than the entity.
		    Hashtable hParametros = new Hashtable();
			String filtroSQL = String.Empty;
			
			if (filtro != null)
			{
			    foreach (Criterio itemCriterio in filtro.criterios)
			        BaseDALC.AddWhereParameter(hParametros, itemCriterio, ref filtroSQL);
			    if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if (filtroSQL != String.Empty)
				    filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			//Si cambia la seleccion, cambia el case del Try, del constructor y de la FN.
			String sSql = "Select \"FacturaDevolucion\".\"Id_FacturaDevolucion\", \"FacturaDevolucion\".\"CodigoEmpresa\", \"FacturaDevolucion\".\"Sucursal\", \"FacturaDevolucion\".\"Tipo\", \"FacturaDevolucion\".\"Numero\", \"FacturaDevolucion\".\"CodigoDevolucion\", \"FacturaDevolucion\".\"Tipofactura\", \"FacturaDevolucion\".\"Numerofactura\", \"FacturaDevolucion\".\"CUFEFactura\", \"FacturaDevolucion\".\"TipoRespaldo\", \"FacturaDevolucion\".\"NumeroRespaldo\", \"FacturaDevolucion\".\"Usuario\", \"FacturaDevolucion\".\"Estado\" From \"FacturaDevolucion\" " + filtroSQL;
			try
			{
			    error = String.Empty;
				DataTable dt = null;
				
				if (transaccion == null)
				    dt = GetDataTable(sSql, hParametros, paginaInicial, registrosPagina, conexion, out error);
				else
					dt = GetDataTable(sSql, hParametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

				// Null here means GetDataTable failed, with its message in error.
				return dt;
			}
			catch (Exception e)
			{
				error = sSql + "\n" + e.Message + "\n" + e.StackTrace;
			    return null;
			}
		}

		/// <summary>
		/// Always runs outside a transaction.
		/// </summary>
		public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out String error)
		{
         	return getElementS(filtro, conexion, null, out error);
		}

		public IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out String error)
		{
		    Filtro filtro = new Filtro();
			// Equality criterion on the primary key, run outside a transaction.
			filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, idFiltro));
		
         	return getElementS(filtro, conexion, null, out error);
		}

		/// <summary>
		/// Provee la instancia de FacturaDevolucion que cumple con los valores del filtro.
		/// </summary>
		/// <param name="filtro">
		/// Valores del filtro utilizado en la selección.
		/// Es un arreglo de valores en pares agrupados    
		///   Nombre  (Columna), Valor 
		///   Todos los elementos son tipo String.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>
		/// <returns>
		/// FacturaDevolucion que cumple con los valores del filtro.
		/// Si hay error, se retorna Nothing y la descripción de lo ocurrido en el parámetro "error" (Salida).
		/// </returns>

		public static FacturaDevolucion getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
		    Hashtable hParametros = new Hashtable();
			String filtroSQL = String.Empty;

			// A null filtro selects the whole table, so an object comes back only when the table
			// holds exactly one row.
			if (filtro != null)
			{
			    foreach (Criterio itemCriterio in filtro.criterios)
			        BaseDALC.AddWhereParameter(hParametros, itemCriterio, ref filtroSQL);
			    if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if (filtroSQL != String.Empty)
				    filtroSQL = " Where " + filtroSQL.Substring(4);
			}

			//Si cambia la seleccion, cambia el case del Try, del constructor y de la FN.
			String sSql = "Select \"FacturaDevolucion\".\"Id_FacturaDevolucion\", \"FacturaDevolucion\".\"CodigoEmpresa\", \"FacturaDevolucion\".\"Sucursal\", \"FacturaDevolucion\".\"Tipo\", \"FacturaDevolucion\".\"Numero\", \"FacturaDevolucion\".\"CodigoDevolucion\", \"FacturaDevolucion\".\"Tipofactura\", \"FacturaDevolucion\".\"Numerofactura\", \"FacturaDevolucion\".\"CUFEFactura\", \"FacturaDevolucion\".\"TipoRespaldo\", \"FacturaDevolucion\".\"NumeroRespaldo\", \"FacturaDevolucion\".\"Usuario\", \"FacturaDevolucion\".\"Estado\" From \"FacturaDevolucion\" " + filtroSQL;
			try
			{
			    error = String.Empty;
			    DataTable dt = null;
				// Paging 0,0 fetches every match, so a second row is seen rather than the first
				// one taken.
				if (transaccion == null)
				    dt = GetDataTable(sSql, hParametros, 0, 0, conexion, out error);
				else
					dt = GetDataTable(sSql, hParametros, 0, 0, conexion, transaccion, out error);
				
				// Only a single match yields an object. Zero rows and several rows both fall
				// through to null, the same result as a failure.
				if (dt != null && dt.Rows.Count == 1)
					return FacturaDevolucion.getObject(dt.Rows[0]);
			}
			catch (Exception e)
			{
				// error keeps the SQL, message and stack trace, and the method still returns null
				// below.
				error = sSql + "\n" + e.Message + "\n" + e.StackTrace;
			}
			return null;
		}

		/// <summary>
		/// Deletes by primary key. The filter always holds one criterion, so the empty-filter guard
		/// is not reached through this overload.
		/// </summary>
		public int delete(Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {
			    Filtro filtro = new Filtro();
				filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, idFiltro));
				
				return deleteS(filtro, conexion, out error);
		}

		/// <summary>
		/// Same as above, inside the given transaction.
		/// </summary>
		public int delete(Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
			    Filtro filtro = new Filtro();
				filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, idFiltro));
				
				return deleteS(filtro, conexion, transaccion, out error);
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, out String error)
        {
	            return deleteS(filtro, conexion, out error);
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
	            return deleteS(filtro, conexion, transaccion, out error);
		}

		/// <summary>
		/// Borra toda lista de FacturaDevolucion que cumplen con los
		/// valores del filtro.
		/// </summary>
		/// <param name="filtro">
		/// Valores del filtro utilizado en la selección.
		/// Es un arreglo de valores en pares agrupados    
		///   Nombre  (Columna), ds 
		///   Todos los elementos son tipo String.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>
		/// <returns>
		/// Número de registros afectados.
		/// </returns>

		public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, out String error)
		{
		    // -1 is returned both for a missing filter and for an exception, and only error tells
		    // them apart. Otherwise the result is whatever ExecuteNonQuery returns, which may be
		    // zero.
		    Hashtable hParametros = new Hashtable();
			String filtroSQL = String.Empty;

			if (filtro != null)
			{

			    foreach (Criterio itemCriterio in filtro.criterios)
			        BaseDALC.AddWhereParameter(hParametros, itemCriterio, ref filtroSQL);
				
			    // Here the criteria are first normalised to begin with " And ", and the Delete
			    // below cuts that prefix again.
			    if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " And " + filtro.criterioAvanzado + filtroSQL;
				else if (filtroSQL != String.Empty)
				    filtroSQL = " And " + filtroSQL.Substring(4);
			}
			
			// An empty filter is refused with -1, so an unconditioned Delete never reaches the
			// table. A null filtro, no criteria and a blank criterioAvanzado all land here.
			if (filtroSQL == String.Empty)
			{
			    error = "No se especificaron valores de filtro.";
			    return -1;
			}
			else
			{
			    // Substring(4) cuts the leading " And" again, so a fragment already cut by four
			    // characters and prefixed with " And " keeps a spare space before the first
			    // condition, which SQL ignores. With criterioAvanzado, the advanced text comes
			    // first and the criteria fragments follow it with their own connectors intact.
			    filtroSQL = "Delete From \"FacturaDevolucion\" Where " + filtroSQL.Substring(4);
				try
				{
				    return BaseDALC.ExecuteNonQuery(filtroSQL, hParametros, conexion, out error);
				}
				catch (Exception e)
				{
				    // error keeps the Delete text, message and stack trace.
				    error = filtroSQL + "\n" + e.Message + "\n" + e.StackTrace;
				    return -1;
				}
			}
		}

		/// <summary>
		/// Borra toda lista de FacturaDevolucion que cumplen con los
		/// valores del filtro.
		/// </summary>
		/// <param name="filtro">
		/// Valores del filtro utilizado en la selección.
		/// Es un arreglo de valores en pares agrupados    
		///   Nombre  (Columna), ds 
		///   Todos los elementos son tipo String.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>
		/// <returns>
		/// Número de registros afectados.
		/// </returns>

		public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
		    // Same construction and empty-filter rule as deleteS without a transaction. The
		    // statement runs inside transaccion, so committing or rolling it back stays with the
		    // caller.
		    Hashtable hParametros = new Hashtable();
			String filtroSQL = String.Empty;

			if (filtro != null)
			{

			    foreach (Criterio itemCriterio in filtro.criterios)
			        BaseDALC.AddWhereParameter(hParametros, itemCriterio, ref filtroSQL);
				
			    if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " And " + filtro.criterioAvanzado + filtroSQL;
				else if (filtroSQL != String.Empty)
				    filtroSQL = " And " + filtroSQL.Substring(4);
			}
			
			// An empty filter is refused with -1 before any SQL runs, so no unconditioned Delete
			// is issued inside the transaction either.
			if (filtroSQL == String.Empty)
			{
			    error = "No se especificaron valores de filtro.";
			    return -1;
			}
			else
			{
			    filtroSQL = "Delete From \"FacturaDevolucion\" Where " + filtroSQL.Substring(4);
				try
				{
				    return BaseDALC.ExecuteNonQuery(filtroSQL, hParametros, conexion,transaccion, out error);
				}
				catch (Exception e)
				{
				    error = filtroSQL + "\n" + e.Message + "\n" + e.StackTrace;
				    return -1;
				}
			}
		}

		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
        {
	            // The cast throws InvalidCastException for an IEntity of another type. A null
	            // entity passes through and updateS refuses it with -1.
	            return updateS((FacturaDevolucion)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
	            return updateS((FacturaDevolucion)_objeto, filtro, conexion, transaccion, out error);
		}

		public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {	
			    Filtro filtro = new Filtro();
				// Equality criterion on the primary key. A Filtro built here is never empty, so
				// only the Set list can cause the -1.
				filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, idFiltro));
				
				return updateS((FacturaDevolucion)_objeto, filtro, conexion, out error);
		}

		public int update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {	
			    Filtro filtro = new Filtro();
				filtro.criterios.Add(FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Id_FacturaDevolucion, Criterio.EOperadorBinario.Igual, idFiltro));
				
				return updateS((FacturaDevolucion)_objeto, filtro, conexion, transaccion, out error);
		}
		
		/// <summary>
		/// Actualiza toda lista de FacturaDevolucion que cumplen con los
		/// valores del filtro con los nuevos valores.
		/// </summary>
		/// <param name="objeto">
		/// Valores que serán los nuevos para la lista a actualizar.
		/// </param>
		/// <param name="filtro">
		/// Valores del filtro utilizado en la selección.
		/// Es un arreglo de valores en pares agrupados    
		///   Nombre  (Columna), ds 
		///   Todos los elementos son tipo String.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>
		/// <returns>
		/// Número de registros afectados.
		/// </returns>

		public static Int32 updateS(FacturaDevolucion objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
		{
		    // One table carries both the Set values and the Where values of the same statement.
		    Hashtable hParametros = new Hashtable();
			String parametrosModificacion = String.Empty;
			String filtroSQL = String.Empty;

			if (objeto != null)
			{
				// Only columns whose bSet flag is raised are written, and the other columns keep
				// their stored values. The order of these checks is the order of the assignments
				// in the Set list.
				if(objeto.bSetCodigoEmpresa)
            		BaseDALC.AddUpdateParameter(hParametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref parametrosModificacion);
				if(objeto.bSetSucursal)
            		BaseDALC.AddUpdateParameter(hParametros, "Sucursal", objeto.Sucursal, ref parametrosModificacion);
				if(objeto.bSetTipo)
            		BaseDALC.AddUpdateParameter(hParametros, "Tipo", objeto.Tipo, ref parametrosModificacion);
				if(objeto.bSetNumero)
            		BaseDALC.AddUpdateParameter(hParametros, "Numero", objeto.Numero, ref parametrosModificacion);
				if(objeto.bSetCodigoDevolucion)
            		BaseDALC.AddUpdateParameter(hParametros, "CodigoDevolucion", objeto.CodigoDevolucion, ref parametrosModificacion);
				if(objeto.bSetTipofactura)
            		BaseDALC.AddUpdateParameter(hParametros, "Tipofactura", objeto.Tipofactura, ref parametrosModificacion);
				if(objeto.bSetNumerofactura)
            		BaseDALC.AddUpdateParameter(hParametros, "Numerofactura", objeto.Numerofactura, ref parametrosModificacion);
				if(objeto.bSetCUFEFactura)
            		BaseDALC.AddUpdateParameter(hParametros, "CUFEFactura", objeto.CUFEFactura, ref parametrosModificacion);
				if(objeto.bSetTipoRespaldo)
            		BaseDALC.AddUpdateParameter(hParametros, "TipoRespaldo", objeto.TipoRespaldo, ref parametrosModificacion);
				if(objeto.bSetNumeroRespaldo)
            		BaseDALC.AddUpdateParameter(hParametros, "NumeroRespaldo", objeto.NumeroRespaldo, ref parametrosModificacion);
				if(objeto.bSetUsuario)
            		BaseDALC.AddUpdateParameter(hParametros, "Usuario", objeto.Usuario, ref parametrosModificacion);
				if(objeto.bSetEstado)
            		BaseDALC.AddUpdateParameter(hParametros, "Estado", objeto.Estado, ref parametrosModificacion);
			}
			if (filtro != null)
			{
			    foreach (Criterio itemCriterio in filtro.criterios)
			        BaseDALC.AddWhereParameter(hParametros, itemCriterio, ref filtroSQL);
			    if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if (filtroSQL != String.Empty)
				    filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			// Both at least one Set column and a filter are required, so an update never runs with
			// an empty Set list or without a Where. A null objeto, an object with no bSet flag
			// raised, or a null filtro all return -1.
			if (String.IsNullOrEmpty(parametrosModificacion) || String.IsNullOrEmpty(filtroSQL))
			{
			    error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			else
			{
				try
				{
				    // Substring(1) drops the first character of the accumulated assignments, the
				    // separator placed ahead of the first one.
				    return BaseDALC.ExecuteNonQuery("Update \"FacturaDevolucion\" Set " + parametrosModificacion.Substring(1) + filtroSQL, hParametros, conexion, out error);
				}
				catch (Exception e)
				{
				    error = "Update \"FacturaDevolucion\" Set " + parametrosModificacion.Substring(1) + filtroSQL + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;				
				}
			}
		}
		
		/// <summary>
		/// Actualiza toda lista de FacturaDevolucion que cumplen con los
		/// valores del filtro con los nuevos valores.
		/// </summary>
		/// <param name="objeto">
		/// Valores que serán los nuevos para la lista a actualizar.
		/// </param>
		/// <param name="filtro">
		/// Valores del filtro utilizado en la selección.
		/// Es un arreglo de valores en pares agrupados    
		///   Nombre  (Columna), ds 
		///   Todos los elementos son tipo String.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>
		/// <returns>
		/// Número de registros afectados.
		/// </returns>

		public static Int32 updateS(FacturaDevolucion objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
		    // Same rules as updateS without a transaction: only raised bSet flags are written, and
		    // both a Set column and a filter are required.
		    Hashtable hParametros = new Hashtable();
			String parametrosModificacion = String.Empty;
			String filtroSQL = String.Empty;

			if (objeto != null)
			{
				if(objeto.bSetCodigoEmpresa)
            		BaseDALC.AddUpdateParameter(hParametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref parametrosModificacion);
				if(objeto.bSetSucursal)
            		BaseDALC.AddUpdateParameter(hParametros, "Sucursal", objeto.Sucursal, ref parametrosModificacion);
				if(objeto.bSetTipo)
            		BaseDALC.AddUpdateParameter(hParametros, "Tipo", objeto.Tipo, ref parametrosModificacion);
				if(objeto.bSetNumero)
            		BaseDALC.AddUpdateParameter(hParametros, "Numero", objeto.Numero, ref parametrosModificacion);
				if(objeto.bSetCodigoDevolucion)
            		BaseDALC.AddUpdateParameter(hParametros, "CodigoDevolucion", objeto.CodigoDevolucion, ref parametrosModificacion);
				if(objeto.bSetTipofactura)
            		BaseDALC.AddUpdateParameter(hParametros, "Tipofactura", objeto.Tipofactura, ref parametrosModificacion);
				if(objeto.bSetNumerofactura)
            		BaseDALC.AddUpdateParameter(hParametros, "Numerofactura", objeto.Numerofactura, ref parametrosModificacion);
				if(objeto.bSetCUFEFactura)
            		BaseDALC.AddUpdateParameter(hParametros, "CUFEFactura", objeto.CUFEFactura, ref parametrosModificacion);
				if(objeto.bSetTipoRespaldo)
            		BaseDALC.AddUpdateParameter(hParametros, "TipoRespaldo", objeto.TipoRespaldo, ref parametrosModificacion);
				if(objeto.bSetNumeroRespaldo)
            		BaseDALC.AddUpdateParameter(hParametros, "NumeroRespaldo", objeto.NumeroRespaldo, ref parametrosModificacion);
				if(objeto.bSetUsuario)
            		BaseDALC.AddUpdateParameter(hParametros, "Usuario", objeto.Usuario, ref parametrosModificacion);
				if(objeto.bSetEstado)
            		BaseDALC.AddUpdateParameter(hParametros, "Estado", objeto.Estado, ref parametrosModificacion);
			}
			if (filtro != null)
			{
			    foreach (Criterio itemCriterio in filtro.criterios)
			        BaseDALC.AddWhereParameter(hParametros, itemCriterio, ref filtroSQL);
			    if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if (filtroSQL != String.Empty)
				    filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			if (String.IsNullOrEmpty(parametrosModificacion) || String.IsNullOrEmpty(filtroSQL))
			{
			    error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}
			else
			{
				try
				{
				    // Runs inside transaccion, which stays open after the call.
				    return BaseDALC.ExecuteNonQuery("Update \"FacturaDevolucion\" Set " + parametrosModificacion.Substring(1) + filtroSQL, hParametros, conexion, transaccion, out error);
				}
				catch (Exception e)
				{
				    error = "Update \"FacturaDevolucion\" Set " + parametrosModificacion.Substring(1) + filtroSQL + "\n" + e.Message + "\n" + e.StackTrace;
					return -1;				
				}
			}
		}
		/// <summary>
		/// Inserta la instancia de FacturaDevolucion en la BD.
		/// </summary>
		/// <param name="objeto">
		/// FacturaDevolucion con los valores a ser insertados.
		/// </param>
		/// <param name="conexion">
		/// Conexion de base de datos a utilizar.
		/// </param>
		/// <param name="error">
		/// Salida del mensaje de error del API de manejo de BD.
		/// </param>
		/// <returns>
		/// Indicador de la llave primaria autogenerada por el insert.
		/// </returns>

		public long create(IEntity _objeto, NpgsqlConnection conexion, out String error)
		{
		    // A null entity reaches createS and returns -1 without touching the database.
		    return createS((FacturaDevolucion)_objeto, conexion, out error);
		}
		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
		    return createS((FacturaDevolucion)_objeto, conexion, transaccion, out error);
		}

		/// <summary>
		/// Every column is sent on insert whatever its bSet flag, so unset fields are stored with
		/// their current values.
		/// </summary>
		public static long createS(FacturaDevolucion objeto, NpgsqlConnection conexion, out String error)
		{
			// Null is rejected before any SQL is built. -1 is also the result of an exception.
			if (objeto == null)
			{
			    error = "No se especificaron valores de inserción.";
				return -1;
			}

		    Hashtable hParametros = new Hashtable();
			//Si cambia el insert, cambia el constructor.
			String sSql = "Insert Into \"FacturaDevolucion\"(\"Id_FacturaDevolucion\", \"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoDevolucion\", \"Tipofactura\", \"Numerofactura\", \"CUFEFactura\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\") Values (@Id_FacturaDevolucion, @CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoDevolucion, @Tipofactura, @Numerofactura, @CUFEFactura, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado) ";
			BaseDALC.AddInsertParameter(hParametros, "Id_FacturaDevolucion", objeto.Id_FacturaDevolucion);
			BaseDALC.AddInsertParameter(hParametros, "CodigoEmpresa", objeto.CodigoEmpresa);
			BaseDALC.AddInsertParameter(hParametros, "Sucursal", objeto.Sucursal);
			BaseDALC.AddInsertParameter(hParametros, "Tipo", objeto.Tipo);
			BaseDALC.AddInsertParameter(hParametros, "Numero", objeto.Numero);
			BaseDALC.AddInsertParameter(hParametros, "CodigoDevolucion", objeto.CodigoDevolucion);
			BaseDALC.AddInsertParameter(hParametros, "Tipofactura", objeto.Tipofactura);
			BaseDALC.AddInsertParameter(hParametros, "Numerofactura", objeto.Numerofactura);
			BaseDALC.AddInsertParameter(hParametros, "CUFEFactura", objeto.CUFEFactura);
			BaseDALC.AddInsertParameter(hParametros, "TipoRespaldo", objeto.TipoRespaldo);
			BaseDALC.AddInsertParameter(hParametros, "NumeroRespaldo", objeto.NumeroRespaldo);
			BaseDALC.AddInsertParameter(hParametros, "Usuario", objeto.Usuario);
			BaseDALC.AddInsertParameter(hParametros, "Estado", objeto.Estado);

			try
			{
			    // With an explicit id, the full insert runs and the method returns whatever
			    // ExecuteNonQuery reports. The id-less branch returns the value from
			    // ExecuteNonQueryIdentity instead.
			    if (objeto.Id_FacturaDevolucion.HasValue)
				    return BaseDALC.ExecuteNonQuery(sSql, hParametros, conexion, out error);
			    else
				{
					// Without an id, the column and its placeholder are cut from the text, so the
					// column's default supplies the key and Returning hands it back. Both Replace
					// patterns include the trailing comma, so Id_FacturaDevolucion must stay the
					// first column and the first placeholder. sSql ends in a space, which keeps
					// the appended clause separate. The id entry stays in hParametros but the text
					// no longer refers to it.
					sSql = sSql.Replace("\"Id_FacturaDevolucion\",", "").Replace("@Id_FacturaDevolucion,", "") + "Returning \"Id_FacturaDevolucion\"";
				    return BaseDALC.ExecuteNonQueryIdentity(sSql, hParametros, conexion, out error);
			    }
			}
			catch (Exception e)
			{
			    error = sSql + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;				
			}
		}
		/// <summary>
		/// Same insert rules as createS above, run inside the given transaction.
		/// </summary>
		public static long createS(FacturaDevolucion objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
		{
			if (objeto == null)
			{
			    error = "No se especificaron valores de inserción.";
				return -1;
			}

		    Hashtable hParametros = new Hashtable();
			//Si cambia el insert, cambia el constructor.
			String sSql = "Insert Into \"FacturaDevolucion\"(\"Id_FacturaDevolucion\", \"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"CodigoDevolucion\", \"Tipofactura\", \"Numerofactura\", \"CUFEFactura\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\") Values (@Id_FacturaDevolucion, @CodigoEmpresa, @Sucursal, @Tipo, @Numero, @CodigoDevolucion, @Tipofactura, @Numerofactura, @CUFEFactura, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado) ";
			BaseDALC.AddInsertParameter(hParametros, "Id_FacturaDevolucion", objeto.Id_FacturaDevolucion);
			BaseDALC.AddInsertParameter(hParametros, "CodigoEmpresa", objeto.CodigoEmpresa);
			BaseDALC.AddInsertParameter(hParametros, "Sucursal", objeto.Sucursal);
			BaseDALC.AddInsertParameter(hParametros, "Tipo", objeto.Tipo);
			BaseDALC.AddInsertParameter(hParametros, "Numero", objeto.Numero);
			BaseDALC.AddInsertParameter(hParametros, "CodigoDevolucion", objeto.CodigoDevolucion);
			BaseDALC.AddInsertParameter(hParametros, "Tipofactura", objeto.Tipofactura);
			BaseDALC.AddInsertParameter(hParametros, "Numerofactura", objeto.Numerofactura);
			BaseDALC.AddInsertParameter(hParametros, "CUFEFactura", objeto.CUFEFactura);
			BaseDALC.AddInsertParameter(hParametros, "TipoRespaldo", objeto.TipoRespaldo);
			BaseDALC.AddInsertParameter(hParametros, "NumeroRespaldo", objeto.NumeroRespaldo);
			BaseDALC.AddInsertParameter(hParametros, "Usuario", objeto.Usuario);
			BaseDALC.AddInsertParameter(hParametros, "Estado", objeto.Estado);

			try
			{
			    if (objeto.Id_FacturaDevolucion.HasValue)
				    return BaseDALC.ExecuteNonQuery(sSql, hParametros, conexion, transaccion, out error);
			    else
				{
					// Same column removal and Returning clause as the overload without a
					// transaction, with the same first-column rule.
					sSql = sSql.Replace("\"Id_FacturaDevolucion\",", "").Replace("@Id_FacturaDevolucion,", "") + "Returning \"Id_FacturaDevolucion\"";
				    return BaseDALC.ExecuteNonQueryIdentity(sSql, hParametros, conexion, transaccion, out error);
			    }
			}
			catch (Exception e)
			{
			    error = sSql + "\n" + e.Message + "\n" + e.StackTrace;
				return -1;				
			}
		}

		#endregion
	}
}
