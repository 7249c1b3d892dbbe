/*
 * Reads, deletes, updates and inserts rows of the quoted PostgreSQL table "Almacen" through
 * Npgsql. It turns rows into Almacen objects and objects back into parameterised SQL. Each
 * operation builds its WHERE text and a Hashtable of parameters from a Filtro, whose Criterio
 * entries pass through the inherited AddWhereParameter. It then hands the SQL and parameters to
 * the inherited GetDataTable, ExecuteNonQuery or ExecuteNonQueryIdentity. Instance methods satisfy
 * IDALC by casting IEntity to Almacen, or by turning an id into a one-criterion filter, and then
 * forward to the static methods with an S suffix. The connection and optional transaction always
 * come from the caller, and failures come back as null or -1 with text in the out error parameter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;
namespace WebFront
{
    /// <summary>
    /// Declares no fields, so every member works only on the connection, transaction and filter
    /// passed in, and one instance can serve any number of calls.
    /// </summary>
    public class AlmacenDALC : BaseDALC, IDALC
    {
        #region Constructores

        #endregion

        #region Metodos

        #region Metodo get (3 sobrecargas)
        /// <summary>
        /// IDALC list query outside any transaction; the List&lt;Almacen&gt; from getListS is
        /// returned through the non-generic IList, so a null from a failed read reaches the caller
        /// unchanged.
        /// </summary>
        public System.Collections.IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
        }
        /// <summary>
        /// Returns one page of Almacen objects matching the filter, passing the paging numbers
        /// straight to GetDataTable. A null filter, or one that yields no conditions, gives a
        /// SELECT with no WHERE over the whole table. Null means GetDataTable returned no table or
        /// an exception was caught, while an empty list means the query ran and matched nothing.
        /// </summary>
        public static List<Almacen> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            // Collects the values the WHERE text refers to, filled by AddWhereParameter, and the
            // query runs with exactly these parameters.
            Hashtable parametros = new Hashtable();
            string condiciones = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio cri in filtro.criterios)
                    AddWhereParameter(parametros, cri, ref condiciones);
                // An advanced criterion, when present, goes right after Where with the
                // per-criterion text appended unchanged. Otherwise the first four characters of
                // the accumulated text are cut, so the clause starts at the first condition
                // instead of at what AddWhereParameter placed in front of it.
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    condiciones = " Where " + filtro.criterioAvanzado + condiciones;
                else if (condiciones != string.Empty)
                    condiciones = " Where " + condiciones.Substring(4);
            }
            //Construye el Query
            string strQuery = "Select \"Almacen\".\"Id_Almacen\", \"Almacen\".\"CodigoEmpresa\", \"Almacen\".\"CodigoAlmacen\", \"Almacen\".\"NombreAlmacen\", \"Almacen\".\"Direccion\", \"Almacen\".\"Telefono\", \"Almacen\".\"CodigoCiudad\", \"Almacen\".\"NitEmpresa\", \"Almacen\".\"DigitoVerificacion\", \"Almacen\".\"CodigoPadre\", \"Almacen\".\"EsAutoretenedor\", \"Almacen\".\"EsAutoretenedorICA\", \"Almacen\".\"Usuario\", \"Almacen\".\"Estado\" From \"Almacen\" " + condiciones;
            try
            {
                error = string.Empty;
                List<Almacen> _lista = new List<Almacen>();
                DataTable _datos = null;
                // The transaction overload of GetDataTable is used only when a transaction is
                // given, so inside one the read sees that transaction's own uncommitted changes.
                if (transaccion == null)
                    _datos = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    _datos = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                if (_datos == null) return null;
                // Rows are mapped in the order the table returns them; the SELECT requests no
                // ordering.
                foreach (DataRow _fila in _datos.Rows)
                    _lista.Add(Almacen.getObject(_fila));
                return _lista;
            }
            catch (Exception ex)
            {
                // The error text carries the full SQL, the exception message and the stack trace,
                // one per line.
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }
        /// <summary>
        /// Same filter, paging and transaction handling as getListS, but returns the DataTable
        /// without mapping rows to Almacen objects; null on a caught exception.
        /// </summary>
        public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string condiciones = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio cri in filtro.criterios)
                    AddWhereParameter(parametros, cri, ref condiciones);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    condiciones = " Where " + filtro.criterioAvanzado + condiciones;
                else if (condiciones != string.Empty)
                    condiciones = " Where " + condiciones.Substring(4);
            }
            //Construye el Query
            string strQuery = "Select \"Almacen\".\"Id_Almacen\", \"Almacen\".\"CodigoEmpresa\", \"Almacen\".\"CodigoAlmacen\", \"Almacen\".\"NombreAlmacen\", \"Almacen\".\"Direccion\", \"Almacen\".\"Telefono\", \"Almacen\".\"CodigoCiudad\", \"Almacen\".\"NitEmpresa\", \"Almacen\".\"DigitoVerificacion\", \"Almacen\".\"CodigoPadre\", \"Almacen\".\"EsAutoretenedor\", \"Almacen\".\"EsAutoretenedorICA\", \"Almacen\".\"Usuario\", \"Almacen\".\"Estado\" From \"Almacen\" " + condiciones;
            try
            {
                error = string.Empty;
                DataTable _datos = null;
                if (transaccion == null)
                    _datos = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, out error);
                else
                    _datos = GetDataTable(strQuery, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
                return _datos;
            }
            catch (Exception ex)
            {
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return null;
            }
        }

        public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            // Single-record lookup by an arbitrary filter, outside any transaction.
            return getElementS(filtro, conexion, null, out error);
        }
        /// <summary>
        /// Looks up one Almacen by primary key by wrapping the id in a single equality criterion on
        /// Id_Almacen.
        /// </summary>
        public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro _filtro = new Filtro();
            _filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.Igual, idFiltro));
            return getElementS(_filtro, conexion, null, out error);
        }
        /// <summary>
        /// Returns an Almacen only when the query yields exactly one row; no match, several
        /// matches, a null table or a caught exception all give null. For example, a filter on a
        /// non-unique column that matches two rows returns null even though rows exist. Paging is
        /// passed as 0 and 0 instead of a caller's page.
        /// </summary>
        public static Almacen getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string condiciones = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio cri in filtro.criterios)
                    AddWhereParameter(parametros, cri, ref condiciones);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    condiciones = " Where " + filtro.criterioAvanzado + condiciones;
                else if (condiciones != string.Empty)
                    condiciones = " Where " + condiciones.Substring(4);
            }
            //Construye el Query
            string strQuery = "Select \"Almacen\".\"Id_Almacen\", \"Almacen\".\"CodigoEmpresa\", \"Almacen\".\"CodigoAlmacen\", \"Almacen\".\"NombreAlmacen\", \"Almacen\".\"Direccion\", \"Almacen\".\"Telefono\", \"Almacen\".\"CodigoCiudad\", \"Almacen\".\"NitEmpresa\", \"Almacen\".\"DigitoVerificacion\", \"Almacen\".\"CodigoPadre\", \"Almacen\".\"EsAutoretenedor\", \"Almacen\".\"EsAutoretenedorICA\", \"Almacen\".\"Usuario\", \"Almacen\".\"Estado\" From \"Almacen\" " + condiciones;
            try
            {
                error = string.Empty;
                DataTable _tabla = null;
                if (transaccion == null)
                    _tabla = GetDataTable(strQuery, parametros, 0, 0, conexion, out error);
                else
                    _tabla = GetDataTable(strQuery, parametros, 0, 0, conexion, transaccion, out error);
                if (_tabla != null)
                    if (_tabla.Rows.Count == 1)
                        return Almacen.getObject(_tabla.Rows[0]);
            }
            catch (Exception ex)
            {
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
            }
            return (Almacen)null;
        }
        #endregion

        #region Metodo delete 4 sobrecargas
        /// <summary>
        /// Deletes by primary key outside a transaction; the id becomes an Id_Almacen equality
        /// filter, so only rows with that id are removed.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro _filtro = new Filtro();
            _filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(_filtro, conexion, out error);
        }
        /// <summary>
        /// Same key-based delete, run inside the caller's transaction.
        /// </summary>
        public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro _filtro = new Filtro();
            _filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.Igual, idFiltro));
            return deleteS(_filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Filter-based delete, no transaction.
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
        /// Deletes every row matching the filter and returns what ExecuteNonQuery returns, or -1 on
        /// refusal or on a caught exception. The condition text gets an " And " prefix and is cut
        /// again below. For example, accumulated text XXXXcond, where XXXX is what
        /// AddWhereParameter put first, becomes " And cond", and Substring(4) then leaves " cond"
        /// after Where.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string condiciones = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio cri in filtro.criterios)
                    AddWhereParameter(parametros, cri, ref condiciones);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    condiciones = " And " + filtro.criterioAvanzado + condiciones;
                else if (condiciones != string.Empty)
                    condiciones = " And " + condiciones.Substring(4);
            }
            // A null filter, or one giving no conditions, is refused with -1, so this method never
            // issues an unconditional DELETE over the whole table.
            if (condiciones == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            condiciones = "Delete From \"Almacen\" Where " + condiciones.Substring(4);
            try
            {
                // Errors reported by ExecuteNonQuery itself fill error; only exceptions that
                // escape it are caught here.
                return ExecuteNonQuery(condiciones, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                error = condiciones + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Same as the overload above, but the DELETE runs inside the given transaction and is
        /// undone if the caller rolls that transaction back.
        /// </summary>
        public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string condiciones = string.Empty;
            if (filtro != null)
            {
                foreach (Criterio cri in filtro.criterios)
                    AddWhereParameter(parametros, cri, ref condiciones);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    condiciones = " And " + filtro.criterioAvanzado + condiciones;
                else if (condiciones != string.Empty)
                    condiciones = " And " + condiciones.Substring(4);
            }
            if (condiciones == string.Empty)
            {
                error = "No se especificaron valores de filtro.";
                return -1;
            }
            condiciones = "Delete From \"Almacen\" Where " + condiciones.Substring(4);
            try
            {
                return ExecuteNonQuery(condiciones, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = condiciones + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        #endregion

        #region Metodo Update 4 sobrecargas
        /// <summary>
        /// The IEntity is cast to Almacen before updateS's try block. Another entity type throws
        /// InvalidCastException to the caller, while a null entity passes through and updateS
        /// refuses it.
        /// </summary>
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            return updateS((Almacen)_objeto, filtro, conexion, out error);
        }
        public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return updateS((Almacen)_objeto, filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Updates the row with the given Id_Almacen through a one-criterion filter.
        /// </summary>
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
        {
            Filtro _filtro = new Filtro();
            _filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((Almacen)_objeto, _filtro, conexion, out error);
        }
        public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Filtro _filtro = new Filtro();
            _filtro.criterios.Add(Almacen.nuevoCriterio(Almacen.Elemento.Id_Almacen, Criterio.EOperadorBinario.Igual, idFiltro));
            return updateS((Almacen)_objeto, _filtro, conexion, transaccion, out error);
        }
        /// <summary>
        /// Writes only the columns whose bSet flag on the object is true, each through
        /// AddUpdateParameter, so unset properties keep their stored values. Id_Almacen is never in
        /// the SET list, so the key cannot change here. Both a non-empty SET list and a non-empty
        /// WHERE clause are required; otherwise nothing runs and -1 is returned.
        /// </summary>
        public static int updateS(Almacen objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string campos = string.Empty, condiciones = string.Empty;
            // A null object leaves campos empty, which the check below turns into -1.
            if (objeto != null)
            {
				// The order of these checks fixes the column order of the SET list; a property
				// whose flag is false is skipped whatever value it holds.
				if (objeto.bSetCodigoEmpresa)
					AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref campos);
				if (objeto.bSetCodigoAlmacen)
					AddUpdateParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen, ref campos);
				if (objeto.bSetNombreAlmacen)
					AddUpdateParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen, ref campos);
				if (objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref campos);
				if (objeto.bSetTelefono)
					AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref campos);
				if (objeto.bSetCodigoCiudad)
					AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref campos);
				if (objeto.bSetNitEmpresa)
					AddUpdateParameter(parametros, "NitEmpresa", objeto.NitEmpresa, ref campos);
				if (objeto.bSetDigitoVerificacion)
					AddUpdateParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion, ref campos);
				if (objeto.bSetCodigoPadre)
					AddUpdateParameter(parametros, "CodigoPadre", objeto.CodigoPadre, ref campos);
				if (objeto.bSetEsAutoretenedor)
					AddUpdateParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor, ref campos);
				if (objeto.bSetEsAutoretenedorICA)
					AddUpdateParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA, ref campos);
				if (objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref campos);
				if (objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref campos);
            }
            // Same WHERE construction as the read methods, with an advanced criterion placed
            // directly after Where.
            if (filtro != null)
            {
                foreach (Criterio cri in filtro.criterios)
                    AddWhereParameter(parametros, cri, ref condiciones);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    condiciones = " Where " + filtro.criterioAvanzado + condiciones;
                else if (condiciones != string.Empty)
                    condiciones = " Where " + condiciones.Substring(4);
            }
            // Prevents both an UPDATE with nothing to set and one without a WHERE clause, which
            // would touch every row.
            if (string.IsNullOrEmpty(campos) || string.IsNullOrEmpty(condiciones))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
            {
                // Substring(1) drops the single leading character AddUpdateParameter left before
                // the first assignment, so the SET list begins with a column assignment.
                return ExecuteNonQuery("Update \"Almacen\" Set " + campos.Substring(1) + condiciones, parametros, conexion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"Almacen\" Set " + campos.Substring(1) + condiciones + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Transactional twin of the updateS above; the statement joins the caller's transaction
        /// and follows its commit or rollback.
        /// </summary>
        public static int updateS(Almacen objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            Hashtable parametros = new Hashtable();
            string campos = string.Empty, condiciones = string.Empty;
            if (objeto != null)
            {
				if (objeto.bSetCodigoEmpresa)
					AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref campos);
				if (objeto.bSetCodigoAlmacen)
					AddUpdateParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen, ref campos);
				if (objeto.bSetNombreAlmacen)
					AddUpdateParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen, ref campos);
				if (objeto.bSetDireccion)
					AddUpdateParameter(parametros, "Direccion", objeto.Direccion, ref campos);
				if (objeto.bSetTelefono)
					AddUpdateParameter(parametros, "Telefono", objeto.Telefono, ref campos);
				if (objeto.bSetCodigoCiudad)
					AddUpdateParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad, ref campos);
				if (objeto.bSetNitEmpresa)
					AddUpdateParameter(parametros, "NitEmpresa", objeto.NitEmpresa, ref campos);
				if (objeto.bSetDigitoVerificacion)
					AddUpdateParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion, ref campos);
				if (objeto.bSetCodigoPadre)
					AddUpdateParameter(parametros, "CodigoPadre", objeto.CodigoPadre, ref campos);
				if (objeto.bSetEsAutoretenedor)
					AddUpdateParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor, ref campos);
				if (objeto.bSetEsAutoretenedorICA)
					AddUpdateParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA, ref campos);
				if (objeto.bSetUsuario)
					AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref campos);
				if (objeto.bSetEstado)
					AddUpdateParameter(parametros, "Estado", objeto.Estado, ref campos);
            }
            if (filtro != null)
            {
                foreach (Criterio cri in filtro.criterios)
                    AddWhereParameter(parametros, cri, ref condiciones);
                if (!String.IsNullOrEmpty(filtro.criterioAvanzado))
                    condiciones = " Where " + filtro.criterioAvanzado + condiciones;
                else if (condiciones != string.Empty)
                    condiciones = " Where " + condiciones.Substring(4);
            }
            if (string.IsNullOrEmpty(campos) || string.IsNullOrEmpty(condiciones))
            {
                error = "No se especificaron valores de actualizacion o filtro.";
                return -1;
            }
            try
            {
                return ExecuteNonQuery("Update \"Almacen\" Set " + campos.Substring(1) + condiciones, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex)
            {
                error = "Update \"Almacen\" Set " + campos.Substring(1) + condiciones + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        #endregion

        #region Metodo Create 4 sobrecargas
        /// <summary>
        /// Casts to Almacen and forwards; the result is the generated key or the ExecuteNonQuery
        /// result, and -1 on failure.
        /// </summary>
        public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
        {
            return createS((Almacen)_objeto, conexion, out error);
        }
        public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            return createS((Almacen)_objeto, conexion, transaccion, out error);
        }
        /// <summary>
        /// Inserts one Almacen with all thirteen data columns regardless of bSet flags, so
        /// unassigned properties are written with whatever value the object holds. When Id_Almacen
        /// is set, it is inserted as given. When it is null, the key column is dropped from the
        /// statement and ExecuteNonQueryIdentity runs it with Returning, so the assigned key can
        /// come back as the long result.
        /// </summary>
        public static long createS(Almacen objeto, NpgsqlConnection conexion, out string error)
        {
            // A null object is refused before any SQL is built, with -1 and a message.
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            // Parameter names match the placeholders one to one, so a column added here needs both
            // a placeholder and an AddInsertParameter call below.
            string strQuery = "Insert Into \"Almacen\"(\"Id_Almacen\", \"CodigoEmpresa\", \"CodigoAlmacen\", \"NombreAlmacen\", \"Direccion\", \"Telefono\", \"CodigoCiudad\", \"NitEmpresa\", \"DigitoVerificacion\", \"CodigoPadre\", \"EsAutoretenedor\", \"EsAutoretenedorICA\", \"Usuario\", \"Estado\") Values (@Id_Almacen, @CodigoEmpresa, @CodigoAlmacen, @NombreAlmacen, @Direccion, @Telefono, @CodigoCiudad, @NitEmpresa, @DigitoVerificacion, @CodigoPadre, @EsAutoretenedor, @EsAutoretenedorICA, @Usuario, @Estado) ";
				AddInsertParameter(parametros, "Id_Almacen", objeto.Id_Almacen);
				AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
				AddInsertParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen);
				AddInsertParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen);
				AddInsertParameter(parametros, "Direccion", objeto.Direccion);
				AddInsertParameter(parametros, "Telefono", objeto.Telefono);
				AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);
				AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);
				AddInsertParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion);
				AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);
				AddInsertParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor);
				AddInsertParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA);
				AddInsertParameter(parametros, "Usuario", objeto.Usuario);
				AddInsertParameter(parametros, "Estado", objeto.Estado);
            try
            {
                // With an explicit key, the result is whatever ExecuteNonQuery returns, widened to
                // long, instead of the key itself.
                if (objeto.Id_Almacen != null)
                    return ExecuteNonQuery(strQuery, parametros, conexion, out error);

                //El primary key es AutoNumerico por lo tanto eliminar el parametro se ignora
                strQuery = strQuery.Replace("\"Id_Almacen\",", "").Replace("@Id_Almacen,", "") + "Returning \"Id_Almacen\"";
                // The Replace calls turn ("Id_Almacen", "CodigoEmpresa" into ( "CodigoEmpresa" and
                // (@Id_Almacen, @CodigoEmpresa into ( @CodigoEmpresa. The trailing space after the
                // closing parenthesis keeps Returning a separate word.
                return ExecuteNonQueryIdentity(strQuery, parametros, conexion, out error);
            }
            catch (Exception ex) 
            {
                // strQuery may already be the rewritten Returning form here, so the reported SQL
                // shows which branch failed.
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        /// <summary>
        /// Transactional twin of the createS above; the inserted row, including a generated key, is
        /// removed again if the caller rolls the transaction back.
        /// </summary>
        public static long createS(Almacen objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
        {
            if (objeto == null)
            {
                error = "No se especificaron valores de inserción.";
                return -1;
            }
            Hashtable parametros = new Hashtable();
            string strQuery = "Insert Into \"Almacen\"(\"Id_Almacen\", \"CodigoEmpresa\", \"CodigoAlmacen\", \"NombreAlmacen\", \"Direccion\", \"Telefono\", \"CodigoCiudad\", \"NitEmpresa\", \"DigitoVerificacion\", \"CodigoPadre\", \"EsAutoretenedor\", \"EsAutoretenedorICA\", \"Usuario\", \"Estado\") Values (@Id_Almacen, @CodigoEmpresa, @CodigoAlmacen, @NombreAlmacen, @Direccion, @Telefono, @CodigoCiudad, @NitEmpresa, @DigitoVerificacion, @CodigoPadre, @EsAutoretenedor, @EsAutoretenedorICA, @Usuario, @Estado) ";
				AddInsertParameter(parametros, "Id_Almacen", objeto.Id_Almacen);
				AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
				AddInsertParameter(parametros, "CodigoAlmacen", objeto.CodigoAlmacen);
				AddInsertParameter(parametros, "NombreAlmacen", objeto.NombreAlmacen);
				AddInsertParameter(parametros, "Direccion", objeto.Direccion);
				AddInsertParameter(parametros, "Telefono", objeto.Telefono);
				AddInsertParameter(parametros, "CodigoCiudad", objeto.CodigoCiudad);
				AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);
				AddInsertParameter(parametros, "DigitoVerificacion", objeto.DigitoVerificacion);
				AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);
				AddInsertParameter(parametros, "EsAutoretenedor", objeto.EsAutoretenedor);
				AddInsertParameter(parametros, "EsAutoretenedorICA", objeto.EsAutoretenedorICA);
				AddInsertParameter(parametros, "Usuario", objeto.Usuario);
				AddInsertParameter(parametros, "Estado", objeto.Estado);
            try
            {
                if (objeto.Id_Almacen != null)
                    return ExecuteNonQuery(strQuery, parametros, conexion, transaccion, out error);

                //El primary key es AutoNumerico por lo tanto eliminar el parametro se ignora
                strQuery = strQuery.Replace("\"Id_Almacen\",", "").Replace("@Id_Almacen,", "") + "Returning \"Id_Almacen\"";
                // Same rewrite as in the non-transactional form, with the identity call run on the
                // given transaction.
                return ExecuteNonQueryIdentity(strQuery, parametros, conexion, transaccion, out error);
            }
            catch (Exception ex) 
            {
                error = strQuery + "\n" + ex.Message + "\n" + ex.StackTrace;
                return -1;
            }
        }
        #endregion

        #endregion
    }
}
