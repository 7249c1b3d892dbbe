/*
 * Reads and writes rows of the quoted "TipoDocumento" PostgreSQL table. Each query method turns a
 * Filtro into a WHERE fragment through the inherited AddWhereParameter, which also gathers values
 * in a Hashtable. It then builds the SQL text and hands it to a BaseDALC executor, using the
 * transactional overload whenever a NpgsqlTransaction is given. Instance methods fulfil IDALC by
 * casting the entity or building a Filtro, then delegate to the static ...S methods, which callers
 * can also use directly. Failures inside the try blocks come back as null or -1, with the SQL,
 * exception message and stack trace in the out error string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
    /// <summary>
    /// Declares no fields; every member works only on its arguments and the helpers inherited from
    /// BaseDALC.
    /// </summary>
    public class TipoDocumentoDALC : BaseDALC, IDALC
    {
        #region IDALC Members

        /// <summary>
        /// Passes a null transaction so getListS runs on the bare connection; the
        /// List&lt;TipoDocumento&gt; is returned as the untyped IList the interface asks for, or
        /// null on failure.
        /// </summary>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out String error)
        {
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }

        /// <summary>
        /// Returns one TipoDocumento per row of the filtered, paged query; an empty result gives an
        /// empty list, while a failed query gives null.
        /// </summary>
        public static List<TipoDocumento> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Hashtable parametros = new Hashtable();
            String whereParams = String.Empty;
            // A null filtro leaves whereParams empty, so every row of the table is selected.
            if (filtro != null)
            {
                // Each criterion appends its condition to whereParams and its value to parametros,
                // so the SQL carries placeholders rather than literal values.
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref whereParams);
                }
                // criterioAvanzado is placed into the SQL text as written, and the criterion
                // conditions follow it with their leading connector intact; without it,
                // Substring(4) removes the first four characters of the accumulated fragment,
                // which the code treats as that connector.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereParams = " Where " + filtro.criterioAvanzado + whereParams;
                else
                    if (whereParams != String.Empty)
                        whereParams = " Where " + whereParams.Substring(4);
            }
            // Each DataRow handed to TipoDocumento.getObject carries only these ten columns.
            String sql = "Select \"TipoDocumento\".\"Id_TipoDocumento\", \"TipoDocumento\".\"CodigoEmpresa\", \"TipoDocumento\".\"Sucursal\", \"TipoDocumento\".\"CodigoTipoDocumento\", \"TipoDocumento\".\"CodigoClaseDocumento\", \"TipoDocumento\".\"NombreTipoDocumento\", \"TipoDocumento\".\"Consecutivo\", \"TipoDocumento\".\"Prefijo\", \"TipoDocumento\".\"Usuario\", \"TipoDocumento\".\"Estado\" From \"TipoDocumento\" " + whereParams;
            try
            {
                error = String.Empty;
                List<TipoDocumento> resultadoList = new List<TipoDocumento>();
                DataTable dtResultado = null;
                // A null transaccion selects the connection-only overload; otherwise the query
                // joins the caller's transaction, which this code never commits or rolls back.
                if (transaccion == null)
                    dtResultado = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    dtResultado = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                // A null table means GetDataTable failed; the error it set is passed back
                // unchanged along with null.
                if (dtResultado == null) return null;
                foreach (DataRow row in dtResultado.Rows)
                {
                    resultadoList.Add(TipoDocumento.getObject(row));
                }
                return resultadoList;
            }
            catch (Exception ex)
            {
                // The message starts with the generated SQL so the failing statement can be read
                // back, followed by the exception text and stack trace.
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Same filtering and paging as getListS, but returns the raw DataTable (null on failure)
        /// without mapping rows to TipoDocumento objects.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Hashtable parametros = new Hashtable();
            String whereParams = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref whereParams);
                }
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereParams = " Where " + filtro.criterioAvanzado + whereParams;
                else
                    if (whereParams != String.Empty)
                        whereParams = " Where " + whereParams.Substring(4);
            }
            String sql = "Select \"TipoDocumento\".\"Id_TipoDocumento\", \"TipoDocumento\".\"CodigoEmpresa\", \"TipoDocumento\".\"Sucursal\", \"TipoDocumento\".\"CodigoTipoDocumento\", \"TipoDocumento\".\"CodigoClaseDocumento\", \"TipoDocumento\".\"NombreTipoDocumento\", \"TipoDocumento\".\"Consecutivo\", \"TipoDocumento\".\"Prefijo\", \"TipoDocumento\".\"Usuario\", \"TipoDocumento\".\"Estado\" From \"TipoDocumento\" " + whereParams;
            try
            {
                error = String.Empty;
                DataTable dtResultado = null;
                if (transaccion == null)
                    dtResultado = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    dtResultado = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                // Columns are exactly those of the Select above, in that order.
                return dtResultado;
            }
            catch (Exception ex)
            {
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Delegates without a transaction; the result is a TipoDocumento typed as IEntity, or
        /// null.
        /// </summary>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Builds a single equality criterion, so id 42 yields a filter matching only the row whose
        /// Id_TipoDocumento equals 42.
        /// </summary>
        public IEntity getElement(Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, idFiltro));
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Expects the filter to match exactly one row; WHERE assembly is the same as in getListS.
        /// </summary>
        public static TipoDocumento getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Hashtable parametros = new Hashtable();
            String whereParams = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref whereParams);
                }
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereParams = " Where " + filtro.criterioAvanzado + whereParams;
                else
                    if (whereParams != String.Empty)
                        whereParams = " Where " + whereParams.Substring(4);
            }
            String sql = "Select \"TipoDocumento\".\"Id_TipoDocumento\", \"TipoDocumento\".\"CodigoEmpresa\", \"TipoDocumento\".\"Sucursal\", \"TipoDocumento\".\"CodigoTipoDocumento\", \"TipoDocumento\".\"CodigoClaseDocumento\", \"TipoDocumento\".\"NombreTipoDocumento\", \"TipoDocumento\".\"Consecutivo\", \"TipoDocumento\".\"Prefijo\", \"TipoDocumento\".\"Usuario\", \"TipoDocumento\".\"Estado\" From \"TipoDocumento\" " + whereParams;
            try
            {
                error = String.Empty;
                DataTable dtResultado = null;
                // Both paging arguments are 0 here, whereas the list methods forward the caller's
                // values.
                if (transaccion == null)
                    dtResultado = GetDataTable(sql, parametros, 0, 0, conexion, out error);
                else
                    dtResultado = GetDataTable(sql, parametros, 0, 0, conexion, transaccion, out error);
                // Zero rows and more than one row both fall through to return null, so a filter
                // matching duplicates looks like one matching nothing, apart from the error text
                // GetDataTable left.
                if (dtResultado != null && dtResultado.Rows.Count == 1)
                {
                    return TipoDocumento.getObject(dtResultado.Rows[0]);
                }
            }
            catch (Exception ex)
            {
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            // Reached on a failed query, an exception, or a row count other than one.
            return null;
        }

        /// <summary>
        /// The id overloads wrap the id in an equality filter on Id_TipoDocumento, as getElement
        /// does, before calling deleteS.
        /// </summary>
        public Int32 delete(Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Not part of IDALC; lets a caller delete inside its own transaction.
        /// </summary>
        public Int32 delete(Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
        }

        public Int32 delete(Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            return deleteS(filtro, conexion, out error);
        }

        public Int32 delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Returns -1 on any failure, otherwise whatever ExecuteNonQuery returns.
        /// </summary>
        public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            Hashtable parametros = new Hashtable();
            String whereParams = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref whereParams);
                }
                // Unlike the select methods, the fragment is prefixed with " And " and later cut
                // with Substring(4): an advanced criterion "a = 1" becomes " And a = 1", then " a
                // = 1", giving Delete From "TipoDocumento" Where  a = 1.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereParams = " And " + filtro.criterioAvanzado + whereParams;
                else
                    if (whereParams != String.Empty)
                        whereParams = " And " + whereParams.Substring(4);
            }
            // Refuses to run without any condition, so a null or empty filter never issues a
            // Delete that clears the whole table.
            if (whereParams == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            String sql = "Delete From \"TipoDocumento\" Where " + whereParams.Substring(4);
            try
            {
                // Runs on the bare connection; the deleteS overload taking a transaction is its
                // counterpart.
                return ExecuteNonQuery(sql, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Identical to the other deleteS except that the statement runs inside the given
        /// transaction.
        /// </summary>
        public static Int32 deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Hashtable parametros = new Hashtable();
            String whereParams = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref whereParams);
                }
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereParams = " And " + filtro.criterioAvanzado + whereParams;
                else
                    if (whereParams != String.Empty)
                        whereParams = " And " + whereParams.Substring(4);
            }
            if (whereParams == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            String sql = "Delete From \"TipoDocumento\" Where " + whereParams.Substring(4);
            try
            {
                return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// The cast needs _objeto to be a TipoDocumento; any other IEntity throws
        /// InvalidCastException here, outside any try block, instead of becoming an error string.
        /// </summary>
        public Int32 update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            return updateS((TipoDocumento)_objeto, filtro, conexion, out error);
        }

        public Int32 update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            return updateS((TipoDocumento)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Wraps idFiltro in an equality filter on Id_TipoDocumento so only that row is targeted.
        /// </summary>
        public Int32 update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, out String error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((TipoDocumento)_objeto, filtro, conexion, out error);
        }

        public Int32 update(IEntity _objeto, Int64 idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Id_TipoDocumento, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((TipoDocumento)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Writes only columns whose bSet flag is true, so an object with nothing flagged (or a
        /// null object) produces no SET list and returns -1 without touching the database.
        /// </summary>
        public static Int32 updateS(TipoDocumento objeto, Filtro filtro, NpgsqlConnection conexion, out String error)
        {
            Hashtable parametros = new Hashtable();
            String updateFields = String.Empty;
            String whereParams = String.Empty;
            if (objeto != null)
            {
                // Each flagged column adds an assignment to updateFields and its value to the same
                // parametros table the WHERE conditions use below, so one command carries both;
                // Id_TipoDocumento has no flag and is never changed here.
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref updateFields);
                if (objeto.bSetSucursal)
                    AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref updateFields);
                if (objeto.bSetCodigoTipoDocumento)
                    AddUpdateParameter(parametros, "CodigoTipoDocumento", objeto.CodigoTipoDocumento, ref updateFields);
                if (objeto.bSetCodigoClaseDocumento)
                    AddUpdateParameter(parametros, "CodigoClaseDocumento", objeto.CodigoClaseDocumento, ref updateFields);
                if (objeto.bSetNombreTipoDocumento)
                    AddUpdateParameter(parametros, "NombreTipoDocumento", objeto.NombreTipoDocumento, ref updateFields);
                if (objeto.bSetConsecutivo)
                    AddUpdateParameter(parametros, "Consecutivo", objeto.Consecutivo, ref updateFields);
                if (objeto.bSetPrefijo)
                    AddUpdateParameter(parametros, "Prefijo", objeto.Prefijo, ref updateFields);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref updateFields);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref updateFields);
            }
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref whereParams);
                }
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereParams = " Where " + filtro.criterioAvanzado + whereParams;
                else
                    if (whereParams != String.Empty)
                        whereParams = " Where " + whereParams.Substring(4);
            }
            // Both a condition and at least one assignment are required, which stops an update
            // with no filter from rewriting every row.
            if (String.IsNullOrEmpty(whereParams) || String.IsNullOrEmpty(updateFields))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            // Substring(1) drops the first character of the SET list, treated as a separator
            // before the first assignment; the WHERE fragment already begins with " Where ".
            String sql = "Update \"TipoDocumento\" Set " + updateFields.Substring(1) + whereParams;
            try
            {
                return ExecuteNonQuery(sql, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                // Rebuilds the same text as sql for the error message.
                error = "Update \"TipoDocumento\" Set " + updateFields.Substring(1) + whereParams + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Same as the preceding updateS but runs within the caller's transaction.
        /// </summary>
        public static Int32 updateS(TipoDocumento objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            Hashtable parametros = new Hashtable();
            String updateFields = String.Empty;
            String whereParams = String.Empty;
            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref updateFields);
                if (objeto.bSetSucursal)
                    AddUpdateParameter(parametros, "Sucursal", objeto.Sucursal, ref updateFields);
                if (objeto.bSetCodigoTipoDocumento)
                    AddUpdateParameter(parametros, "CodigoTipoDocumento", objeto.CodigoTipoDocumento, ref updateFields);
                if (objeto.bSetCodigoClaseDocumento)
                    AddUpdateParameter(parametros, "CodigoClaseDocumento", objeto.CodigoClaseDocumento, ref updateFields);
                if (objeto.bSetNombreTipoDocumento)
                    AddUpdateParameter(parametros, "NombreTipoDocumento", objeto.NombreTipoDocumento, ref updateFields);
                if (objeto.bSetConsecutivo)
                    AddUpdateParameter(parametros, "Consecutivo", objeto.Consecutivo, ref updateFields);
                if (objeto.bSetPrefijo)
                    AddUpdateParameter(parametros, "Prefijo", objeto.Prefijo, ref updateFields);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref updateFields);
                if (objeto.bSetEstado)
                    AddUpdateParameter(parametros, "Estado", objeto.Estado, ref updateFields);
            }
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                {
                    AddWhereParameter(parametros, criterio, ref whereParams);
                }
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    whereParams = " Where " + filtro.criterioAvanzado + whereParams;
                else
                    if (whereParams != String.Empty)
                        whereParams = " Where " + whereParams.Substring(4);
            }
            if (String.IsNullOrEmpty(whereParams) || String.IsNullOrEmpty(updateFields))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            String sql = "Update \"TipoDocumento\" Set " + updateFields.Substring(1) + whereParams;
            try
            {
                return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"TipoDocumento\" Set " + updateFields.Substring(1) + whereParams + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// As with update, the cast happens before createS and outside its try block.
        /// </summary>
        public Int64 create(IEntity _objeto, NpgsqlConnection conexion, out String error)
        {
            return createS((TipoDocumento)_objeto, conexion, out error);
        }

        public Int64 create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            return createS((TipoDocumento)_objeto, conexion, transaccion, out error);
        }

        /// <summary>
        /// Inserts all ten columns regardless of the bSet flags, unlike updateS, and returns -1 for
        /// a null object or a caught exception.
        /// </summary>
        public static Int64 createS(TipoDocumento objeto, NpgsqlConnection conexion, out String error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            String sql = "Insert Into \"TipoDocumento\"" +
                "(\"Id_TipoDocumento\", \"CodigoEmpresa\", \"Sucursal\", \"CodigoTipoDocumento\", \"CodigoClaseDocumento\", \"NombreTipoDocumento\", \"Consecutivo\", \"Prefijo\", \"Usuario\", \"Estado\") " +
                "Values " +
                "(@Id_TipoDocumento, @CodigoEmpresa, @Sucursal, @CodigoTipoDocumento, @CodigoClaseDocumento, @NombreTipoDocumento, @Consecutivo, @Prefijo, @Usuario, @Estado) ";
            // A parameter is added for every placeholder, including Id_TipoDocumento, even when
            // the branch below removes that placeholder from the SQL.
            AddInsertParameter(parametros, "Id_TipoDocumento", objeto.Id_TipoDocumento);
            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(parametros, "Sucursal", objeto.Sucursal);
            AddInsertParameter(parametros, "CodigoTipoDocumento", objeto.CodigoTipoDocumento);
            AddInsertParameter(parametros, "CodigoClaseDocumento", objeto.CodigoClaseDocumento);
            AddInsertParameter(parametros, "NombreTipoDocumento", objeto.NombreTipoDocumento);
            AddInsertParameter(parametros, "Consecutivo", objeto.Consecutivo);
            AddInsertParameter(parametros, "Prefijo", objeto.Prefijo);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);
            try
            {
                // With an id supplied, the plain insert runs and the ExecuteNonQuery result is
                // returned rather than the id; with a null id, the database supplies the key.
                if(objeto.Id_TipoDocumento != null)
                    return ExecuteNonQuery(sql, parametros, conexion, out error);
                else
                {
                    // Removing the column and placeholder relies on Id_TipoDocumento being listed
                    // first and followed directly by a comma in both lists; the trailing space
                    // after "@Estado)" keeps Returning apart, and ExecuteNonQueryIdentity's result
                    // becomes the return value.
                    sql = sql.Replace("\"Id_TipoDocumento\",", "").Replace("@Id_TipoDocumento,", "") + "Returning \"Id_TipoDocumento\"";
                    return ExecuteNonQueryIdentity(sql, parametros, conexion, out error);
                }
            }
            catch (Exception ex)
            {
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Transactional twin of createS; the same null-id rule chooses between a plain insert and
        /// one with Returning.
        /// </summary>
        public static Int64 createS(TipoDocumento objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out String error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            String sql = "Insert Into \"TipoDocumento\"" +
                "(\"Id_TipoDocumento\", \"CodigoEmpresa\", \"Sucursal\", \"CodigoTipoDocumento\", \"CodigoClaseDocumento\", \"NombreTipoDocumento\", \"Consecutivo\", \"Prefijo\", \"Usuario\", \"Estado\") " +
                "Values " +
                "(@Id_TipoDocumento, @CodigoEmpresa, @Sucursal, @CodigoTipoDocumento, @CodigoClaseDocumento, @NombreTipoDocumento, @Consecutivo, @Prefijo, @Usuario, @Estado) ";
            AddInsertParameter(parametros, "Id_TipoDocumento", objeto.Id_TipoDocumento);
            AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(parametros, "Sucursal", objeto.Sucursal);
            AddInsertParameter(parametros, "CodigoTipoDocumento", objeto.CodigoTipoDocumento);
            AddInsertParameter(parametros, "CodigoClaseDocumento", objeto.CodigoClaseDocumento);
            AddInsertParameter(parametros, "NombreTipoDocumento", objeto.NombreTipoDocumento);
            AddInsertParameter(parametros, "Consecutivo", objeto.Consecutivo);
            AddInsertParameter(parametros, "Prefijo", objeto.Prefijo);
            AddInsertParameter(parametros, "Usuario", objeto.Usuario);
            AddInsertParameter(parametros, "Estado", objeto.Estado);
            try
            {
                if(objeto.Id_TipoDocumento != null)
                    return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
                else
                {
                    // Same string surgery as createS, so both copies must change together if the
                    // column order changes.
                    sql = sql.Replace("\"Id_TipoDocumento\",", "").Replace("@Id_TipoDocumento,", "") + "Returning \"Id_TipoDocumento\"";
                    return ExecuteNonQueryIdentity(sql, parametros, conexion, transaccion, out error);
                }
            }
            catch (Exception ex)
            {
                error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        #endregion
    }
}
