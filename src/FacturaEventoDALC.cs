/*
 * Reads and writes rows of the PostgreSQL table "FacturaEvento" through Npgsql and maps them to
 * and from FacturaEvento objects. The instance methods satisfy IDALC by casting the entity or
 * building a key filter and then forwarding to static methods whose names end in S. Each static
 * method builds its SQL text and a Hashtable of named parameters with the BaseDALC helpers, then
 * runs it through GetDataTable, ExecuteNonQuery or ExecuteNonQueryIdentity, inside the caller's
 * transaction when one is given. Failures are reported through the out error string together with
 * a null or -1 result instead of an exception, except for a failed cast in the instance wrappers.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using Npgsql;

namespace WebFront
{
    /// <summary>
    /// Declares no fields, so each call builds its own parameter table and SQL string and nothing
    /// carries over between calls; the connection and any transaction belong to the caller and are
    /// only passed through.
    /// </summary>
    public class FacturaEventoDALC : BaseDALC, IDALC
    {
        /// <summary>
        /// Passes a null transaction, so getListS picks the GetDataTable overload that runs on the
        /// connection alone; the List&lt;FacturaEvento&gt; comes back typed as the non-generic
        /// IList.
        /// </summary>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out
        string error)
        {
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }

        /// <summary>
        /// Returns null when GetDataTable yields no table or an exception is caught, and an empty
        /// list when the query matches nothing, so callers must tell null apart from empty;
        /// paginaInicial and registrosPagina go to GetDataTable unchanged and no paging is done
        /// here.
        /// </summary>
        public static List<FacturaEvento> getListS(Filtro filtro, int paginaInicial, int registrosPagina,
        NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // arrPA collects the values that AddWhereParameter registers for each criterion and is
            // handed to GetDataTable together with the SQL text.
            Hashtable arrPA = new Hashtable();
            String strWhere = String.Empty;
            if (filtro != null)
            {
                // Each criterion appends its condition text to strWhere through the ref argument
                // and adds its value to arrPA, in list order.
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(arrPA, criterio, ref strWhere);
                // With criterioAvanzado set, the advanced text comes first and the criteria text
                // follows with its first four characters kept, so they sit between the two parts;
                // without it, those four characters are cut before Where is prefixed. A null
                // filter, or one with no criteria and no advanced text, leaves strWhere empty and
                // selects every row.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                else if (strWhere != String.Empty)
                    strWhere = " Where " + strWhere.Substring(4);
            }
            // Each returned DataRow goes to FacturaEvento.getObject, so renaming or dropping a
            // column here changes what that method receives; the Insert text in createS lists the
            // same columns.
            String strComandoSQLQ = "Select \"FacturaEvento\".\"Id_FacturaEvento\", \"FacturaEvento\".\"CodigoEmpresa\", \"FacturaEvento\".\"Documento\", \"FacturaEvento\".\"CodigoTercero\", \"FacturaEvento\".\"NombreTercero\", \"FacturaEvento\".\"EsCredito\", \"FacturaEvento\".\"EsNota\", \"FacturaEvento\".\"Fecha\", \"FacturaEvento\".\"FechaFactura\", \"FacturaEvento\".\"FechaAcuse\", \"FacturaEvento\".\"CodigoEvento\", \"FacturaEvento\".\"CUFE\", \"FacturaEvento\".\"Ruta\", \"FacturaEvento\".\"CUDE\", \"FacturaEvento\".\"QR\", \"FacturaEvento\".\"Correo\", \"FacturaEvento\".\"Respuesta\", \"FacturaEvento\".\"Intentos\", \"FacturaEvento\".\"Usuario\", \"FacturaEvento\".\"Estado\", \"FacturaEvento\".\"ClaseDocumento\" From \"FacturaEvento\" " + strWhere;

            try
            {
                // Assigned first so the out parameter has a value on every path; GetDataTable then
                // overwrites it through its own out argument.
                error = String.Empty;
                List<FacturaEvento> listaRetorno = new List<FacturaEvento>();
                DataTable objDataTable = null;
                // A null transaction selects the overload without one; otherwise the query runs
                // inside the caller's transaction and sees its uncommitted changes.
                if (transaccion == null)
                    objDataTable = GetDataTable(strComandoSQLQ, arrPA, paginaInicial, registrosPagina, conexion, out error);
                else
                    objDataTable = GetDataTable(strComandoSQLQ, arrPA, paginaInicial, registrosPagina, conexion, transaccion, out error);

                // A null table means GetDataTable failed and has already written its message into
                // error, so it is returned as is.
                if (objDataTable == null) return null;
                foreach (DataRow objDataRow in objDataTable.Rows)
                    listaRetorno.Add(FacturaEvento.getObject(objDataRow));

                return listaRetorno;
            }
            catch (Exception ex)
            {
                // The message joins the full SQL, the exception message and the stack trace with
                // newlines, so the failing statement can be rerun; parameter values are not part
                // of it.
                error = strComandoSQLQ + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Builds the same filter and query as getListS but returns the DataTable itself without
        /// mapping rows to FacturaEvento; a null result means failure and error holds the reason.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina,
        NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable arrPA = new Hashtable();
            String strWhere = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(arrPA, criterio, ref strWhere);
                // Same Where assembly as in getListS; the copies in this class must change
                // together if the rule changes.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                else if (strWhere != String.Empty)
                    strWhere = " Where " + strWhere.Substring(4);
            }
            String strComandoSQLQ = "Select \"FacturaEvento\".\"Id_FacturaEvento\", \"FacturaEvento\".\"CodigoEmpresa\", \"FacturaEvento\".\"Documento\", \"FacturaEvento\".\"CodigoTercero\", \"FacturaEvento\".\"NombreTercero\", \"FacturaEvento\".\"EsCredito\", \"FacturaEvento\".\"EsNota\", \"FacturaEvento\".\"Fecha\", \"FacturaEvento\".\"FechaFactura\", \"FacturaEvento\".\"FechaAcuse\", \"FacturaEvento\".\"CodigoEvento\", \"FacturaEvento\".\"CUFE\", \"FacturaEvento\".\"Ruta\", \"FacturaEvento\".\"CUDE\", \"FacturaEvento\".\"QR\", \"FacturaEvento\".\"Correo\", \"FacturaEvento\".\"Respuesta\", \"FacturaEvento\".\"Intentos\", \"FacturaEvento\".\"Usuario\", \"FacturaEvento\".\"Estado\", \"FacturaEvento\".\"ClaseDocumento\" From \"FacturaEvento\" " + strWhere;
            try
            {
                error = String.Empty;
                DataTable objDataTable = null;
                if (transaccion == null)
                    objDataTable = GetDataTable(strComandoSQLQ, arrPA, paginaInicial, registrosPagina, conexion, out error);
                else
                    objDataTable = GetDataTable(strComandoSQLQ, arrPA, paginaInicial, registrosPagina, conexion, transaccion, out error);

                return objDataTable;
            }
            catch (Exception ex)
            {
                error = strComandoSQLQ + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        /// <summary>
        /// Forwards with a null transaction; a filter matching several rows makes getElementS
        /// return null rather than the first match.
        /// </summary>
        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Turns the key into one Igual criterion on Id_FacturaEvento; for example idFiltro 42 asks
        /// for the row whose key equals 42, which getElementS resolves to that row or null.
        /// </summary>
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, idFiltro));
            return getElementS(filtro, conexion, null, out error);
        }

        /// <summary>
        /// Returns an entity only when the query yields exactly one row; zero or several rows both
        /// give null with error left as GetDataTable set it, which can be empty, so null alone does
        /// not mean a database failure.
        /// </summary>
        public static FacturaEvento getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable arrPA = new Hashtable();
            String strWhere = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(arrPA, criterio, ref strWhere);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                else if (strWhere != String.Empty)
                    strWhere = " Where " + strWhere.Substring(4);
            }

            String strComandoSQLQ = "Select \"FacturaEvento\".\"Id_FacturaEvento\", \"FacturaEvento\".\"CodigoEmpresa\", \"FacturaEvento\".\"Documento\", \"FacturaEvento\".\"CodigoTercero\", \"FacturaEvento\".\"NombreTercero\", \"FacturaEvento\".\"EsCredito\", \"FacturaEvento\".\"EsNota\", \"FacturaEvento\".\"Fecha\", \"FacturaEvento\".\"FechaFactura\", \"FacturaEvento\".\"FechaAcuse\", \"FacturaEvento\".\"CodigoEvento\", \"FacturaEvento\".\"CUFE\", \"FacturaEvento\".\"Ruta\", \"FacturaEvento\".\"CUDE\", \"FacturaEvento\".\"QR\", \"FacturaEvento\".\"Correo\", \"FacturaEvento\".\"Respuesta\", \"FacturaEvento\".\"Intentos\", \"FacturaEvento\".\"Usuario\", \"FacturaEvento\".\"Estado\", \"FacturaEvento\".\"ClaseDocumento\" From \"FacturaEvento\" " + strWhere;
            try
            {
                error = String.Empty;
                DataTable objDataTable = null;
                // Zero and zero are passed in place of the page arguments; the single-row check
                // below then decides the result.
                if (transaccion == null)
                    objDataTable = GetDataTable(strComandoSQLQ, arrPA, 0, 0, conexion, out error);
                else
                    objDataTable = GetDataTable(strComandoSQLQ, arrPA, 0, 0, conexion, transaccion, out error);

                if ((objDataTable != null) && (objDataTable.Rows.Count == 1))
                    return FacturaEvento.getObject(objDataTable.Rows[0]);
            }
            catch (Exception ex)
            {
                // After recording the SQL and exception details the method falls through to the
                // final return null.
                error = strComandoSQLQ + "\n" + ex.Message + "\n" + ex.StackTrace;
            }

            return null;
        }

        /// <summary>
        /// Deletes by key: the id becomes an Igual criterion, so deleteS receives a filter with one
        /// criterion and runs on the connection alone.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, out error);
        }

        /// <summary>
        /// Same as the overload above, but the Delete runs inside the caller's transaction.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Filter overloads forward unchanged; a null filter is turned down inside deleteS with -1.
        /// </summary>
        public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return deleteS(filtro, conexion, out error);
        }

        public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return deleteS(filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Refuses to run without a condition: a null filter, or one whose criteria and advanced
        /// text produce no text, returns -1 with a message instead of issuing an unfiltered Delete.
        /// Otherwise it returns ExecuteNonQuery's result, or -1 when an exception is caught.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable arrPA = new Hashtable();
            String strWhere = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(arrPA, criterio, ref strWhere);
                // Here the prefix is " And " and is cut again below: with advanced text X and
                // criteria text T, strWhere becomes " And X" followed by T, and Substring(4)
                // leaves " X" followed by T; with only T it becomes " And " plus T without its
                // first four characters, and the later cut leaves one space before the first
                // condition.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhere = " And " + filtro.criterioAvanzado + strWhere;
                else if (strWhere != String.Empty)
                    strWhere = " And " + strWhere.Substring(4);
            }

            // Must come before the Substring(4) below; any non-empty strWhere here starts with the
            // five characters " And ", so that cut cannot run past the end.
            if (strWhere == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            // strWhere is reused to hold the whole Delete statement, so the catch block reports
            // the complete SQL.
            strWhere = "Delete From \"FacturaEvento\" Where " + strWhere.Substring(4);
            try
            {
                return ExecuteNonQuery(strWhere, arrPA, conexion, out error);
            }
            catch (Exception ex)
            {
                error = strWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Transactional copy of deleteS; the text building is identical and only the
        /// ExecuteNonQuery overload differs, so both must be edited together.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable arrPA = new Hashtable();
            String strWhere = String.Empty;
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(arrPA, criterio, ref strWhere);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhere = " And " + filtro.criterioAvanzado + strWhere;
                else if (strWhere != String.Empty)
                    strWhere = " And " + strWhere.Substring(4);
            }

            if (strWhere == String.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }

            strWhere = "Delete From \"FacturaEvento\" Where " + strWhere.Substring(4);
            try
            {
                // Runs inside the caller's transaction; committing or rolling back stays with the
                // caller.
                return ExecuteNonQuery(strWhere, arrPA, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = strWhere + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// The cast to FacturaEvento is outside any try block, so passing another IEntity type
        /// throws InvalidCastException to the caller instead of returning -1.
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS((FacturaEvento)_objeto, filtro, conexion, out error);
        }

        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS((FacturaEvento)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Key-based update: the id becomes an Igual criterion on Id_FacturaEvento, and only the
        /// fields flagged as set on the object are written.
        /// </summary>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((FacturaEvento)_objeto, filtro, conexion, out error);
        }

        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro filtro = new Filtro();
            filtro.criterios.Add(FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Id_FacturaEvento, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((FacturaEvento)_objeto, filtro, conexion, transaccion, out error);
        }

        /// <summary>
        /// Builds a partial Update: a field is added only when its bSet flag is true, so unflagged
        /// columns keep their stored values whatever the object holds. It returns -1 when no field
        /// is flagged or no condition was produced, so no Update runs without a Where clause;
        /// otherwise it returns ExecuteNonQuery's result.
        /// </summary>
        public static int updateS(FacturaEvento objeto, Filtro filtro, NpgsqlConnection conexion, out
        string error)
        {
            // One table holds both the Set values and the filter values; field parameters are
            // registered first, then the criteria, and the whole table goes to ExecuteNonQuery.
            Hashtable arrPA = new Hashtable();
            String strCampos = String.Empty;
            String strWhere = String.Empty;
            if (objeto != null)
            {
                // The order of these checks only fixes the order of columns in the Set list; it
                // does not change which values are written.
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(arrPA, "CodigoEmpresa", objeto.CodigoEmpresa, ref strCampos);
                if (objeto.bSetDocumento)
                    AddUpdateParameter(arrPA, "Documento", objeto.Documento, ref strCampos);
                if (objeto.bSetCodigoTercero)
                    AddUpdateParameter(arrPA, "CodigoTercero", objeto.CodigoTercero, ref strCampos);
                if (objeto.bSetNombreTercero)
                    AddUpdateParameter(arrPA, "NombreTercero", objeto.NombreTercero, ref strCampos);
                if (objeto.bSetEsCredito)
                    AddUpdateParameter(arrPA, "EsCredito", objeto.EsCredito, ref strCampos);
                if (objeto.bSetEsNota)
                    AddUpdateParameter(arrPA, "EsNota", objeto.EsNota, ref strCampos);
                if (objeto.bSetFecha)
                    AddUpdateParameter(arrPA, "Fecha", objeto.Fecha, ref strCampos);
                if (objeto.bSetFechaFactura)
                    AddUpdateParameter(arrPA, "FechaFactura", objeto.FechaFactura, ref strCampos);
                if (objeto.bSetFechaAcuse)
                    AddUpdateParameter(arrPA, "FechaAcuse", objeto.FechaAcuse, ref strCampos);
                if (objeto.bSetCodigoEvento)
                    AddUpdateParameter(arrPA, "CodigoEvento", objeto.CodigoEvento, ref strCampos);
                if (objeto.bSetCUFE)
                    AddUpdateParameter(arrPA, "CUFE", objeto.CUFE, ref strCampos);
                if (objeto.bSetRuta)
                    AddUpdateParameter(arrPA, "Ruta", objeto.Ruta, ref strCampos);
                if (objeto.bSetCUDE)
                    AddUpdateParameter(arrPA, "CUDE", objeto.CUDE, ref strCampos);
                if (objeto.bSetQR)
                    AddUpdateParameter(arrPA, "QR", objeto.QR, ref strCampos);
                if (objeto.bSetCorreo)
                    AddUpdateParameter(arrPA, "Correo", objeto.Correo, ref strCampos);
                if (objeto.bSetRespuesta)
                    AddUpdateParameter(arrPA, "Respuesta", objeto.Respuesta, ref strCampos);
                if (objeto.bSetIntentos)
                    AddUpdateParameter(arrPA, "Intentos", objeto.Intentos, ref strCampos);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(arrPA, "Usuario", objeto.Usuario, ref strCampos);
                if (objeto.bSetEstado)
                    AddUpdateParameter(arrPA, "Estado", objeto.Estado, ref strCampos);
                if (objeto.bSetClaseDocumento)
                    AddUpdateParameter(arrPA, "ClaseDocumento", objeto.ClaseDocumento, ref strCampos);
            }
            // Unlike deleteS, the filter gets " Where " directly, so strWhere can follow the Set
            // list without further trimming.
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(arrPA, criterio, ref strWhere);

                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                else if (strWhere != String.Empty)
                    strWhere = " Where " + strWhere.Substring(4);
            }
            // Both parts are required: a null object or one with no flags set, and a null filter
            // or one producing no text, all return -1 before any SQL is sent.
            if (String.IsNullOrEmpty(strCampos) || String.IsNullOrEmpty(strWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";

                return -1;
            }
            try
            {
                // Substring(1) drops the first character of the accumulated Set list so the list
                // starts at the first assignment; the Where clause is appended as built above.
                return ExecuteNonQuery("Update \"FacturaEvento\" Set " + strCampos.Substring(1) + strWhere, arrPA,
                conexion, out error);
            }
            catch (Exception ex)
            {
                // The statement is rebuilt here rather than kept in a variable, so this text has
                // to stay in step with the one executed above.
                error = "Update \"FacturaEvento\" Set " + strCampos.Substring(1) + strWhere + "\n" +
                ex.Message + "\n" + ex.StackTrace;

                return -1;
            }
        }

        /// <summary>
        /// Transactional copy of updateS; the flag checks and text building must stay identical to
        /// the version without a transaction.
        /// </summary>
        public static int updateS(FacturaEvento objeto, Filtro filtro, NpgsqlConnection conexion,
        NpgsqlTransaction transaccion, out string error)
        {
            Hashtable arrPA = new Hashtable();
            String strCampos = String.Empty;
            String strWhere = String.Empty;
            if (objeto != null)
            {
                if (objeto.bSetCodigoEmpresa)
                    AddUpdateParameter(arrPA, "CodigoEmpresa", objeto.CodigoEmpresa, ref strCampos);
                if (objeto.bSetDocumento)
                    AddUpdateParameter(arrPA, "Documento", objeto.Documento, ref strCampos);
                if (objeto.bSetCodigoTercero)
                    AddUpdateParameter(arrPA, "CodigoTercero", objeto.CodigoTercero, ref strCampos);
                if (objeto.bSetNombreTercero)
                    AddUpdateParameter(arrPA, "NombreTercero", objeto.NombreTercero, ref strCampos);
                if (objeto.bSetEsCredito)
                    AddUpdateParameter(arrPA, "EsCredito", objeto.EsCredito, ref strCampos);
                if (objeto.bSetEsNota)
                    AddUpdateParameter(arrPA, "EsNota", objeto.EsNota, ref strCampos);
                if (objeto.bSetFecha)
                    AddUpdateParameter(arrPA, "Fecha", objeto.Fecha, ref strCampos);
                if (objeto.bSetFechaFactura)
                    AddUpdateParameter(arrPA, "FechaFactura", objeto.FechaFactura, ref strCampos);
                if (objeto.bSetFechaAcuse)
                    AddUpdateParameter(arrPA, "FechaAcuse", objeto.FechaAcuse, ref strCampos);
                if (objeto.bSetCodigoEvento)
                    AddUpdateParameter(arrPA, "CodigoEvento", objeto.CodigoEvento, ref strCampos);
                if (objeto.bSetCUFE)
                    AddUpdateParameter(arrPA, "CUFE", objeto.CUFE, ref strCampos);
                if (objeto.bSetRuta)
                    AddUpdateParameter(arrPA, "Ruta", objeto.Ruta, ref strCampos);
                if (objeto.bSetCUDE)
                    AddUpdateParameter(arrPA, "CUDE", objeto.CUDE, ref strCampos);
                if (objeto.bSetQR)
                    AddUpdateParameter(arrPA, "QR", objeto.QR, ref strCampos);
                if (objeto.bSetCorreo)
                    AddUpdateParameter(arrPA, "Correo", objeto.Correo, ref strCampos);
                if (objeto.bSetRespuesta)
                    AddUpdateParameter(arrPA, "Respuesta", objeto.Respuesta, ref strCampos);
                if (objeto.bSetIntentos)
                    AddUpdateParameter(arrPA, "Intentos", objeto.Intentos, ref strCampos);
                if (objeto.bSetUsuario)
                    AddUpdateParameter(arrPA, "Usuario", objeto.Usuario, ref strCampos);
                if (objeto.bSetEstado)
                    AddUpdateParameter(arrPA, "Estado", objeto.Estado, ref strCampos);
                if (objeto.bSetClaseDocumento)
                    AddUpdateParameter(arrPA, "ClaseDocumento", objeto.ClaseDocumento, ref strCampos);
            }
            if (filtro != null)
            {
                foreach (Criterio criterio in filtro.criterios)
                    AddWhereParameter(arrPA, criterio, ref strWhere);

                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    strWhere = " Where " + filtro.criterioAvanzado + strWhere;
                else if (strWhere != String.Empty)
                    strWhere = " Where " + strWhere.Substring(4);
            }
            if (String.IsNullOrEmpty(strCampos) || String.IsNullOrEmpty(strWhere))
            {
                error = "No se especificaron valores de actualizacion o filtro.";

                return -1;
            }
            try
            {
                // Runs in the caller's transaction; the result and error come back from
                // ExecuteNonQuery.
                return ExecuteNonQuery("Update \"FacturaEvento\" Set " + strCampos.Substring(1) + strWhere, arrPA,
                conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"FacturaEvento\" Set " + strCampos.Substring(1) + strWhere + "\n" +
                ex.Message + "\n" + ex.StackTrace;

                return -1;
            }
        }

        /// <summary>
        /// Casts and forwards without a transaction; createS decides whether the key is supplied or
        /// generated.
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            return createS((FacturaEvento)_objeto, conexion, out error);
        }

        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS((FacturaEvento)_objeto, conexion, transaccion, out error);
        }

        /// <summary>
        /// Inserts every column, ignoring the bSet flags that updateS uses; a null object returns
        /// -1. When Id_FacturaEvento has a value it is inserted as given and ExecuteNonQuery's
        /// result is returned; when it is null the key column is stripped, Returning is appended
        /// and ExecuteNonQueryIdentity's result is returned.
        /// </summary>
        public static long createS(FacturaEvento objeto, NpgsqlConnection conexion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable arrPA = new Hashtable();

            // Column and placeholder lists must stay in the same order and each placeholder must
            // match a name added to arrPA below; the space after the closing parenthesis lets a
            // Returning clause be appended directly.
            String strComandoSQL = "Insert Into \"FacturaEvento\"(\"Id_FacturaEvento\", \"CodigoEmpresa\", \"Documento\", \"CodigoTercero\", \"NombreTercero\", \"EsCredito\", \"EsNota\", \"Fecha\", \"FechaFactura\", \"FechaAcuse\", \"CodigoEvento\", \"CUFE\", \"Ruta\", \"CUDE\", \"QR\", \"Correo\", \"Respuesta\", \"Intentos\", \"Usuario\", \"Estado\", \"ClaseDocumento\") Values (@Id_FacturaEvento, @CodigoEmpresa, @Documento, @CodigoTercero, @NombreTercero, @EsCredito, @EsNota, @Fecha, @FechaFactura, @FechaAcuse, @CodigoEvento, @CUFE, @Ruta, @CUDE, @QR, @Correo, @Respuesta, @Intentos, @Usuario, @Estado, @ClaseDocumento) ";

            // Every parameter, the key included, is registered before the key check, so arrPA is
            // built the same way on both paths.
            AddInsertParameter(arrPA, "Id_FacturaEvento", objeto.Id_FacturaEvento);
            AddInsertParameter(arrPA, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(arrPA, "Documento", objeto.Documento);
            AddInsertParameter(arrPA, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(arrPA, "NombreTercero", objeto.NombreTercero);
            AddInsertParameter(arrPA, "EsCredito", objeto.EsCredito);
            AddInsertParameter(arrPA, "EsNota", objeto.EsNota);
            AddInsertParameter(arrPA, "Fecha", objeto.Fecha);
            AddInsertParameter(arrPA, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(arrPA, "FechaAcuse", objeto.FechaAcuse);
            AddInsertParameter(arrPA, "CodigoEvento", objeto.CodigoEvento);
            AddInsertParameter(arrPA, "CUFE", objeto.CUFE);
            AddInsertParameter(arrPA, "Ruta", objeto.Ruta);
            AddInsertParameter(arrPA, "CUDE", objeto.CUDE);
            AddInsertParameter(arrPA, "QR", objeto.QR);
            AddInsertParameter(arrPA, "Correo", objeto.Correo);
            AddInsertParameter(arrPA, "Respuesta", objeto.Respuesta);
            AddInsertParameter(arrPA, "Intentos", objeto.Intentos);
            AddInsertParameter(arrPA, "Usuario", objeto.Usuario);
            AddInsertParameter(arrPA, "Estado", objeto.Estado);
            AddInsertParameter(arrPA, "ClaseDocumento", objeto.ClaseDocumento);

            try
            {
                // A supplied key is written as is, and the method then returns ExecuteNonQuery's
                // value rather than the key.
                if (objeto.Id_FacturaEvento.HasValue)
                    return ExecuteNonQuery(strComandoSQL, arrPA, conexion, out error);

                // The two Replace calls remove the key column and its placeholder with their
                // trailing commas, so ("Id_FacturaEvento", "CodigoEmpresa", ...) becomes (
                // "CodigoEmpresa", ...) and Values (@Id_FacturaEvento, @CodigoEmpresa, ...)
                // becomes Values ( @CodigoEmpresa, ...), leaving twenty entries in each list; this
                // relies on the key being first in both lists.
                strComandoSQL = strComandoSQL.Replace("\"Id_FacturaEvento\",", "").Replace("@Id_FacturaEvento,", "") + "Returning \"Id_FacturaEvento\"";
                return ExecuteNonQueryIdentity(strComandoSQL, arrPA, conexion, out error);
            }
            catch (Exception ex)
            {
                // On the identity path strComandoSQL already holds the rewritten statement with
                // Returning, so the logged SQL matches what was sent.
                error = strComandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }

        /// <summary>
        /// Transactional copy of createS; the column list and key handling must match the version
        /// above.
        /// </summary>
        public static long createS(FacturaEvento objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }

            Hashtable arrPA = new Hashtable();

            String strComandoSQL = "Insert Into \"FacturaEvento\"(\"Id_FacturaEvento\", \"CodigoEmpresa\", \"Documento\", \"CodigoTercero\", \"NombreTercero\", \"EsCredito\", \"EsNota\", \"Fecha\", \"FechaFactura\", \"FechaAcuse\", \"CodigoEvento\", \"CUFE\", \"Ruta\", \"CUDE\", \"QR\", \"Correo\", \"Respuesta\", \"Intentos\", \"Usuario\", \"Estado\", \"ClaseDocumento\") Values (@Id_FacturaEvento, @CodigoEmpresa, @Documento, @CodigoTercero, @NombreTercero, @EsCredito, @EsNota, @Fecha, @FechaFactura, @FechaAcuse, @CodigoEvento, @CUFE, @Ruta, @CUDE, @QR, @Correo, @Respuesta, @Intentos, @Usuario, @Estado, @ClaseDocumento) ";

            AddInsertParameter(arrPA, "Id_FacturaEvento", objeto.Id_FacturaEvento);
            AddInsertParameter(arrPA, "CodigoEmpresa", objeto.CodigoEmpresa);
            AddInsertParameter(arrPA, "Documento", objeto.Documento);
            AddInsertParameter(arrPA, "CodigoTercero", objeto.CodigoTercero);
            AddInsertParameter(arrPA, "NombreTercero", objeto.NombreTercero);
            AddInsertParameter(arrPA, "EsCredito", objeto.EsCredito);
            AddInsertParameter(arrPA, "EsNota", objeto.EsNota);
            AddInsertParameter(arrPA, "Fecha", objeto.Fecha);
            AddInsertParameter(arrPA, "FechaFactura", objeto.FechaFactura);
            AddInsertParameter(arrPA, "FechaAcuse", objeto.FechaAcuse);
            AddInsertParameter(arrPA, "CodigoEvento", objeto.CodigoEvento);
            AddInsertParameter(arrPA, "CUFE", objeto.CUFE);
            AddInsertParameter(arrPA, "Ruta", objeto.Ruta);
            AddInsertParameter(arrPA, "CUDE", objeto.CUDE);
            AddInsertParameter(arrPA, "QR", objeto.QR);
            AddInsertParameter(arrPA, "Correo", objeto.Correo);
            AddInsertParameter(arrPA, "Respuesta", objeto.Respuesta);
            AddInsertParameter(arrPA, "Intentos", objeto.Intentos);
            AddInsertParameter(arrPA, "Usuario", objeto.Usuario);
            AddInsertParameter(arrPA, "Estado", objeto.Estado);
            AddInsertParameter(arrPA, "ClaseDocumento", objeto.ClaseDocumento);

            try
            {
                if (objeto.Id_FacturaEvento.HasValue)
                    return ExecuteNonQuery(strComandoSQL, arrPA, conexion, transaccion, out error);

                // Same rewrite as in createS, run in the caller's transaction, so the new row and
                // its generated key become visible to other sessions only after commit.
                strComandoSQL = strComandoSQL.Replace("\"Id_FacturaEvento\",", "").Replace("@Id_FacturaEvento,", "") + "Returning \"Id_FacturaEvento\"";
                return ExecuteNonQueryIdentity(strComandoSQL, arrPA, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = strComandoSQL + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
    }
}
