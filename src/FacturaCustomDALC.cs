/*
 * Runs hand-written PostgreSQL queries on the Factura table that a plain single-table mapping does
 * not cover. It lists invoices joined to their detail lines and document types, updates only the
 * CUFE and Representacion columns, and fetches the invoice with the highest Numero among filtered
 * rows. Each method turns a Filtro into a parameter Hashtable and a WHERE clause through the
 * inherited AddWhereParameter, then passes the SQL to the BaseDALC helpers GetDataTable or
 * ExecuteNonQuery. Exceptions raised while running the SQL are caught, only their message is kept
 * in error, and the method returns null or -1. Nothing is kept between calls, and the caller owns
 * the connection and any transaction.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
/// <summary>
/// Capa de Acceso a Datos para la tabla Factura
/// </summary>
public class FacturaCustomDALC : BaseDALC
{
    #region Lista
    /// <summary>
    /// Obtiene una lista de objetos Factura de acuerdo con los valores del filtro.
    /// </summary>
    /// <param name="filtro">Filtro para aplicar a la busqueda.</param>
    /// <param name="paginaInicial">Pagina del conjunto de registros que se desea obtener. Si se desean todos los registros debe ser "0".</param>
    /// <param name="registrosPagina">Cantidad de registros por pagina. Si se desean todos los registros debe ser "0".</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error correspondiente a la llamada de este método.</param>
    /// <returns>Lista de objetos Factura con los registros encontrados de acuerdo a los criterios del filtro.</returns>
    public static List<Factura> getListDetalle(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
        // Each criterion adds its value to parametros and its condition text to criterios, so the
        // two must be built together from the same filter.
        Hashtable parametros = new Hashtable();
        string criterios = string.Empty;
        if (filtro != null)
        {
            foreach (Criterio criterio in filtro.criterios)
                AddWhereParameter(parametros, criterio, ref criterios);

            // When criterioAvanzado is present it goes first and the accumulated conditions keep
            // their leading connector, which joins them to it. Otherwise Substring(4) strips the
            // four-character connector in front of the first condition.
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                criterios = " Where " + filtro.criterioAvanzado + criterios;
            else if (criterios != string.Empty)
                criterios = " Where " + criterios.Substring(4);
        }
        // The join with DetalleFactura produces one row per detail line, and DISTINCT over
        // Factura-only columns collapses them back to one row per invoice. Invoices with no detail
        // lines, or whose Tipo has no TipoDocumento row, are left out.
        string sql = "SELECT DISTINCT \"Factura\".\"Id_Factura\", \"Factura\".\"Empresa\", \"Factura\".\"EmpresaDestino\", \"Factura\".\"Sucursal\", \"Factura\".\"Tipo\", \"Factura\".\"Numero\", " +
                    "\"Factura\".\"FechaFactura\", \"Factura\".\"ClaseFactura\", \"Factura\".\"CodigoResolucion\", \"Factura\".\"CodigoTercero\", \"Factura\".\"CodigoDireccionTercero\", " +
                    "\"Factura\".\"DireccionEntrega\", \"Factura\".\"CodigoZona\", \"Factura\".\"CodigoVendedor\", \"Factura\".\"CodigoFormaPago\", \"Factura\".\"NumeroCuota\", \"Factura\".\"Frecuencia\", " +
                    "\"Factura\".\"Descripcion\", \"Factura\".\"FechaEntrega\", \"Factura\".\"FechaProduccion\", \"Factura\".\"ValorCosto\", \"Factura\".\"ValorImpuestos\", \"Factura\".\"ValorRetencion\", " +
                    "\"Factura\".\"ValorSubTotal\", \"Factura\".\"ValorDescuento\", \"Factura\".\"ValorOtros\", \"Factura\".\"ValorTotal\", \"Factura\".\"ValorInicial\", \"Factura\".\"ValorPendiente\", " +
                    "\"Factura\".\"ValorBase\", \"Factura\".\"ValorLetras\", \"Factura\".\"CodigoMoneda\", \"Factura\".\"TasaCambio\", \"Factura\".\"FechaSistema\", \"Factura\".\"FechaAutorizacion\", " +
                    "\"Factura\".\"CodigoCondicion\", \"Factura\".\"ValorCuota\", \"Factura\".\"ValorPrimerCuota\", \"Factura\".\"FechaPrimerCuota\", \"Factura\".\"CodigoConcepto\", " +
                    "\"Factura\".\"ValorMinimoInicial\", \"Factura\".\"MinimoInicial\", \"Factura\".\"ValorBaseIva\", \"Factura\".\"Usuario\", \"Factura\".\"Estado\",\"Factura\".\"Hora\", " +
                    "\"Factura\".\"TipoFactura\",\"Factura\".\"NumeroFactura\",\"Factura\".\"Generada\",\"Factura\".\"Contabilizada\",\"Factura\".\"CUFE\",\"Factura\".\"Representacion\"," +
                    "\"Factura\".\"TipoSoporte\",\"Factura\".\"NumeroSoporte\",\"Factura\".\"TipoRespaldo\",\"Factura\".\"NumeroRespaldo\" " +
                    "FROM \"Factura\" " +
                    " INNER JOIN \"DetalleFactura\" ON \"Factura\".\"Id_Factura\" = \"DetalleFactura\".\"CodigoFactura\" " +
                    "INNER JOIN \"TipoDocumento\" ON \"Factura\".\"Tipo\" = \"TipoDocumento\".\"CodigoTipoDocumento\" " + criterios;
        try
        {
            error = string.Empty;
            List<Factura> res = new List<Factura>();
            // paginaInicial and registrosPagina are passed straight through. Per the doc comment,
            // 0 for both returns every matching row.
            DataTable dt = BaseDALC.GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
            // A null table is treated as failure, and error keeps whatever GetDataTable wrote.
            if (dt == null) return null;
            // Each row must carry the columns Factura.getObject reads. That is why this select
            // includes EmpresaDestino and ValorBaseIva.
            foreach (DataRow dr in dt.Rows)
                res.Add(Factura.getObject(dr));

            return res;
        }
        catch (Exception ex)
        {
            // Only the message is kept here, so the SQL text and stack trace are not included in
            // error.
            error = ex.Message;
            return null;
        }
    }

    /// <summary>
    /// Returns the raw DataTable, but with a different column set from getListDetalle. It adds
    /// DetalleFactura.CodigoProducto, so DISTINCT yields one row per invoice and product rather
    /// than per invoice. It also omits EmpresaDestino, ValorBaseIva, ValorMinimoInicial and
    /// MinimoInicial.
    /// </summary>
    public static DataTable getListDetalleDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
        Hashtable parametros = new Hashtable();
        string criterios = string.Empty;
        if (filtro != null)
        {
            foreach (Criterio criterio in filtro.criterios)
                AddWhereParameter(parametros, criterio, ref criterios);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                criterios = " Where " + filtro.criterioAvanzado + criterios;
            else if (criterios != string.Empty)
                criterios = " Where " + criterios.Substring(4);
        }
        string sql = "SELECT DISTINCT \"Factura\".\"Id_Factura\", \"Factura\".\"Empresa\", \"Factura\".\"Sucursal\", \"Factura\".\"Tipo\", \"Factura\".\"Numero\", " +
                    "\"Factura\".\"FechaFactura\", \"Factura\".\"ClaseFactura\", \"Factura\".\"CodigoResolucion\", \"Factura\".\"CodigoTercero\", \"Factura\".\"CodigoDireccionTercero\", " +
                    "\"Factura\".\"DireccionEntrega\", \"Factura\".\"CodigoZona\", \"Factura\".\"CodigoVendedor\", \"Factura\".\"CodigoFormaPago\", \"Factura\".\"NumeroCuota\", \"Factura\".\"Frecuencia\", " +
                    "\"Factura\".\"Descripcion\", \"Factura\".\"FechaEntrega\", \"Factura\".\"FechaProduccion\", \"Factura\".\"ValorCosto\", \"Factura\".\"ValorImpuestos\", \"Factura\".\"ValorRetencion\", " +
                    "\"Factura\".\"ValorSubTotal\", \"Factura\".\"ValorDescuento\", \"Factura\".\"ValorOtros\", \"Factura\".\"ValorTotal\", \"Factura\".\"ValorInicial\", \"Factura\".\"ValorPendiente\", " +
                    "\"Factura\".\"ValorBase\", \"Factura\".\"ValorLetras\", \"Factura\".\"CodigoMoneda\", \"Factura\".\"TasaCambio\", \"Factura\".\"FechaSistema\", \"Factura\".\"FechaAutorizacion\", " +
                    "\"Factura\".\"CodigoCondicion\", \"Factura\".\"ValorCuota\", \"Factura\".\"ValorPrimerCuota\", \"Factura\".\"FechaPrimerCuota\", \"Factura\".\"CodigoConcepto\", " +
                    "\"Factura\".\"Usuario\", \"Factura\".\"Estado\", \"DetalleFactura\".\"CodigoProducto\", \"Factura\".\"Hora\", \"TipoFactura\",\"NumeroFactura\",\"Generada\",\"Contabilizada\",\"CUFE\",\"Representacion\"," +
                    "\"Factura\".\"TipoSoporte\",\"Factura\".\"NumeroSoporte\",\"TipoRespaldo\",\"NumeroRespaldo\" " +
                    "FROM \"Factura\" " +
                    " INNER JOIN \"DetalleFactura\" ON \"Factura\".\"Id_Factura\" = \"DetalleFactura\".\"CodigoFactura\" " +
                    "INNER JOIN \"TipoDocumento\" ON \"Factura\".\"Tipo\" = \"TipoDocumento\".\"CodigoTipoDocumento\" " + criterios;
        try
        {
            error = string.Empty;
            // No null check is needed here, because a failed read returns null with error already
            // filled by GetDataTable.
            return BaseDALC.GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return null;
        }
    }

    /// <summary>
    /// Actualiza un objeto en la base de datos.
    /// </summary>
    /// <param name="objeto">Objeto tipo Factura que desea *actualizar*.</param>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El número de registros afectados.</returns>
    public static int updateCUFES(Factura objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        // Writes only CUFE and Representacion. Any other field set on objeto is ignored.
        Hashtable parametros = new Hashtable();
        string actualizaciones = string.Empty;
        string criterios = string.Empty;
        if (objeto != null)
        {

            // Each column is added only when its bSet flag is on, so an unset CUFE is not
            // overwritten with an empty value.
            if (objeto.bSetCUFE) AddUpdateParameter(parametros, "CUFE", objeto.CUFE, ref actualizaciones);
            if (objeto.bSetRepresentacion) AddUpdateParameter(parametros, "Representacion", objeto.Representacion, ref actualizaciones);
        }
        if (filtro != null)
        {
            foreach (Criterio criterio in filtro.criterios)
                AddWhereParameter(parametros, criterio, ref criterios);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                criterios = " Where " + filtro.criterioAvanzado + criterios;
            else if (criterios != string.Empty)
                criterios = " Where " + criterios.Substring(4);
        }

        // Both a SET list and a WHERE clause are required, so a null or empty filter can never
        // update every invoice. For example, an objeto with neither flag set returns -1 without
        // touching the database.
        if (string.IsNullOrEmpty(actualizaciones) || string.IsNullOrEmpty(criterios))
        {
            error = "No se especificaron valores de actualizacion o filtro.";
            return -1;
        }

        try
        {
            // Substring(1) drops the separator character that AddUpdateParameter leaves at the
            // start of the SET list. The return value is the affected row count.
            return ExecuteNonQuery("Update \"Factura\" Set " + actualizaciones.Substring(1) + criterios, parametros, conexion, out error);
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return -1;
        }
    }

    /// <summary>
    /// Obtiene un único elemento tipo Factura de acuerdo a un filtro.
    /// </summary>
    /// <param name="filtro">Filtro de búsqueda de la tabla Factura.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Un objeto Factura.</returns>
    public static Factura getElementMaxS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        // The same criterios text is used twice, once inside the subquery that computes
        // MAX("Numero") and once in the outer query. The shared parametros table supplies the
        // values for both occurrences.
        Hashtable parametros = new Hashtable();
        string criterios = string.Empty;
        if (filtro != null)
        {
            foreach (Criterio criterio in filtro.criterios)
                AddWhereParameter(parametros, criterio, ref criterios);

            // The advanced criterion is placed the same way as in the list methods, so it also
            // limits both the maximum and the outer rows.
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                criterios = " Where " + filtro.criterioAvanzado + criterios;

            else if (criterios != string.Empty)
                criterios = " Where " + criterios.Substring(4);
        }
        // Example of the query: with rows Numero 5 and 9 matching the filter, the subquery yields
        // 9 and only rows with Numero 9 that also pass the filter are returned. Without any
        // criteria, the maximum is taken over the whole table.
        string sql = "SELECT \"Id_Factura\",\"Empresa\",\"Sucursal\",\"Tipo\",\"Numero\",\"FechaFactura\",\"ClaseFactura\",\"CodigoResolucion\",\"CodigoTercero\"," +
                    "\"CodigoDireccionTercero\",\"DireccionEntrega\",\"CodigoZona\",\"CodigoVendedor\",\"CodigoFormaPago\",\"NumeroCuota\",\"Frecuencia\",\"Descripcion\"," +
                    "\"FechaEntrega\",\"FechaProduccion\",\"ValorCosto\",\"ValorImpuestos\",\"ValorRetencion\",\"ValorSubTotal\",\"ValorDescuento\",\"ValorOtros\",\"ValorTotal\"," +
                    "\"ValorBase\",\"ValorLetras\",\"ValorInicial\",\"ValorPendiente\",\"CodigoMoneda\",\"TasaCambio\",\"FechaSistema\",\"FechaAutorizacion\"," +
                    "\"CodigoCondicion\",\"ValorCuota\",\"ValorPrimerCuota\",\"FechaPrimerCuota\",\"Usuario\",\"Estado\",\"CodigoConcepto\",\"ValorBaseIva\",\"ValorMinimoInicial\",\"MinimoInicial\",\"Hora\""

                    + ", \"TipoFactura\",\"NumeroFactura\",\"Generada\",\"Contabilizada\",\"CUFE\",\"Representacion\"," +
                    "\"TipoSoporte\",\"NumeroSoporte\",\"TipoRespaldo\",\"NumeroRespaldo\"" +

                    " FROM \"Factura\"  " +
                    "INNER JOIN (SELECT MAX(\"Numero\") AS \"NumeroMax\" FROM \"Factura\"  " + criterios + ") \"FacturaMax\" " +
                    "ON \"Factura\".\"Numero\" = \"FacturaMax\".\"NumeroMax\" " + criterios;
        try
        {
            error = string.Empty;
            DataTable dt = null;
            // With a transaction, the read sees that transaction's uncommitted changes, such as an
            // invoice inserted earlier in the same unit of work.
            if (transaccion == null)
                dt = GetDataTable(sql, parametros, 0, 0, conexion, out error);
            else
                dt = GetDataTable(sql, parametros, 0, 0, conexion, transaccion, out error);
            // An object is returned only for exactly one row. If two filtered invoices share the
            // maximum Numero, the result is null.
            if (dt != null && dt.Rows.Count == 1)
                return Factura.getObject(dt.Rows[0]);
        }
        catch (Exception ex)
        {
            error = ex.Message;
        }
        // Null covers no match, a tie, and failure alike, so callers can only tell them apart
        // through error.
        return null;
    }
    #endregion
}
}
