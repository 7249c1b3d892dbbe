/*
 * Reads, deletes, updates and inserts rows of the quoted PostgreSQL table "Factura" through
 * Npgsql. The instance methods satisfy IDALC and only forward to the static methods ending in S,
 * each of which comes in forms with and without an NpgsqlTransaction. Every static method starts
 * from its own Hashtable of parameters and its own SQL text, so calls share no state. The BaseDALC
 * helpers fill in the WHERE, SET and VALUES pieces, and the assembled command goes to
 * GetDataTable, ExecuteNonQuery or ExecuteNonQueryIdentity. Failures come back through the out
 * error string, with null or -1 as the return value.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using Npgsql;

namespace WebFront
{
   /// <summary>
   /// The class keeps no fields of its own, so one instance can serve any number of calls, and the
   /// static S methods can be called without creating one.
   /// </summary>
   public class FacturaDALC : BaseDALC, IDALC
   {
		/// <summary>
		/// Implements the IDALC list query without a transaction by passing null to getListS. The
		/// typed List&lt;Factura&gt; is returned as a plain IList.
		/// </summary>
		public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
		{
			return getListS( filtro, paginaInicial, registrosPagina, conexion, null, out error );
		}

		/// <summary>
		/// Returns one Factura per row that matches the filter, fetched one page at a time. A null
		/// result means a failure, and the reason is in error. A query that finds no rows returns
		/// an empty list instead. A null filter selects the whole table.
		/// </summary>
		public static List<Factura> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
         // Each criterion's value is stored here under a parameter name, and AddWhereParameter
         // writes the matching placeholder into filtroSQL. This keeps criterion values out of the
         // SQL text.
         Hashtable parametros = new Hashtable();

			string filtroSQL = string.Empty;

			// AddWhereParameter builds up the criteria text over the loop. The branch below then
			// chooses how the clause starts. When criterioAvanzado is present, it goes right after
			// Where and the criteria text is added after it unchanged. Otherwise the first four
			// characters of the criteria text are cut off before Where is added. When there are no
			// criteria and no advanced text, no Where is written at all.
			if(filtro != null)
			{
				foreach(Criterio crit in filtro.criterios)
					AddWhereParameter(parametros, crit, ref filtroSQL);

				// string.IsNullOrEmpty lets an advanced criterion that is null or empty fall
				// through to the plain criteria path.
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if(filtroSQL != string.Empty)
					filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			// The columns are listed one by one rather than with an asterisk, so the result always
			// has these 36 columns in this order, whatever else the table may contain.
			// Factura.getObject reads its rows from this shape. If a column is added or renamed,
			// this list, the update list and both insert statements must all be changed together.
			string comandoSQL = "Select \"Factura\".\"Id_Factura\", \"Factura\".\"CodigoEmpresa\", \"Factura\".\"Sucursal\", \"Factura\".\"CodigoResolucion\", \"Factura\".\"Tipo\", \"Factura\".\"Numero\", \"Factura\".\"CUFE\", \"Factura\".\"Representacion\", \"Factura\".\"Clase\", \"Factura\".\"FechaFactura\", \"Factura\".\"CodigoTercero\", \"Factura\".\"CodigoDireccionTercero\", \"Factura\".\"DireccionEntrega\", \"Factura\".\"CodigoFormaPago\", \"Factura\".\"CodigoVendedor\", \"Factura\".\"NumeroCuota\", \"Factura\".\"Descripcion\", \"Factura\".\"FechaEntrega\", \"Factura\".\"ValorSubTotal\", \"Factura\".\"ValorImpuestos\", \"Factura\".\"ValorRetencion\", \"Factura\".\"ValorTotal\", \"Factura\".\"ValorInicial\", \"Factura\".\"ValorLetras\", \"Factura\".\"CodigoMoneda\", \"Factura\".\"TasaCambio\", \"Factura\".\"TipoFactura\", \"Factura\".\"NumeroFactura\", \"Factura\".\"TipoSoporte\", \"Factura\".\"NumeroSoporte\", \"Factura\".\"TipoRespaldo\", \"Factura\".\"NumeroRespaldo\", \"Factura\".\"Usuario\", \"Factura\".\"Estado\", \"Factura\".\"ValorDescuento\", \"Factura\".\"FechaVencimiento\" From \"Factura\" " + filtroSQL;

         try
         {
            error = string.Empty;
            List<Factura> lista = new List<Factura>();
            DataTable tabla = null;

            // A null transaction picks the GetDataTable overload without one. Otherwise the
            // transaction is passed along so the read can see changes that the same transaction
            // has not yet committed.
            if(transaccion == null)
					tabla = BaseDALC.GetDataTable(comandoSQL, parametros, paginaInicial, registrosPagina, conexion, out error);
				else
					tabla = BaseDALC.GetDataTable(comandoSQL, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

            // A null table means GetDataTable failed and has already set error, so the method
            // returns null rather than an empty list. That lets callers tell a failure apart from
            // no matches.
            if (tabla == null) return null;
            foreach(DataRow fila in tabla.Rows)
               lista.Add(Factura.getObject(fila));

            return lista;
         }
         catch (Exception ex)
         {
            // The error text combines the SQL, the exception message and the stack trace. The
            // parameter values are not part of it because they live only in the Hashtable.
            error = comandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
            return null;
         }
		}

        /// <summary>
        /// Builds the same filter and the same SELECT as getListS but returns the raw DataTable
        /// without making Factura objects. Callers therefore get column access, and the mapping
        /// cost is skipped. It returns null on an exception, or whatever GetDataTable gave back,
        /// together with its error.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();

            string filtroSQL = string.Empty;

            if (filtro != null)
            {
                foreach (Criterio crit in filtro.criterios)
                    AddWhereParameter(parametros, crit, ref filtroSQL);

                if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                    filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
                else if (filtroSQL != string.Empty)
                    filtroSQL = " Where " + filtroSQL.Substring(4);
            }
            string comandoSQL = "Select \"Factura\".\"Id_Factura\", \"Factura\".\"CodigoEmpresa\", \"Factura\".\"Sucursal\", \"Factura\".\"CodigoResolucion\", \"Factura\".\"Tipo\", \"Factura\".\"Numero\", \"Factura\".\"CUFE\", \"Factura\".\"Representacion\", \"Factura\".\"Clase\", \"Factura\".\"FechaFactura\", \"Factura\".\"CodigoTercero\", \"Factura\".\"CodigoDireccionTercero\", \"Factura\".\"DireccionEntrega\", \"Factura\".\"CodigoFormaPago\", \"Factura\".\"CodigoVendedor\", \"Factura\".\"NumeroCuota\", \"Factura\".\"Descripcion\", \"Factura\".\"FechaEntrega\", \"Factura\".\"ValorSubTotal\", \"Factura\".\"ValorImpuestos\", \"Factura\".\"ValorRetencion\", \"Factura\".\"ValorTotal\", \"Factura\".\"ValorInicial\", \"Factura\".\"ValorLetras\", \"Factura\".\"CodigoMoneda\", \"Factura\".\"TasaCambio\", \"Factura\".\"TipoFactura\", \"Factura\".\"NumeroFactura\", \"Factura\".\"TipoSoporte\", \"Factura\".\"NumeroSoporte\", \"Factura\".\"TipoRespaldo\", \"Factura\".\"NumeroRespaldo\", \"Factura\".\"Usuario\", \"Factura\".\"Estado\", \"Factura\".\"ValorDescuento\", \"Factura\".\"FechaVencimiento\" From \"Factura\" " + filtroSQL;

            try
            {
                error = string.Empty;
                DataTable tabla = null;

                if (transaccion == null)
                    tabla = BaseDALC.GetDataTable(comandoSQL, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    tabla = BaseDALC.GetDataTable(comandoSQL, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);

                // No rows are mapped here, so a successful query with no matches returns the table
                // GetDataTable produced, not null.
                return tabla;
            }
            catch (Exception ex)
            {
                error = comandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Implements the IDALC single-row lookup by filter with no transaction. The result is the
        /// Factura from getElementS, typed as IEntity.
        /// </summary>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return getElementS( filtro, conexion, null, out error );
		}

		/// <summary>
		/// Looks up by primary key. It wraps idFiltro in a filter with one Igual criterion on
		/// Id_Factura, so getElementS builds the same WHERE as for any other equality filter.
		/// </summary>
		public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add( Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, idFiltro) );
			return getElementS( filtro, conexion, null, out error );
		}

		/// <summary>
		/// Returns a Factura only when the query matches exactly one row. No rows, two or more
		/// rows, a failed query or an exception all give null. Only the exception path writes the
		/// SQL into error here. In the other cases error holds whatever GetDataTable set.
		/// </summary>
		public static Factura getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
         Hashtable parametros = new Hashtable();

			string filtroSQL = string.Empty;

			if(filtro != null)
			{
				foreach(Criterio crit in filtro.criterios)
					AddWhereParameter(parametros, crit, ref filtroSQL);

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if(filtroSQL != string.Empty)
					filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			string comandoSQL = "Select \"Factura\".\"Id_Factura\", \"Factura\".\"CodigoEmpresa\", \"Factura\".\"Sucursal\", \"Factura\".\"CodigoResolucion\", \"Factura\".\"Tipo\", \"Factura\".\"Numero\", \"Factura\".\"CUFE\", \"Factura\".\"Representacion\", \"Factura\".\"Clase\", \"Factura\".\"FechaFactura\", \"Factura\".\"CodigoTercero\", \"Factura\".\"CodigoDireccionTercero\", \"Factura\".\"DireccionEntrega\", \"Factura\".\"CodigoFormaPago\", \"Factura\".\"CodigoVendedor\", \"Factura\".\"NumeroCuota\", \"Factura\".\"Descripcion\", \"Factura\".\"FechaEntrega\", \"Factura\".\"ValorSubTotal\", \"Factura\".\"ValorImpuestos\", \"Factura\".\"ValorRetencion\", \"Factura\".\"ValorTotal\", \"Factura\".\"ValorInicial\", \"Factura\".\"ValorLetras\", \"Factura\".\"CodigoMoneda\", \"Factura\".\"TasaCambio\", \"Factura\".\"TipoFactura\", \"Factura\".\"NumeroFactura\", \"Factura\".\"TipoSoporte\", \"Factura\".\"NumeroSoporte\", \"Factura\".\"TipoRespaldo\", \"Factura\".\"NumeroRespaldo\", \"Factura\".\"Usuario\", \"Factura\".\"Estado\", \"Factura\".\"ValorDescuento\", \"Factura\".\"FechaVencimiento\" From \"Factura\" " + filtroSQL;

         try
         {
            error = string.Empty;
            DataTable tabla = null;

				// The page arguments are 0 and 0 here rather than values from the caller. The
				// single-row check below then looks at every row GetDataTable returns.
				if(transaccion == null)
					tabla = BaseDALC.GetDataTable(comandoSQL, parametros, 0, 0, conexion, out error);
				else
					tabla = BaseDALC.GetDataTable(comandoSQL, parametros, 0, 0, conexion, transaccion, out error);

            // The check for exactly one row means an ambiguous filter gives null rather than an
            // arbitrary first match. For example, a filter on CodigoTercero that matches three
            // invoices returns null.
            if (tabla != null && tabla.Rows.Count == 1)
               return Factura.getObject(tabla.Rows[0]);
         }
         catch (Exception ex)
         {
            error = comandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
         }
         // Reached after an exception, or when the row count was not exactly one.
         return null;
		}

		/// <summary>
		/// Deletes by primary key with no transaction. It builds an Id_Factura Igual criterion and
		/// hands it to deleteS, which returns the affected count or -1.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add( Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, idFiltro) );
			return deleteS( filtro, conexion, out error );
		}

		/// <summary>
		/// The same primary-key delete as above, but the transaction is passed on so that a
		/// rollback also undoes the delete.
		/// </summary>
		public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add( Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, idFiltro) );
			return deleteS( filtro, conexion, transaccion, out error );
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
			return deleteS( filtro, conexion, out error );
		}

		public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return deleteS( filtro, conexion, transaccion, out error );
		}

		/// <summary>
		/// Deletes the rows that match the filter and returns what ExecuteNonQuery gives back. It
		/// returns -1 when the filter is null or produces no conditions, so an empty filter can
		/// never turn into a delete of the whole table.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
		{
         Hashtable parametros = new Hashtable();
         
			string filtroSQL = string.Empty;

			if(filtro != null)
			{
				foreach(Criterio crit in filtro.criterios)
					AddWhereParameter(parametros, crit, ref filtroSQL);

				// The clause is first prefixed with " And " rather than " Where ", so the
				// empty-filter check can test one string. The command line below then takes
				// Substring(4) of it. Worked example: with criterioAvanzado x, filtroSQL becomes "
				// And x", Substring(4) gives " x", and the command ends in "Where  x".
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " And " + filtro.criterioAvanzado + filtroSQL;
				else if(filtroSQL != string.Empty)
					filtroSQL = " And " + filtroSQL.Substring(4);
			}
			// Returns before any SQL is built or run. This guard is the only thing that stops
			// Delete From "Factura" from running without a WHERE clause.
			if( filtroSQL == string.Empty )
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}

			// The Substring(4) here removes the characters " And" that were added above. What is
			// left always starts with a space, because a non-empty filtroSQL always begins with "
			// And ".
			string comandoSQL = "Delete From \"Factura\" Where " + filtroSQL.Substring(4);

         try
         {
            // The try block only wraps the execution. An exception is turned into -1, with the
            // SQL, the message and the stack trace in error.
            return ExecuteNonQuery(comandoSQL, parametros, conexion, out error);
         }
         catch (Exception ex)
         {
            error = comandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
         }
		}

		/// <summary>
		/// Matches the deleteS above step for step, except that the command runs inside the given
		/// transaction. The same check for an empty filter returns -1 before any SQL is run.
		/// </summary>
		public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
         Hashtable parametros = new Hashtable();
         
			string filtroSQL = string.Empty;

			if(filtro != null)
			{
				foreach(Criterio crit in filtro.criterios)
					AddWhereParameter(parametros, crit, ref filtroSQL);

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " And " + filtro.criterioAvanzado + filtroSQL;
				else if(filtroSQL != string.Empty)
					filtroSQL = " And " + filtroSQL.Substring(4);
			}
			if( filtroSQL == string.Empty )
			{
				error = "No se especificaron valores de filtro.";
				return -1;
			}

			// Built in the same way as the delete without a transaction: the " And " prefix added
			// above is cut back to one leading space after Where.
			string comandoSQL = "Delete From \"Factura\" Where " + filtroSQL.Substring(4);

         try
         {
            return ExecuteNonQuery(comandoSQL, parametros, conexion, transaccion, out error);
         }
         catch (Exception ex)
         {
            error = comandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
         }
		}

		/// <summary>
		/// Casts the IEntity to Factura before calling updateS. The cast is outside any try, so an
		/// entity of another type throws InvalidCastException to the caller instead of returning
		/// -1.
		/// </summary>
		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
      	return updateS( (Factura)_objeto, filtro, conexion, out error );
		}

		public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
      	return updateS( (Factura)_objeto, filtro, conexion, transaccion, out error );
		}

		/// <summary>
		/// Updates by primary key. It builds an Id_Factura Igual criterion so the filter check in
		/// updateS passes. The same cast to Factura applies as in the overloads above.
		/// </summary>
		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
		{  
			Filtro filtro = new Filtro();
			filtro.criterios.Add( Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, idFiltro) );
      	return updateS( (Factura)_objeto, filtro, conexion, out error );
		}

		public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			Filtro filtro = new Filtro();
			filtro.criterios.Add( Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, idFiltro) );
      	return updateS( (Factura)_objeto, filtro, conexion, transaccion, out error );
		}

		/// <summary>
		/// Writes only the fields whose bSet flag is true, limited to the rows that match the
		/// filter. It returns what ExecuteNonQuery gives back, or -1. Id_Factura has no bSet line,
		/// so this method never changes a primary key. Update values and filter values go into the
		/// same Hashtable.
		/// </summary>
		public static int updateS(Factura objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
		{
         Hashtable parametros = new Hashtable();

			string camposSQL = string.Empty;
			string filtroSQL = string.Empty;

			// Each true flag makes AddUpdateParameter add one assignment to camposSQL and one
			// value to parametros. A Factura with every flag false leaves camposSQL empty, and the
			// check below then refuses to run the update.
			if(objeto != null)
			{
				if(objeto.bSetCodigoEmpresa) AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref camposSQL);
				if(objeto.bSetSucursal) AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref camposSQL);
				if(objeto.bSetCodigoResolucion) AddUpdateParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion, ref camposSQL);
				if(objeto.bSetTipo) AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref camposSQL);
				if(objeto.bSetNumero) AddUpdateParameter(parametros, "Numero", objeto.Numero, ref camposSQL);
				if(objeto.bSetCUFE) AddUpdateParameter(parametros, "CUFE", objeto.CUFE, ref camposSQL);
				if(objeto.bSetRepresentacion) AddUpdateParameter(parametros, "Representacion", objeto.Representacion, ref camposSQL);
				if(objeto.bSetClase) AddUpdateParameter(parametros, "Clase", objeto.Clase, ref camposSQL);
				if(objeto.bSetFechaFactura) AddUpdateParameter(parametros, "FechaFactura", objeto.FechaFactura, ref camposSQL);
				if(objeto.bSetCodigoTercero) AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref camposSQL);
				if(objeto.bSetCodigoDireccionTercero) AddUpdateParameter(parametros, "CodigoDireccionTercero", objeto.CodigoDireccionTercero, ref camposSQL);
				if(objeto.bSetDireccionEntrega) AddUpdateParameter(parametros, "DireccionEntrega", objeto.DireccionEntrega, ref camposSQL);
				if(objeto.bSetCodigoFormaPago) AddUpdateParameter(parametros, "CodigoFormaPago", objeto.CodigoFormaPago, ref camposSQL);
				if(objeto.bSetCodigoVendedor) AddUpdateParameter(parametros, "CodigoVendedor", objeto.CodigoVendedor, ref camposSQL);
				if(objeto.bSetNumeroCuota) AddUpdateParameter(parametros, "NumeroCuota", objeto.NumeroCuota, ref camposSQL);
				if(objeto.bSetDescripcion) AddUpdateParameter(parametros, "Descripcion", objeto.Descripcion, ref camposSQL);
				if(objeto.bSetFechaEntrega) AddUpdateParameter(parametros, "FechaEntrega", objeto.FechaEntrega, ref camposSQL);
				if(objeto.bSetValorSubTotal) AddUpdateParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal, ref camposSQL);
				if(objeto.bSetValorImpuestos) AddUpdateParameter(parametros, "ValorImpuestos", objeto.ValorImpuestos, ref camposSQL);
				if(objeto.bSetValorRetencion) AddUpdateParameter(parametros, "ValorRetencion", objeto.ValorRetencion, ref camposSQL);
				if(objeto.bSetValorTotal) AddUpdateParameter(parametros, "ValorTotal", objeto.ValorTotal, ref camposSQL);
				if(objeto.bSetValorInicial) AddUpdateParameter(parametros, "ValorInicial", objeto.ValorInicial, ref camposSQL);
				if(objeto.bSetValorLetras) AddUpdateParameter(parametros, "ValorLetras", objeto.ValorLetras, ref camposSQL);
				if(objeto.bSetCodigoMoneda) AddUpdateParameter(parametros, "CodigoMoneda", objeto.CodigoMoneda, ref camposSQL);
				if(objeto.bSetTasaCambio) AddUpdateParameter(parametros, "TasaCambio", objeto.TasaCambio, ref camposSQL);
				if(objeto.bSetTipoFactura) AddUpdateParameter(parametros, "TipoFactura", objeto.TipoFactura, ref camposSQL);
				if(objeto.bSetNumeroFactura) AddUpdateParameter(parametros, "NumeroFactura", objeto.NumeroFactura, ref camposSQL);
				if(objeto.bSetTipoSoporte) AddUpdateParameter(parametros, "TipoSoporte", objeto.TipoSoporte, ref camposSQL);
				if(objeto.bSetNumeroSoporte) AddUpdateParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte, ref camposSQL);
				if(objeto.bSetTipoRespaldo) AddUpdateParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo, ref camposSQL);
				if(objeto.bSetNumeroRespaldo) AddUpdateParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo, ref camposSQL);
				if(objeto.bSetUsuario) AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref camposSQL);
				if(objeto.bSetEstado) AddUpdateParameter(parametros, "Estado", objeto.Estado, ref camposSQL);
				if(objeto.bSetValorDescuento) AddUpdateParameter(parametros, "ValorDescuento", objeto.ValorDescuento, ref camposSQL);
				if(objeto.bSetFechaVencimiento) AddUpdateParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento, ref camposSQL);
			}

			// Filter values are added after the SET values in the same Hashtable. The WHERE
			// criteria and the assignments therefore share one set of parameter names for each
			// call.
			if(filtro != null)
			{
				foreach(Criterio crit in filtro.criterios)
					AddWhereParameter(parametros, crit, ref filtroSQL);

				// The WHERE clause is built in the same way as in getListS. A null filter, or one
				// with no criteria and no advanced text, leaves filtroSQL empty.
				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if(filtroSQL != string.Empty)
					filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			// Refuses to run when nothing is set or nothing filters, so it never runs an update
			// that would change nothing or every row. Both cases return -1 with the same message.
			if( string.IsNullOrEmpty( camposSQL ) || string.IsNullOrEmpty( filtroSQL ) )
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}

         try
         {
            // Substring(1) removes the first character of the accumulated assignment list before
            // the list follows Set. The filter text already starts with " Where ", so it is
            // appended directly.
            return ExecuteNonQuery( "Update \"Factura\" Set " + camposSQL.Substring(1) + filtroSQL, parametros, conexion, out error);
         }
         catch (Exception ex)
         {
            // The command text is rebuilt here because it was never stored in a variable. It must
            // match the text passed to ExecuteNonQuery on the line above.
            error = "Update \"Factura\" Set " + camposSQL.Substring(1) + filtroSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
         }
		}

		/// <summary>
		/// The transaction version of updateS. It sets the same fields, uses the same empty checks
		/// and builds the same command, but runs inside the caller's transaction.
		/// </summary>
		public static int updateS(Factura objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
         Hashtable parametros = new Hashtable();

			string camposSQL = string.Empty;
			string filtroSQL = string.Empty;

			if(objeto != null)
			{
				if(objeto.bSetCodigoEmpresa) AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref camposSQL);
				if(objeto.bSetSucursal) AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref camposSQL);
				if(objeto.bSetCodigoResolucion) AddUpdateParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion, ref camposSQL);
				if(objeto.bSetTipo) AddUpdateParameter(parametros, "Tipo", objeto.Tipo, ref camposSQL);
				if(objeto.bSetNumero) AddUpdateParameter(parametros, "Numero", objeto.Numero, ref camposSQL);
				if(objeto.bSetCUFE) AddUpdateParameter(parametros, "CUFE", objeto.CUFE, ref camposSQL);
				if(objeto.bSetRepresentacion) AddUpdateParameter(parametros, "Representacion", objeto.Representacion, ref camposSQL);
				if(objeto.bSetClase) AddUpdateParameter(parametros, "Clase", objeto.Clase, ref camposSQL);
				if(objeto.bSetFechaFactura) AddUpdateParameter(parametros, "FechaFactura", objeto.FechaFactura, ref camposSQL);
				if(objeto.bSetCodigoTercero) AddUpdateParameter(parametros, "CodigoTercero", objeto.CodigoTercero, ref camposSQL);
				if(objeto.bSetCodigoDireccionTercero) AddUpdateParameter(parametros, "CodigoDireccionTercero", objeto.CodigoDireccionTercero, ref camposSQL);
				if(objeto.bSetDireccionEntrega) AddUpdateParameter(parametros, "DireccionEntrega", objeto.DireccionEntrega, ref camposSQL);
				if(objeto.bSetCodigoFormaPago) AddUpdateParameter(parametros, "CodigoFormaPago", objeto.CodigoFormaPago, ref camposSQL);
				if(objeto.bSetCodigoVendedor) AddUpdateParameter(parametros, "CodigoVendedor", objeto.CodigoVendedor, ref camposSQL);
				if(objeto.bSetNumeroCuota) AddUpdateParameter(parametros, "NumeroCuota", objeto.NumeroCuota, ref camposSQL);
				if(objeto.bSetDescripcion) AddUpdateParameter(parametros, "Descripcion", objeto.Descripcion, ref camposSQL);
				if(objeto.bSetFechaEntrega) AddUpdateParameter(parametros, "FechaEntrega", objeto.FechaEntrega, ref camposSQL);
				if(objeto.bSetValorSubTotal) AddUpdateParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal, ref camposSQL);
				if(objeto.bSetValorImpuestos) AddUpdateParameter(parametros, "ValorImpuestos", objeto.ValorImpuestos, ref camposSQL);
				if(objeto.bSetValorRetencion) AddUpdateParameter(parametros, "ValorRetencion", objeto.ValorRetencion, ref camposSQL);
				if(objeto.bSetValorTotal) AddUpdateParameter(parametros, "ValorTotal", objeto.ValorTotal, ref camposSQL);
				if(objeto.bSetValorInicial) AddUpdateParameter(parametros, "ValorInicial", objeto.ValorInicial, ref camposSQL);
				if(objeto.bSetValorLetras) AddUpdateParameter(parametros, "ValorLetras", objeto.ValorLetras, ref camposSQL);
				if(objeto.bSetCodigoMoneda) AddUpdateParameter(parametros, "CodigoMoneda", objeto.CodigoMoneda, ref camposSQL);
				if(objeto.bSetTasaCambio) AddUpdateParameter(parametros, "TasaCambio", objeto.TasaCambio, ref camposSQL);
				if(objeto.bSetTipoFactura) AddUpdateParameter(parametros, "TipoFactura", objeto.TipoFactura, ref camposSQL);
				if(objeto.bSetNumeroFactura) AddUpdateParameter(parametros, "NumeroFactura", objeto.NumeroFactura, ref camposSQL);
				if(objeto.bSetTipoSoporte) AddUpdateParameter(parametros, "TipoSoporte", objeto.TipoSoporte, ref camposSQL);
				if(objeto.bSetNumeroSoporte) AddUpdateParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte, ref camposSQL);
				if(objeto.bSetTipoRespaldo) AddUpdateParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo, ref camposSQL);
				if(objeto.bSetNumeroRespaldo) AddUpdateParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo, ref camposSQL);
				if(objeto.bSetUsuario) AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref camposSQL);
				if(objeto.bSetEstado) AddUpdateParameter(parametros, "Estado", objeto.Estado, ref camposSQL);
				if(objeto.bSetValorDescuento) AddUpdateParameter(parametros, "ValorDescuento", objeto.ValorDescuento, ref camposSQL);
				if(objeto.bSetFechaVencimiento) AddUpdateParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento, ref camposSQL);
			}

			if(filtro != null)
			{
				foreach(Criterio crit in filtro.criterios)
					AddWhereParameter(parametros, crit, ref filtroSQL);

				if(!string.IsNullOrEmpty(filtro.criterioAvanzado))
					filtroSQL = " Where " + filtro.criterioAvanzado + filtroSQL;
				else if(filtroSQL != string.Empty)
					filtroSQL = " Where " + filtroSQL.Substring(4);
			}
			// The same guard as the update without a transaction: an empty field list or an empty
			// filter returns -1 before anything is run.
			if( string.IsNullOrEmpty( camposSQL ) || string.IsNullOrEmpty( filtroSQL ) )
			{
				error = "No se especificaron valores de actualizacion o filtro.";
				return -1;
			}

         try
         {
            // The command has the same shape as in the version without a transaction. Only the
            // ExecuteNonQuery overload differs, because this one takes the transaction.
            return ExecuteNonQuery( "Update \"Factura\" Set " + camposSQL.Substring(1) + filtroSQL, parametros, conexion, transaccion, out error);
         }
         catch (Exception ex)
         {
            error = "Update \"Factura\" Set " + camposSQL.Substring(1) + filtroSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
         }
		}

		/// <summary>
		/// Casts to Factura and calls createS without a transaction. It returns the long from
		/// createS: the new key, the result of ExecuteNonQuery, or -1.
		/// </summary>
		public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
		{
			return createS( (Factura) _objeto, conexion, out error );
		}

		public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			return createS( (Factura) _objeto, conexion, transaccion, out error );
		}

		/// <summary>
		/// Inserts one row with all 36 columns. Unlike updates, no bSet flag is checked. If
		/// Id_Factura has a value, that key is used. Otherwise the database generates the key and
		/// it is read back through Returning. A null objeto returns -1 before anything else
		/// happens.
		/// </summary>
		public static long createS(Factura objeto, NpgsqlConnection conexion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}

         Hashtable parametros = new Hashtable();

			// The column list and the placeholder list must stay in the same order, and each @name
			// must match a key added below. The text ends in a space so that Returning can be
			// appended later without running into the closing parenthesis.
			string comandoSQL = "Insert Into \"Factura\"(\"Id_Factura\", \"CodigoEmpresa\", \"Sucursal\", \"CodigoResolucion\", \"Tipo\", \"Numero\", \"CUFE\", \"Representacion\", \"Clase\", \"FechaFactura\", \"CodigoTercero\", \"CodigoDireccionTercero\", \"DireccionEntrega\", \"CodigoFormaPago\", \"CodigoVendedor\", \"NumeroCuota\", \"Descripcion\", \"FechaEntrega\", \"ValorSubTotal\", \"ValorImpuestos\", \"ValorRetencion\", \"ValorTotal\", \"ValorInicial\", \"ValorLetras\", \"CodigoMoneda\", \"TasaCambio\", \"TipoFactura\", \"NumeroFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\", \"ValorDescuento\", \"FechaVencimiento\") Values (@Id_Factura, @CodigoEmpresa, @Sucursal, @CodigoResolucion, @Tipo, @Numero, @CUFE, @Representacion, @Clase, @FechaFactura, @CodigoTercero, @CodigoDireccionTercero, @DireccionEntrega, @CodigoFormaPago, @CodigoVendedor, @NumeroCuota, @Descripcion, @FechaEntrega, @ValorSubTotal, @ValorImpuestos, @ValorRetencion, @ValorTotal, @ValorInicial, @ValorLetras, @CodigoMoneda, @TasaCambio, @TipoFactura, @NumeroFactura, @TipoSoporte, @NumeroSoporte, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado, @ValorDescuento, @FechaVencimiento) ";
			// Id_Factura is always added, even when it is null. When the key is generated, the
			// placeholder is taken out of the text but this entry stays in parametros.
			AddInsertParameter(parametros, "Id_Factura", objeto.Id_Factura );
			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa );
			AddInsertParameter(parametros, "Sucursal", objeto.Sucursal );
			AddInsertParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion );
			AddInsertParameter(parametros, "Tipo", objeto.Tipo );
			AddInsertParameter(parametros, "Numero", objeto.Numero );
			AddInsertParameter(parametros, "CUFE", objeto.CUFE );
			AddInsertParameter(parametros, "Representacion", objeto.Representacion );
			AddInsertParameter(parametros, "Clase", objeto.Clase );
			AddInsertParameter(parametros, "FechaFactura", objeto.FechaFactura );
			AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero );
			AddInsertParameter(parametros, "CodigoDireccionTercero", objeto.CodigoDireccionTercero );
			AddInsertParameter(parametros, "DireccionEntrega", objeto.DireccionEntrega );
			AddInsertParameter(parametros, "CodigoFormaPago", objeto.CodigoFormaPago );
			AddInsertParameter(parametros, "CodigoVendedor", objeto.CodigoVendedor );
			AddInsertParameter(parametros, "NumeroCuota", objeto.NumeroCuota );
			AddInsertParameter(parametros, "Descripcion", objeto.Descripcion );
			AddInsertParameter(parametros, "FechaEntrega", objeto.FechaEntrega );
			AddInsertParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal );
			AddInsertParameter(parametros, "ValorImpuestos", objeto.ValorImpuestos );
			AddInsertParameter(parametros, "ValorRetencion", objeto.ValorRetencion );
			AddInsertParameter(parametros, "ValorTotal", objeto.ValorTotal );
			AddInsertParameter(parametros, "ValorInicial", objeto.ValorInicial );
			AddInsertParameter(parametros, "ValorLetras", objeto.ValorLetras );
			AddInsertParameter(parametros, "CodigoMoneda", objeto.CodigoMoneda );
			AddInsertParameter(parametros, "TasaCambio", objeto.TasaCambio );
			AddInsertParameter(parametros, "TipoFactura", objeto.TipoFactura );
			AddInsertParameter(parametros, "NumeroFactura", objeto.NumeroFactura );
			AddInsertParameter(parametros, "TipoSoporte", objeto.TipoSoporte );
			AddInsertParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte );
			AddInsertParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo );
			AddInsertParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo );
			AddInsertParameter(parametros, "Usuario", objeto.Usuario );
			AddInsertParameter(parametros, "Estado", objeto.Estado );
			AddInsertParameter(parametros, "ValorDescuento", objeto.ValorDescuento );
			AddInsertParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento );

         try
         {
				// Choosing on HasValue decides both the SQL and the helper. A given key goes
				// through ExecuteNonQuery. A missing key goes through ExecuteNonQueryIdentity,
				// which takes the Returning result.
				if(objeto.Id_Factura.HasValue)
            	return ExecuteNonQuery(comandoSQL, parametros, conexion, out error);
				else
            {
					// Removes the column name and placeholder, each together with its comma, so
					// neither list starts with a stray comma. Worked example: ("Id_Factura",
					// "CodigoEmpresa" becomes ( "CodigoEmpresa". The first column is the only one
					// whose name ends in Id_Factura", so Replace matches nothing else.
					comandoSQL = comandoSQL.Replace( "\"Id_Factura\",", "" ).Replace( "@Id_Factura,", "" ) + "Returning \"Id_Factura\"";
               // Returns the value that ExecuteNonQueryIdentity gives back for the Returning
               // "Id_Factura" command, or -1 if it throws.
               return ExecuteNonQueryIdentity( comandoSQL, parametros, conexion, out error);
				}
         }
         catch (Exception ex)
         {
            // comandoSQL may already hold the rewritten Returning form here. The error then shows
            // the SQL that was actually sent, not the first text.
            error = comandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
         }
		}

		/// <summary>
		/// The transaction version of createS. The null check, the 36 parameters and the key
		/// handling are the same, but the insert, and the key read for generated ids, run inside
		/// the caller's transaction.
		/// </summary>
		public static long createS(Factura objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
		{
			if(objeto == null)
			{
				error = "No se especificaron valores de inserción.";
				return -1;
			}

         Hashtable parametros = new Hashtable();

			string comandoSQL = "Insert Into \"Factura\"(\"Id_Factura\", \"CodigoEmpresa\", \"Sucursal\", \"CodigoResolucion\", \"Tipo\", \"Numero\", \"CUFE\", \"Representacion\", \"Clase\", \"FechaFactura\", \"CodigoTercero\", \"CodigoDireccionTercero\", \"DireccionEntrega\", \"CodigoFormaPago\", \"CodigoVendedor\", \"NumeroCuota\", \"Descripcion\", \"FechaEntrega\", \"ValorSubTotal\", \"ValorImpuestos\", \"ValorRetencion\", \"ValorTotal\", \"ValorInicial\", \"ValorLetras\", \"CodigoMoneda\", \"TasaCambio\", \"TipoFactura\", \"NumeroFactura\", \"TipoSoporte\", \"NumeroSoporte\", \"TipoRespaldo\", \"NumeroRespaldo\", \"Usuario\", \"Estado\", \"ValorDescuento\", \"FechaVencimiento\") Values (@Id_Factura, @CodigoEmpresa, @Sucursal, @CodigoResolucion, @Tipo, @Numero, @CUFE, @Representacion, @Clase, @FechaFactura, @CodigoTercero, @CodigoDireccionTercero, @DireccionEntrega, @CodigoFormaPago, @CodigoVendedor, @NumeroCuota, @Descripcion, @FechaEntrega, @ValorSubTotal, @ValorImpuestos, @ValorRetencion, @ValorTotal, @ValorInicial, @ValorLetras, @CodigoMoneda, @TasaCambio, @TipoFactura, @NumeroFactura, @TipoSoporte, @NumeroSoporte, @TipoRespaldo, @NumeroRespaldo, @Usuario, @Estado, @ValorDescuento, @FechaVencimiento) ";
			AddInsertParameter(parametros, "Id_Factura", objeto.Id_Factura );
			AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa );
			AddInsertParameter(parametros, "Sucursal", objeto.Sucursal );
			AddInsertParameter(parametros, "CodigoResolucion", objeto.CodigoResolucion );
			AddInsertParameter(parametros, "Tipo", objeto.Tipo );
			AddInsertParameter(parametros, "Numero", objeto.Numero );
			AddInsertParameter(parametros, "CUFE", objeto.CUFE );
			AddInsertParameter(parametros, "Representacion", objeto.Representacion );
			AddInsertParameter(parametros, "Clase", objeto.Clase );
			AddInsertParameter(parametros, "FechaFactura", objeto.FechaFactura );
			AddInsertParameter(parametros, "CodigoTercero", objeto.CodigoTercero );
			AddInsertParameter(parametros, "CodigoDireccionTercero", objeto.CodigoDireccionTercero );
			AddInsertParameter(parametros, "DireccionEntrega", objeto.DireccionEntrega );
			AddInsertParameter(parametros, "CodigoFormaPago", objeto.CodigoFormaPago );
			AddInsertParameter(parametros, "CodigoVendedor", objeto.CodigoVendedor );
			AddInsertParameter(parametros, "NumeroCuota", objeto.NumeroCuota );
			AddInsertParameter(parametros, "Descripcion", objeto.Descripcion );
			AddInsertParameter(parametros, "FechaEntrega", objeto.FechaEntrega );
			AddInsertParameter(parametros, "ValorSubTotal", objeto.ValorSubTotal );
			AddInsertParameter(parametros, "ValorImpuestos", objeto.ValorImpuestos );
			AddInsertParameter(parametros, "ValorRetencion", objeto.ValorRetencion );
			AddInsertParameter(parametros, "ValorTotal", objeto.ValorTotal );
			AddInsertParameter(parametros, "ValorInicial", objeto.ValorInicial );
			AddInsertParameter(parametros, "ValorLetras", objeto.ValorLetras );
			AddInsertParameter(parametros, "CodigoMoneda", objeto.CodigoMoneda );
			AddInsertParameter(parametros, "TasaCambio", objeto.TasaCambio );
			AddInsertParameter(parametros, "TipoFactura", objeto.TipoFactura );
			AddInsertParameter(parametros, "NumeroFactura", objeto.NumeroFactura );
			AddInsertParameter(parametros, "TipoSoporte", objeto.TipoSoporte );
			AddInsertParameter(parametros, "NumeroSoporte", objeto.NumeroSoporte );
			AddInsertParameter(parametros, "TipoRespaldo", objeto.TipoRespaldo );
			AddInsertParameter(parametros, "NumeroRespaldo", objeto.NumeroRespaldo );
			AddInsertParameter(parametros, "Usuario", objeto.Usuario );
			AddInsertParameter(parametros, "Estado", objeto.Estado );
			AddInsertParameter(parametros, "ValorDescuento", objeto.ValorDescuento );
			AddInsertParameter(parametros, "FechaVencimiento", objeto.FechaVencimiento );

         try
         {
				// As in the version without a transaction, a given Id_Factura is inserted as is. A
				// null key switches to the Returning form below and reads the generated value back
				// through the transaction.
				if(objeto.Id_Factura.HasValue)
            	return ExecuteNonQuery(comandoSQL, parametros, conexion, transaccion, out error);
				else
            {
					// The same rewrite as in the version without a transaction: both Id_Factura
					// pieces are removed and Returning "Id_Factura" is appended after the trailing
					// space.
					comandoSQL = comandoSQL.Replace( "\"Id_Factura\",", "" ).Replace( "@Id_Factura,", "" ) + "Returning \"Id_Factura\"";
               return ExecuteNonQueryIdentity( comandoSQL, parametros, conexion, transaccion, out error);
				}
         }
         catch (Exception ex)
         {
            error = comandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
         }
		}
   }
}
