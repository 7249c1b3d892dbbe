/*
 * Reads, inserts, updates and deletes rows of the "DetalleFactura" table in PostgreSQL through
 * Npgsql, mapping each row to and from a DetalleFactura object. The instance methods satisfy IDALC
 * and forward to static methods ending in S, which build the SQL text and call the BaseDALC
 * helpers GetDataTable, ExecuteNonQuery and ExecuteNonQueryIdentity. Every static method builds
 * its own Hashtable of parameter values and its own WHERE or SET text, so no state is shared
 * between calls. Most operations have one overload that runs on a bare connection and one that
 * runs inside a caller-supplied NpgsqlTransaction. Failures come back through the out error string
 * with null or -1, not as exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
    /// <summary>
    /// The class holds no fields. The SELECT and INSERT column lists are written out again in each
    /// method that uses them, so adding or renaming a column means editing every copy and the
    /// matching update and insert parameter lines.
    /// </summary>
    public class DetalleFacturaDALC:BaseDALC, IDALC
    {
        /// <summary>
        /// Passes a null transaction, which makes getListS take its GetDataTable overload without a
        /// transaction. The typed List comes back as a non-generic IList to fit the interface.
        /// </summary>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }

        /// <summary>
        /// Returns null when GetDataTable yields no table or an exception is caught, and in both
        /// cases error holds the reason. An empty list only means the query ran and matched no
        /// rows.
        /// </summary>
        public static System.Collections.Generic.List<DetalleFactura> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Collects the parameter values that AddWhereParameter adds for each criterion. The
            // same table is passed to GetDataTable together with the SQL text.
            Hashtable ht = new Hashtable();
            string where = String.Empty;
            if (filtro != null)
            {
                // AddWhereParameter appends each criterion to where, and the next two lines treat
                // the first four characters of that text as a leading connector.
                foreach(Criterio item in filtro.criterios) AddWhereParameter(ht,item,ref where);
                // When criterioAvanzado is set, it is placed right after " Where " and the
                // criteria text keeps its leading connector, so that connector joins the criteria
                // to it. With no advanced text, the first four characters are cut off instead. A
                // filter with no criteria and no advanced text leaves where empty, and the query
                // then reads the whole table.
                if(!String.IsNullOrEmpty(filtro.criterioAvanzado)) where = " Where "+filtro.criterioAvanzado+where;
                else if(where != String.Empty) where = " Where "+where.Substring(4);
            }

            // Every column is qualified with the table name. The column order has no effect on
            // mapping here, because DetalleFactura.getObject receives the whole DataRow.
            string select = "Select \"DetalleFactura\".\"Id_DetalleFactura\", \"DetalleFactura\".\"CodigoEmpresa\", \"DetalleFactura\".\"Sucursal\", \"DetalleFactura\".\"Tipo\", \"DetalleFactura\".\"Numero\", \"DetalleFactura\".\"Conteo\", \"DetalleFactura\".\"TipoSoporte\", \"DetalleFactura\".\"NumeroSoporte\", \"DetalleFactura\".\"ConteoSoporte\", \"DetalleFactura\".\"CodigoFactura\", \"DetalleFactura\".\"CodigoProducto\", \"DetalleFactura\".\"DescripcionProducto\", \"DetalleFactura\".\"CodigoUnidad\", \"DetalleFactura\".\"ValorUnitario\", \"DetalleFactura\".\"Cantidad\", \"DetalleFactura\".\"ValorSubTotal\", \"DetalleFactura\".\"PorcentajeIva\", \"DetalleFactura\".\"ValorIva\", \"DetalleFactura\".\"PorcentajeRetencion\", \"DetalleFactura\".\"ValorRetencion\", \"DetalleFactura\".\"ValorTotal\", \"DetalleFactura\".\"ValorFinanciado\", \"DetalleFactura\".\"Usuario\", \"DetalleFactura\".\"Estado\", \"DetalleFactura\".\"ValorDescuento\" "+
                "From \"DetalleFactura\" "+where;
            try
            {
                error = String.Empty;
                List<DetalleFactura> my_return = new List<DetalleFactura>();
                DataTable tabla = null;
                // A null transaction selects the overload without a transaction. Any other value
                // runs the query inside the caller's transaction on the same connection.
                if(transaccion==null) tabla=GetDataTable(select,ht,paginaInicial,registrosPagina,conexion,out error);
                else tabla=GetDataTable(select,ht,paginaInicial,registrosPagina,conexion,transaccion,out error);

                // When GetDataTable returns null, the error it wrote through its out parameter is
                // returned to the caller unchanged.
                if(tabla==null) return null;
                foreach (DataRow  registro in tabla.Rows)
                {
                    // Each row becomes a new DetalleFactura, and the list keeps the row order of
                    // the DataTable.
                    my_return.Add(DetalleFactura.getObject(registro));
                }
                return my_return;
            }
            catch (System.Exception e)
            {
                // The error text starts with the full SQL statement, followed by the exception
                // message and stack trace. The parameter values are kept in ht and do not appear
                // in it.
                error=select+"\n"+e.Message+"\n"+e.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Builds the same query as getListS but returns the raw DataTable without mapping the
        /// rows. A null result means failure, and error then explains it.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable ht = new Hashtable();
            string where = String.Empty;
            if (filtro != null)
            {
                foreach(Criterio item in filtro.criterios) AddWhereParameter(ht,item,ref where);
                if(!String.IsNullOrEmpty(filtro.criterioAvanzado)) where = " Where "+filtro.criterioAvanzado+where;
                else if(where != String.Empty) where = " Where "+where.Substring(4);
            }

            string select = "Select \"DetalleFactura\".\"Id_DetalleFactura\", \"DetalleFactura\".\"CodigoEmpresa\", \"DetalleFactura\".\"Sucursal\", \"DetalleFactura\".\"Tipo\", \"DetalleFactura\".\"Numero\", \"DetalleFactura\".\"Conteo\", \"DetalleFactura\".\"TipoSoporte\", \"DetalleFactura\".\"NumeroSoporte\", \"DetalleFactura\".\"ConteoSoporte\", \"DetalleFactura\".\"CodigoFactura\", \"DetalleFactura\".\"CodigoProducto\", \"DetalleFactura\".\"DescripcionProducto\", \"DetalleFactura\".\"CodigoUnidad\", \"DetalleFactura\".\"ValorUnitario\", \"DetalleFactura\".\"Cantidad\", \"DetalleFactura\".\"ValorSubTotal\", \"DetalleFactura\".\"PorcentajeIva\", \"DetalleFactura\".\"ValorIva\", \"DetalleFactura\".\"PorcentajeRetencion\", \"DetalleFactura\".\"ValorRetencion\", \"DetalleFactura\".\"ValorTotal\", \"DetalleFactura\".\"ValorFinanciado\", \"DetalleFactura\".\"Usuario\", \"DetalleFactura\".\"Estado\", \"DetalleFactura\".\"ValorDescuento\" "+
                "From \"DetalleFactura\" "+where;
            try
            {
                error = String.Empty;
                DataTable tabla = null;
                if(transaccion==null) tabla=GetDataTable(select,ht,paginaInicial,registrosPagina,conexion,out error);
                else tabla=GetDataTable(select,ht,paginaInicial,registrosPagina,conexion,transaccion,out error);
                // Returns whatever GetDataTable produced, null included. Unlike getListS, no rows
                // are read here.
                return tabla;
            }
            catch (System.Exception e)
            {
                error=select+"\n"+e.Message+"\n"+e.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Runs without a transaction. Any filter that leaves exactly one row gives an object, so
        /// the filter need not name the Id column.
        /// </summary>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return getElementS(filtro,conexion,null,out error);
        }

        /// <summary>
        /// Wraps the id in a Filtro holding one equality criterion on Id_DetalleFactura. For
        /// example, idFiltro 42 selects only the row whose Id_DetalleFactura equals 42.
        /// </summary>
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura,Criterio.EOperadorBinario.Igual,idFiltro));
            return getElementS(filtro,conexion,null,out error);
        }

        /// <summary>
        /// Returns an object only when the query yields exactly one row. Zero rows, several rows, a
        /// null table or an exception all give null. In the first three cases error holds only what
        /// GetDataTable wrote, which may be empty even though the result is null.
        /// </summary>
        public static DetalleFactura getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable ht = new Hashtable();
            string where = String.Empty;
            if (filtro != null)
            {
                foreach(Criterio item in filtro.criterios) AddWhereParameter(ht,item,ref where);
                if(!String.IsNullOrEmpty(filtro.criterioAvanzado)) where = " Where "+filtro.criterioAvanzado+where;
                else if(where != String.Empty) where = " Where "+where.Substring(4);
            }

            string select = "Select \"DetalleFactura\".\"Id_DetalleFactura\", \"DetalleFactura\".\"CodigoEmpresa\", \"DetalleFactura\".\"Sucursal\", \"DetalleFactura\".\"Tipo\", \"DetalleFactura\".\"Numero\", \"DetalleFactura\".\"Conteo\", \"DetalleFactura\".\"TipoSoporte\", \"DetalleFactura\".\"NumeroSoporte\", \"DetalleFactura\".\"ConteoSoporte\", \"DetalleFactura\".\"CodigoFactura\", \"DetalleFactura\".\"CodigoProducto\", \"DetalleFactura\".\"DescripcionProducto\", \"DetalleFactura\".\"CodigoUnidad\", \"DetalleFactura\".\"ValorUnitario\", \"DetalleFactura\".\"Cantidad\", \"DetalleFactura\".\"ValorSubTotal\", \"DetalleFactura\".\"PorcentajeIva\", \"DetalleFactura\".\"ValorIva\", \"DetalleFactura\".\"PorcentajeRetencion\", \"DetalleFactura\".\"ValorRetencion\", \"DetalleFactura\".\"ValorTotal\", \"DetalleFactura\".\"ValorFinanciado\", \"DetalleFactura\".\"Usuario\", \"DetalleFactura\".\"Estado\", \"DetalleFactura\".\"ValorDescuento\" "+
                "From \"DetalleFactura\" "+where;
            try
            {
                error = String.Empty;
                DataTable tabla=null;
                // Passes 0 and 0 for the paging arguments, where the list methods pass the
                // caller's paginaInicial and registrosPagina.
                if(transaccion==null) tabla=GetDataTable(select,ht,0,0,conexion,out error);
                else tabla=GetDataTable(select,ht,0,0,conexion,transaccion,out error);
                // Requiring Count == 1 means a filter that matches more than one row is treated
                // like no match, not as a choice of the first row.
                if (tabla != null && tabla.Rows.Count == 1)
                    return DetalleFactura.getObject(tabla.Rows[0]);
            }
            catch (System.Exception e)
            {
                error=select+"\n"+e.Message+"\n"+e.StackTrace;
            }
            // Reached after the catch block and also when the row count was not exactly one.
            return null;
        }

        /// <summary>
        /// Deletes by id without a transaction, using the same single equality criterion that
        /// getElement(long) builds.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura,Criterio.EOperadorBinario.Igual,idFiltro));
            return deleteS(filtro,conexion,out error);
        }

        /// <summary>
        /// Same as the previous overload, but the delete runs inside the caller's transaction.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura,Criterio.EOperadorBinario.Igual,idFiltro));
            return deleteS(filtro,conexion,transaccion,out error);
        }

        /// <summary>
        /// Forwards the caller's filter as given. deleteS rejects a null or empty filter, so this
        /// overload cannot delete every row.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro,conexion,out error);
        }

        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro,conexion,transaccion,out error);
        }

        /// <summary>
        /// Returns the affected row count from ExecuteNonQuery, or -1 with error set. The filter is
        /// built with " And " instead of " Where " and then cut again when the statement is
        /// assembled.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable ht = new Hashtable();
            string where = String.Empty;
            if (filtro != null)
            {
                foreach(Criterio item in filtro.criterios) AddWhereParameter(ht,item,ref where);
                // Worked example with criterioAvanzado "A" and criteria text " AndX": where
                // becomes " And A AndX". Substring(4) in the statement then leaves " A AndX",
                // which gives "Where  A AndX". With no advanced text, where becomes " And " plus
                // the criteria text minus its first four characters.
                if(!String.IsNullOrEmpty(filtro.criterioAvanzado)) where = " And "+filtro.criterioAvanzado+where;
                else if(where != String.Empty) where = " And "+where.Substring(4);
            }

            // The guard refuses to run a DELETE without a WHERE clause. A null filter, or one with
            // no criteria and no advanced text, returns -1 and deletes nothing.
            if(where == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            // Substring(4) removes the " And" that the code above put in front, so only a space
            // stays between "Where" and the conditions.
            string delete = "Delete From \"DetalleFactura\" Where "+where.Substring(4);
            try
            {
                // Returns ExecuteNonQuery's result as it is. The out error comes from that call,
                // and only a thrown exception replaces it with the SQL text.
                return ExecuteNonQuery(delete,ht,conexion,out error);
            }
            catch (System.Exception e)
            {
                error=delete+"\n"+e.Message+"\n"+e.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Same filter building and empty-filter guard as the overload without a transaction. The
        /// statement runs through the ExecuteNonQuery overload that takes the caller's transaction.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable ht = new Hashtable();
            string where = String.Empty;
            if (filtro != null)
            {
                foreach(Criterio item in filtro.criterios) AddWhereParameter(ht,item,ref where);
                if(!String.IsNullOrEmpty(filtro.criterioAvanzado)) where = " And "+filtro.criterioAvanzado+where;
                else if(where != String.Empty) where = " And "+where.Substring(4);
            }

            // Same guard: the statement never runs without a WHERE clause, even inside a
            // transaction.
            if(where == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            // The statement text is built the same way as above, so a change to how the clause is
            // built must be made in both deleteS overloads.
            string delete = "Delete From \"DetalleFactura\" Where "+where.Substring(4);
            try
            {
                return ExecuteNonQuery(delete,ht,conexion,transaccion,out error);
            }
            catch (System.Exception e)
            {
                error=delete+"\n"+e.Message+"\n"+e.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the entity is not a DetalleFactura. The throw
        /// happens here, before updateS and its try block, so it is not turned into an error
        /// string.
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS((DetalleFactura)_objeto, filtro, conexion, out error);
        }

        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS((DetalleFactura)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Builds the same id equality filter as delete(long) and getElement(long) before updating.
        /// </summary>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura,Criterio.EOperadorBinario.Igual,idFiltro));
            return updateS((DetalleFactura)_objeto, filtro, conexion, out error);
        }

        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Id_DetalleFactura,Criterio.EOperadorBinario.Igual,idFiltro));
            return updateS((DetalleFactura)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Writes only the properties whose bSet flag is true, so properties the caller never
        /// marked keep their stored values. Returns the affected row count, or -1 with error set.
        /// </summary>
        public static int updateS(DetalleFactura objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable ht = new Hashtable();
            string set = String.Empty;
            string where = String.Empty;
            // A null object leaves set empty, so the guard below rejects the update.
            if(objeto != null)
            {
                // AddUpdateParameter adds the value to ht under the given column name and extends
                // set. The SET list and the WHERE parameters share the same ht.
                if(objeto.bSetCodigoEmpresa) AddUpdateParameter(ht,"CodigoEmpresa",objeto.CodigoEmpresa,ref set);
                if(objeto.bSetSucursal) AddUpdateParameter(ht,"Sucursal",objeto.Sucursal,ref set);
                if(objeto.bSetTipo) AddUpdateParameter(ht,"Tipo",objeto.Tipo,ref set);
                if(objeto.bSetNumero) AddUpdateParameter(ht,"Numero",objeto.Numero,ref set);
                if(objeto.bSetConteo) AddUpdateParameter(ht,"Conteo",objeto.Conteo,ref set);
                if(objeto.bSetTipoSoporte) AddUpdateParameter(ht,"TipoSoporte",objeto.TipoSoporte,ref set);
                if(objeto.bSetNumeroSoporte) AddUpdateParameter(ht,"NumeroSoporte",objeto.NumeroSoporte,ref set);
                if(objeto.bSetConteoSoporte) AddUpdateParameter(ht,"ConteoSoporte",objeto.ConteoSoporte,ref set);
                if(objeto.bSetCodigoFactura) AddUpdateParameter(ht,"CodigoFactura",objeto.CodigoFactura,ref set);
                if(objeto.bSetCodigoProducto) AddUpdateParameter(ht,"CodigoProducto",objeto.CodigoProducto,ref set);
                if(objeto.bSetDescripcionProducto) AddUpdateParameter(ht,"DescripcionProducto",objeto.DescripcionProducto,ref set);
                if(objeto.bSetCodigoUnidad) AddUpdateParameter(ht,"CodigoUnidad",objeto.CodigoUnidad,ref set);
                if(objeto.bSetValorUnitario) AddUpdateParameter(ht,"ValorUnitario",objeto.ValorUnitario,ref set);
                if(objeto.bSetCantidad) AddUpdateParameter(ht,"Cantidad",objeto.Cantidad,ref set);
                if(objeto.bSetValorSubTotal) AddUpdateParameter(ht,"ValorSubTotal",objeto.ValorSubTotal,ref set);
                if(objeto.bSetPorcentajeIva) AddUpdateParameter(ht,"PorcentajeIva",objeto.PorcentajeIva,ref set);
                if(objeto.bSetValorIva) AddUpdateParameter(ht,"ValorIva",objeto.ValorIva,ref set);
                if(objeto.bSetPorcentajeRetencion) AddUpdateParameter(ht,"PorcentajeRetencion",objeto.PorcentajeRetencion,ref set);
                if(objeto.bSetValorRetencion) AddUpdateParameter(ht,"ValorRetencion",objeto.ValorRetencion,ref set);
                if(objeto.bSetValorTotal) AddUpdateParameter(ht,"ValorTotal",objeto.ValorTotal,ref set);
                if(objeto.bSetValorFinanciado) AddUpdateParameter(ht,"ValorFinanciado",objeto.ValorFinanciado,ref set);
                if(objeto.bSetUsuario) AddUpdateParameter(ht,"Usuario",objeto.Usuario,ref set);
                if(objeto.bSetEstado) AddUpdateParameter(ht,"Estado",objeto.Estado,ref set);
                if(objeto.bSetValorDescuento) AddUpdateParameter(ht,"ValorDescuento",objeto.ValorDescuento,ref set);
            }

            // Built the same way as the SELECT filter, with " Where " placed in front, because
            // this text is appended directly after the SET list.
            if (filtro != null)
            {
                foreach(Criterio item in filtro.criterios) AddWhereParameter(ht,item,ref where);
                // When an advanced criterion is present, the criteria text keeps its leading
                // connector and follows the advanced criterion, as in getListS.
                if(!String.IsNullOrEmpty(filtro.criterioAvanzado)) where = " Where "+filtro.criterioAvanzado+where;
                else if(where != String.Empty) where = " Where "+where.Substring(4);
            }

            // Both parts are required. With no flagged property or no filter, the method returns
            // -1 before touching the database, so an update can never run without a WHERE clause.
            if(String.IsNullOrEmpty(set) || String.IsNullOrEmpty(where))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            try
            {
                // Substring(1) drops the first character of the built SET text, which the code
                // treats as a leading separator in front of the first assignment.
                return ExecuteNonQuery("Update \"DetalleFactura\" Set "+set.Substring(1)+where,ht,conexion,out error);
            }
            catch (System.Exception e)
            {
                // The failing UPDATE text is rebuilt here so the error message holds the full
                // statement along with the exception details.
                error="Update \"DetalleFactura\" Set "+set.Substring(1)+where+"\n"+e.Message+"\n"+e.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Same as the overload above, with the statement run inside the caller's transaction. The
        /// flag lines must stay in step with the other overload and with the column list.
        /// </summary>
        public static int updateS(DetalleFactura objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable ht = new Hashtable();
            string set = String.Empty;
            string where = String.Empty;
            if(objeto != null)
            {
                if(objeto.bSetCodigoEmpresa) AddUpdateParameter(ht,"CodigoEmpresa",objeto.CodigoEmpresa,ref set);
                if(objeto.bSetSucursal) AddUpdateParameter(ht,"Sucursal",objeto.Sucursal,ref set);
                if(objeto.bSetTipo) AddUpdateParameter(ht,"Tipo",objeto.Tipo,ref set);
                if(objeto.bSetNumero) AddUpdateParameter(ht,"Numero",objeto.Numero,ref set);
                if(objeto.bSetConteo) AddUpdateParameter(ht,"Conteo",objeto.Conteo,ref set);
                if(objeto.bSetTipoSoporte) AddUpdateParameter(ht,"TipoSoporte",objeto.TipoSoporte,ref set);
                if(objeto.bSetNumeroSoporte) AddUpdateParameter(ht,"NumeroSoporte",objeto.NumeroSoporte,ref set);
                if(objeto.bSetConteoSoporte) AddUpdateParameter(ht,"ConteoSoporte",objeto.ConteoSoporte,ref set);
                if(objeto.bSetCodigoFactura) AddUpdateParameter(ht,"CodigoFactura",objeto.CodigoFactura,ref set);
                if(objeto.bSetCodigoProducto) AddUpdateParameter(ht,"CodigoProducto",objeto.CodigoProducto,ref set);
                if(objeto.bSetDescripcionProducto) AddUpdateParameter(ht,"DescripcionProducto",objeto.DescripcionProducto,ref set);
                if(objeto.bSetCodigoUnidad) AddUpdateParameter(ht,"CodigoUnidad",objeto.CodigoUnidad,ref set);
                if(objeto.bSetValorUnitario) AddUpdateParameter(ht,"ValorUnitario",objeto.ValorUnitario,ref set);
                if(objeto.bSetCantidad) AddUpdateParameter(ht,"Cantidad",objeto.Cantidad,ref set);
                if(objeto.bSetValorSubTotal) AddUpdateParameter(ht,"ValorSubTotal",objeto.ValorSubTotal,ref set);
                if(objeto.bSetPorcentajeIva) AddUpdateParameter(ht,"PorcentajeIva",objeto.PorcentajeIva,ref set);
                if(objeto.bSetValorIva) AddUpdateParameter(ht,"ValorIva",objeto.ValorIva,ref set);
                if(objeto.bSetPorcentajeRetencion) AddUpdateParameter(ht,"PorcentajeRetencion",objeto.PorcentajeRetencion,ref set);
                if(objeto.bSetValorRetencion) AddUpdateParameter(ht,"ValorRetencion",objeto.ValorRetencion,ref set);
                if(objeto.bSetValorTotal) AddUpdateParameter(ht,"ValorTotal",objeto.ValorTotal,ref set);
                if(objeto.bSetValorFinanciado) AddUpdateParameter(ht,"ValorFinanciado",objeto.ValorFinanciado,ref set);
                if(objeto.bSetUsuario) AddUpdateParameter(ht,"Usuario",objeto.Usuario,ref set);
                if(objeto.bSetEstado) AddUpdateParameter(ht,"Estado",objeto.Estado,ref set);
                if(objeto.bSetValorDescuento) AddUpdateParameter(ht,"ValorDescuento",objeto.ValorDescuento,ref set);
            }

            // This filter text follows the same rules as in the overload without a transaction,
            // including the four-character cut when there is no advanced criterion.
            if (filtro != null)
            {
                foreach(Criterio item in filtro.criterios) AddWhereParameter(ht,item,ref where);
                if(!String.IsNullOrEmpty(filtro.criterioAvanzado)) where = " Where "+filtro.criterioAvanzado+where;
                else if(where != String.Empty) where = " Where "+where.Substring(4);
            }

            // Same guard: the statement is rejected unless it has both a SET list and a WHERE
            // clause.
            if(String.IsNullOrEmpty(set) || String.IsNullOrEmpty(where))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }

            try
            {
                // Returns the affected row count from ExecuteNonQuery on the given transaction. A
                // value of 0 means the filter matched nothing.
                return ExecuteNonQuery("Update \"DetalleFactura\" Set "+set.Substring(1)+where,ht,conexion,transaccion,out error);
            }
            catch (System.Exception e)
            {
                error="Update \"DetalleFactura\" Set "+set.Substring(1)+where+"\n"+e.Message+"\n"+e.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Casts to DetalleFactura, so a different IEntity type throws InvalidCastException here,
        /// before createS runs.
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            return createS((DetalleFactura)_objeto, conexion, out error);
        }

        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS((DetalleFactura)_objeto, conexion, transaccion, out error);
        }

        /// <summary>
        /// With an Id_DetalleFactura set, returns ExecuteNonQuery's result. Without one, returns
        /// whatever ExecuteNonQueryIdentity yields for the RETURNING clause. Failures return -1
        /// with error set.
        /// </summary>
        public static long createS(DetalleFactura objeto, NpgsqlConnection conexion, out string error)
        {
            // A null object is rejected up front, because the parameter lines below read every
            // property of it.
            if(objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            // The insert writes every column, with no bSet check, so unset properties go in as
            // their current values.
            Hashtable ht = new Hashtable();
            // The trailing space after the closing parenthesis lets the RETURNING clause be
            // appended below without extra spacing.
            string insert = "Insert Into \"DetalleFactura\"(\"Id_DetalleFactura\", \"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"Conteo\", \"TipoSoporte\", \"NumeroSoporte\", \"ConteoSoporte\", \"CodigoFactura\", \"CodigoProducto\", \"DescripcionProducto\", \"CodigoUnidad\", \"ValorUnitario\", \"Cantidad\", \"ValorSubTotal\", \"PorcentajeIva\", \"ValorIva\", \"PorcentajeRetencion\", \"ValorRetencion\", \"ValorTotal\", \"ValorFinanciado\", \"Usuario\", \"Estado\", \"ValorDescuento\") Values (@Id_DetalleFactura, @CodigoEmpresa, @Sucursal, @Tipo, @Numero, @Conteo, @TipoSoporte, @NumeroSoporte, @ConteoSoporte, @CodigoFactura, @CodigoProducto, @DescripcionProducto, @CodigoUnidad, @ValorUnitario, @Cantidad, @ValorSubTotal, @PorcentajeIva, @ValorIva, @PorcentajeRetencion, @ValorRetencion, @ValorTotal, @ValorFinanciado, @Usuario, @Estado, @ValorDescuento) ";

            // The id parameter is always added, even when it is null and the statement below no
            // longer refers to it.
            AddInsertParameter(ht,"Id_DetalleFactura",objeto.Id_DetalleFactura);
            AddInsertParameter(ht,"CodigoEmpresa",objeto.CodigoEmpresa);
            AddInsertParameter(ht,"Sucursal",objeto.Sucursal);
            AddInsertParameter(ht,"Tipo",objeto.Tipo);
            AddInsertParameter(ht,"Numero",objeto.Numero);
            AddInsertParameter(ht,"Conteo",objeto.Conteo);
            AddInsertParameter(ht,"TipoSoporte",objeto.TipoSoporte);
            AddInsertParameter(ht,"NumeroSoporte",objeto.NumeroSoporte);
            AddInsertParameter(ht,"ConteoSoporte",objeto.ConteoSoporte);
            AddInsertParameter(ht,"CodigoFactura",objeto.CodigoFactura);
            AddInsertParameter(ht,"CodigoProducto",objeto.CodigoProducto);
            AddInsertParameter(ht,"DescripcionProducto",objeto.DescripcionProducto);
            AddInsertParameter(ht,"CodigoUnidad",objeto.CodigoUnidad);
            AddInsertParameter(ht,"ValorUnitario",objeto.ValorUnitario);
            AddInsertParameter(ht,"Cantidad",objeto.Cantidad);
            AddInsertParameter(ht,"ValorSubTotal",objeto.ValorSubTotal);
            AddInsertParameter(ht,"PorcentajeIva",objeto.PorcentajeIva);
            AddInsertParameter(ht,"ValorIva",objeto.ValorIva);
            AddInsertParameter(ht,"PorcentajeRetencion",objeto.PorcentajeRetencion);
            AddInsertParameter(ht,"ValorRetencion",objeto.ValorRetencion);
            AddInsertParameter(ht,"ValorTotal",objeto.ValorTotal);
            AddInsertParameter(ht,"ValorFinanciado",objeto.ValorFinanciado);
            AddInsertParameter(ht,"Usuario",objeto.Usuario);
            AddInsertParameter(ht,"Estado",objeto.Estado);
            AddInsertParameter(ht,"ValorDescuento",objeto.ValorDescuento);

            try
            {
                // A non-null id is written as given, and the database does not generate one.
                if(objeto.Id_DetalleFactura!=null) return ExecuteNonQuery(insert,ht,conexion,out error);
                
                // The Replace calls need the id column and parameter to be followed by a comma;
                // moving them to the end of the lists would leave them in the statement. For
                // example, the column part changes from ("Id_DetalleFactura", "CodigoEmpresa" to (
                // "CodigoEmpresa".
                insert = insert.Replace("\"Id_DetalleFactura\",","").Replace("@Id_DetalleFactura,","") + "Returning \"Id_DetalleFactura\"";
                return ExecuteNonQueryIdentity(insert,ht,conexion,out error);
            }
            catch (System.Exception e)
            {
                // At this point insert may already hold the rewritten statement with RETURNING, so
                // the error shows the exact SQL that failed.
                error=insert+"\n"+e.Message+"\n"+e.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Same as the overload without a transaction, but both the explicit-id insert and the
        /// RETURNING insert run inside the caller's transaction.
        /// </summary>
        public static long createS(DetalleFactura objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if(objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable ht = new Hashtable();
            string insert = "Insert Into \"DetalleFactura\"(\"Id_DetalleFactura\", \"CodigoEmpresa\", \"Sucursal\", \"Tipo\", \"Numero\", \"Conteo\", \"TipoSoporte\", \"NumeroSoporte\", \"ConteoSoporte\", \"CodigoFactura\", \"CodigoProducto\", \"DescripcionProducto\", \"CodigoUnidad\", \"ValorUnitario\", \"Cantidad\", \"ValorSubTotal\", \"PorcentajeIva\", \"ValorIva\", \"PorcentajeRetencion\", \"ValorRetencion\", \"ValorTotal\", \"ValorFinanciado\", \"Usuario\", \"Estado\", \"ValorDescuento\") Values (@Id_DetalleFactura, @CodigoEmpresa, @Sucursal, @Tipo, @Numero, @Conteo, @TipoSoporte, @NumeroSoporte, @ConteoSoporte, @CodigoFactura, @CodigoProducto, @DescripcionProducto, @CodigoUnidad, @ValorUnitario, @Cantidad, @ValorSubTotal, @PorcentajeIva, @ValorIva, @PorcentajeRetencion, @ValorRetencion, @ValorTotal, @ValorFinanciado, @Usuario, @Estado, @ValorDescuento) ";

            AddInsertParameter(ht,"Id_DetalleFactura",objeto.Id_DetalleFactura);
            AddInsertParameter(ht,"CodigoEmpresa",objeto.CodigoEmpresa);
            AddInsertParameter(ht,"Sucursal",objeto.Sucursal);
            AddInsertParameter(ht,"Tipo",objeto.Tipo);
            AddInsertParameter(ht,"Numero",objeto.Numero);
            AddInsertParameter(ht,"Conteo",objeto.Conteo);
            AddInsertParameter(ht,"TipoSoporte",objeto.TipoSoporte);
            AddInsertParameter(ht,"NumeroSoporte",objeto.NumeroSoporte);
            AddInsertParameter(ht,"ConteoSoporte",objeto.ConteoSoporte);
            AddInsertParameter(ht,"CodigoFactura",objeto.CodigoFactura);
            AddInsertParameter(ht,"CodigoProducto",objeto.CodigoProducto);
            AddInsertParameter(ht,"DescripcionProducto",objeto.DescripcionProducto);
            AddInsertParameter(ht,"CodigoUnidad",objeto.CodigoUnidad);
            AddInsertParameter(ht,"ValorUnitario",objeto.ValorUnitario);
            AddInsertParameter(ht,"Cantidad",objeto.Cantidad);
            AddInsertParameter(ht,"ValorSubTotal",objeto.ValorSubTotal);
            AddInsertParameter(ht,"PorcentajeIva",objeto.PorcentajeIva);
            AddInsertParameter(ht,"ValorIva",objeto.ValorIva);
            AddInsertParameter(ht,"PorcentajeRetencion",objeto.PorcentajeRetencion);
            AddInsertParameter(ht,"ValorRetencion",objeto.ValorRetencion);
            AddInsertParameter(ht,"ValorTotal",objeto.ValorTotal);
            AddInsertParameter(ht,"ValorFinanciado",objeto.ValorFinanciado);
            AddInsertParameter(ht,"Usuario",objeto.Usuario);
            AddInsertParameter(ht,"Estado",objeto.Estado);
            AddInsertParameter(ht,"ValorDescuento",objeto.ValorDescuento);

            try
            {
                // An explicit id skips the rewrite below, and the full statement runs inside the
                // transaction.
                if(objeto.Id_DetalleFactura!=null) return ExecuteNonQuery(insert,ht,conexion,transaccion,out error);
                
                // Same rewrite as the overload without a transaction. A change to the column list
                // must keep "Id_DetalleFactura" first with a trailing comma in both places.
                insert = insert.Replace("\"Id_DetalleFactura\",","").Replace("@Id_DetalleFactura,","") + "Returning \"Id_DetalleFactura\"";
                return ExecuteNonQueryIdentity(insert,ht,conexion,transaccion,out error);
            }
            catch (System.Exception e)
            {
                error=insert+"\n"+e.Message+"\n"+e.StackTrace;
                return -1;
            }
        }
    }
}
