using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace WebFront
{
/// <summary>
/// Capa de Acceso a Datos para la tabla EventoRadian
/// </summary>

public class EventoRadianDALC : BaseDALC, IDALC
{
    public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error) {
        // Delegates with no transaction, so the query runs on the connection alone.
        return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
    }

    /// <summary>
    /// Obtiene una lista de objetos EventoRadian de acuerdo con los valores del filtro.
    /// </summary>
    /// <param name="filtro">Filtro para aplicar a la busqueda.</param>
    /// <param name="paginaInicial">Pagina del conjunto de registros que se desea obtener. Si se desean todos los registros debe ser "0".</param>
    /// <param name="registrosPagina">Cantidad de registros por pagina. Si se desean todos los registros debe ser "0".</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error correspondiente a la llamada de este método.</param>
    /// <returns>Lista de objetos EventoRadian con los registros encontrados de acuerdo a los criterios del filtro.</returns>
    public static List<EventoRadian> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        Hashtable parametros = new Hashtable();
        string criterios = string.Empty;
        if (filtro != null)
        {
            foreach (Criterio criterio in filtro.criterios)
                AddWhereParameter(parametros, criterio, ref criterios);

            // Fragments added by AddWhereParameter are expected to start with a four-character
            // connector. With an advanced criterion they are appended as they are, so their
            // connectors join them to it. Otherwise Substring(4) strips the first connector so the
            // clause does not open with it. The advanced criterion goes into the statement as
            // text, not as a bound parameter.
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                criterios = " Where " + filtro.criterioAvanzado + criterios;
            else if (criterios != string.Empty)
                criterios = " Where " + criterios.Substring(4);
        }
        string sql = "Select \"EventoRadian\".\"Id_EventoRadian\", " +
"\"EventoRadian\".\"CodigoEmpresa\", " +
"\"EventoRadian\".\"CodigoEventoRadian\", " +
"\"EventoRadian\".\"NombreEventoRadian\", " +
"\"EventoRadian\".\"Usuario\", " +
"\"EventoRadian\".\"Estado\" " +
"From \"EventoRadian\" " + 
criterios
;
        try
        {
            error = string.Empty;
            List<EventoRadian> res = new List<EventoRadian>();
            DataTable dt = null;
            if (transaccion == null)
                dt = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
            else
                dt = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
            // A null table means the query failed, and error holds the message from GetDataTable.
            // Null is returned instead of an empty list, so callers can tell a failure from no
            // matches.
            if (dt == null) return null;
            foreach (DataRow dr in dt.Rows)
                res.Add(EventoRadian.getObject(dr));

            return res;
        }
        catch (Exception ex)
        {
            // On an exception, error holds the SQL text, the exception message and the stack
            // trace, and null is returned.
            error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            return null;
        }
    }

    /// <summary>
    /// Same query and filter rules as getListS, but the DataTable is returned without mapping rows
    /// to objects. Null means failure.
    /// </summary>
    public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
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
        string sql = "Select \"EventoRadian\".\"Id_EventoRadian\", " +
"\"EventoRadian\".\"CodigoEmpresa\", " +
"\"EventoRadian\".\"CodigoEventoRadian\", " +
"\"EventoRadian\".\"NombreEventoRadian\", " +
"\"EventoRadian\".\"Usuario\", " +
"\"EventoRadian\".\"Estado\" " +
"From \"EventoRadian\" " + 
criterios
;
        try
        {
            error = string.Empty;
            DataTable dt = null;
            if (transaccion == null)
                dt = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
            else
                dt = GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
            return dt;
        }
        catch (Exception ex)
        {
            error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            return null;
        }
    }

    /// <summary>
    /// Obtiene un único elemento tipo EventoRadian de acuerdo a un filtro.
    /// </summary>
    /// <param name="filtro">Filtro de búsqueda de la tabla EventoRadian.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Un objeto EventoRadian.</returns>
    public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error) {
        return getElementS(filtro, conexion, null, out error);
    }
    /// <summary>
    /// Obtiene un único elemento tipo EventoRadian de acuerdo a un identificador.
    /// </summary>
    /// <param name="idFiltro">Id del filtro.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Un objeto EventoRadian.</returns>
    public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
    {
        // Looks up by primary key through a one-criterion equality filter on Id_EventoRadian.
        Filtro filtro = new Filtro();
        filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, idFiltro));

        return getElementS(filtro, conexion, null, out error);
    }

    /// <summary>
    /// Obtiene un único elemento tipo EventoRadian de acuerdo a un filtro.
    /// </summary>
    /// <param name="filtro">Filtro de búsqueda de la tabla EventoRadian.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Un objeto EventoRadian.</returns>
    public static EventoRadian getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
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
        string sql = "Select \"EventoRadian\".\"Id_EventoRadian\", " +
"\"EventoRadian\".\"CodigoEmpresa\", " +
"\"EventoRadian\".\"CodigoEventoRadian\", " +
"\"EventoRadian\".\"NombreEventoRadian\", " +
"\"EventoRadian\".\"Usuario\", " +
"\"EventoRadian\".\"Estado\" " +
"From \"EventoRadian\" " + 
criterios
;
        try
        {
            error = string.Empty;
            DataTable dt = null;
            if (transaccion == null)
                dt = GetDataTable(sql, parametros, 0, 0, conexion, out error);
            else
                dt = GetDataTable(sql, parametros, 0, 0, conexion, transaccion, out error);
            // Paging 0, 0 reads every matching row. An object is returned only when exactly one
            // row matches. Zero or several matches also give null, so null alone does not mean the
            // query failed.
            if (dt != null && dt.Rows.Count == 1)
                return EventoRadian.getObject(dt.Rows[0]);
        }
        catch (Exception ex)
        {
            error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
        }
        // Reached on failure, on no match, or on more than one match.
        return null;
    }

    /// <summary>
    /// Elimina todos los registros que encuentre de acuerdo a un valor.
    /// </summary>
    /// <param name="idFiltro">Id del filtro.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Número de registros eliminados.</returns>
    public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
    {
        // Deletes by id through an equality filter. The filter is never empty, so the empty-filter
        // guard in deleteS does not stop it.
        Filtro filtro = new Filtro();
        filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, idFiltro));

        return deleteS(filtro, conexion, out error);
    }

    /// <summary>
    /// Elimina todos los registros que encuentre de acuerdo a un valor.
    /// </summary>
    /// <param name="idFiltro">Id del filtro.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Número de registros eliminados.</returns>
    public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        Filtro filtro = new Filtro();
        filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, idFiltro));

        return deleteS(filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Elimina todos los registros que encuentre de acuerdo a un filtro.
    /// </summary>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Número de registros eliminados.</returns>
    public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        return deleteS(filtro, conexion, out error);
    }

    /// <summary>
    /// Elimina todos los registros que encuentre de acuerdo a un filtro.
    /// </summary>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Número de registros eliminados.</returns>
    public int delete(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        return deleteS(filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Elimina todos los registros que encuentre de acuerdo a un filtro.
    /// </summary>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Número de registros eliminados.</returns>
    public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        Hashtable parametros = new Hashtable();
        string criterios = string.Empty;
        if (filtro != null)
        {
            foreach (Criterio criterio in filtro.criterios)
                AddWhereParameter(parametros, criterio, ref criterios);
            
            // Both branches prefix " And ", and the Substring(4) below removes " And" while
            // keeping one space. Example: an advanced criterion "X" becomes " And X", and the
            // statement ends in " Where  X" followed by any other criteria.
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                criterios = " And " + filtro.criterioAvanzado + criterios;
            else if (criterios != string.Empty)
                criterios = " And " + criterios.Substring(4);
        }

        // A null filter, or one that yields no criteria, stops here with -1. So this method never
        // issues a Delete without a Where clause.
        if (criterios == string.Empty)
        {
            error = "No se especificaron valores de filtro.";
            return -1;
        }
        
        string sql = "Delete From \"EventoRadian\"" +
                   " Where " + criterios.Substring(4);

        try
        {
            return ExecuteNonQuery(sql, parametros,  conexion, out error);
        }
        catch (Exception ex)
        {
            error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
        }
    }

    /// <summary>
    /// Elimina todos los registros que encuentre de acuerdo a un filtro.
    /// </summary>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>Número de registros eliminados.</returns>
    public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        Hashtable parametros = new Hashtable();
        string criterios = string.Empty;
        if (filtro != null)
        {
            foreach (Criterio criterio in filtro.criterios)
                AddWhereParameter(parametros, criterio, ref criterios);
            
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                criterios = " And " + filtro.criterioAvanzado + criterios;
            else if (criterios != string.Empty)
                criterios = " And " + criterios.Substring(4);
        }

        // Same guard as the version without a transaction: an empty filter returns -1 and no rows
        // are deleted.
        if (criterios == string.Empty)
        {
            error = "No se especificaron valores de filtro.";
            return -1;
        }
        
        string sql = "Delete From \"EventoRadian\"" +
                   " Where " + criterios.Substring(4);

        try
        {
            // Runs inside the caller's transaction, so a rollback by the caller undoes the delete.
            return ExecuteNonQuery(sql, parametros,  conexion, transaccion, out error);
        }
        catch (Exception ex)
        {
            error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
        }
    }

    /// <summary>
    /// Actualiza un objeto en la base de datos.
    /// </summary>
    /// <param name="_objeto">Objeto tipo EventoRadian que desea *actualizar*.</param>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El número de registros afectados.</returns>
    public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error) {
        // The explicit cast throws InvalidCastException when the entity is not an EventoRadian. A
        // null entity passes the cast and is rejected later because no fields are set.
        return updateS((EventoRadian)_objeto, filtro, conexion, out error);
    }
    /// <summary>
    /// Actualiza un objeto en la base de datos.
    /// </summary>
    /// <param name="_objeto">Objeto tipo EventoRadian que desea *actualizar*.</param>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El número de registros afectados.</returns>
    public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error) {
        return updateS((EventoRadian)_objeto, filtro, conexion, transaccion, out error);
    }
    /// <summary>
    /// Actualiza un objeto en la base de datos.
    /// </summary>
    /// <param name="_objeto">Objeto tipo EventoRadian que desea *actualizar*.</param>
    /// <param name="idFiltro">Id del filtro a actualizar.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El número de registros afectados.</returns>
    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
    {
        Filtro filtro = new Filtro();
        filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, idFiltro));

        return updateS((EventoRadian)_objeto, filtro, conexion, out error);
    }

    /// <summary>
    /// Actualiza un objeto en la base de datos.
    /// </summary>
    /// <param name="_objeto">Objeto tipo EventoRadian que desea *actualizar*.</param>
    /// <param name="idFiltro">Id del filtro a actualizar.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El número de registros afectados.</returns>
    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        Filtro filtro = new Filtro();
        filtro.criterios.Add(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Id_EventoRadian, Criterio.EOperadorBinario.Igual, idFiltro));

        return updateS((EventoRadian)_objeto, filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Actualiza un objeto en la base de datos.
    /// </summary>
    /// <param name="objeto">Objeto tipo EventoRadian que desea *actualizar*.</param>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El número de registros afectados.</returns>
    public static int updateS(EventoRadian objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        Hashtable parametros = new Hashtable();
        string actualizaciones = string.Empty;
        string criterios = string.Empty;
        if (objeto != null)
        {
	// Only fields whose bSet flag is on are written. Unflagged columns keep their stored values
	// instead of being overwritten with defaults.
	if( objeto.bSetCodigoEmpresa ) AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref actualizaciones);
	if( objeto.bSetCodigoEventoRadian ) AddUpdateParameter(parametros, "CodigoEventoRadian", objeto.CodigoEventoRadian, ref actualizaciones);
	if( objeto.bSetNombreEventoRadian ) AddUpdateParameter(parametros, "NombreEventoRadian", objeto.NombreEventoRadian, ref actualizaciones);
	if( objeto.bSetUsuario ) AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref actualizaciones);
	if( objeto.bSetEstado ) AddUpdateParameter(parametros, "Estado", objeto.Estado, ref actualizaciones);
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

        // At least one flagged field and at least one criterion are required. Otherwise -1 is
        // returned and nothing runs. An object with no bSet flags, or a missing filter, never
        // updates the whole table.
        if (string.IsNullOrEmpty(actualizaciones) || string.IsNullOrEmpty(criterios))
        {
            error = "No se especificaron valores de actualizacion o filtro.";
            return -1;
        }
        
        try
        {
            // Substring(1) drops the single separator character placed before the first
            // assignment.
            return ExecuteNonQuery("Update \"EventoRadian\" Set " + actualizaciones.Substring(1) + criterios, parametros,  conexion, out error);
        }
        catch (Exception ex)
        {
            error = "Update \"EventoRadian\" Set " + actualizaciones.Substring(1) + criterios + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
        }
    }

    /// <summary>
    /// Actualiza un objeto en la base de datos.
    /// </summary>
    /// <param name="objeto">Objeto tipo EventoRadian que desea *actualizar*.</param>
    /// <param name="filtro">Filtro a aplicar en la busqueda.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El número de registros afectados.</returns>
    public static int updateS(EventoRadian objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        Hashtable parametros = new Hashtable();
        string actualizaciones = string.Empty;
        string criterios = string.Empty;
        if (objeto != null)
        {
	if( objeto.bSetCodigoEmpresa ) AddUpdateParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa, ref actualizaciones);
	if( objeto.bSetCodigoEventoRadian ) AddUpdateParameter(parametros, "CodigoEventoRadian", objeto.CodigoEventoRadian, ref actualizaciones);
	if( objeto.bSetNombreEventoRadian ) AddUpdateParameter(parametros, "NombreEventoRadian", objeto.NombreEventoRadian, ref actualizaciones);
	if( objeto.bSetUsuario ) AddUpdateParameter(parametros, "Usuario", objeto.Usuario, ref actualizaciones);
	if( objeto.bSetEstado ) AddUpdateParameter(parametros, "Estado", objeto.Estado, ref actualizaciones);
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

        if (string.IsNullOrEmpty(actualizaciones) || string.IsNullOrEmpty(criterios))
        {
            error = "No se especificaron valores de actualizacion o filtro.";
            return -1;
        }
        
        try
        {
            return ExecuteNonQuery("Update \"EventoRadian\" Set " + actualizaciones.Substring(1) + criterios, parametros,  conexion, transaccion, out error);
        }
        catch (Exception ex)
        {
            error = "Update \"EventoRadian\" Set " + actualizaciones.Substring(1) + criterios + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
        }
    }

    /// <summary>
    /// Inserta un objeto en la base de datos.
    /// </summary>
    /// <param name="_objeto">Objeto tipo EventoRadian que desea *insertar*.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El id generado, o el número de registros afectados si el objeto trae su id.</returns>
    public long create(IEntity _objeto, NpgsqlConnection conexion, out string error) {
        // Same cast rule: a non-EventoRadian entity throws here. A null one reaches createS, which
        // returns -1.
        return createS((EventoRadian)_objeto, conexion, out error);
    }
    /// <summary>
    /// Inserta un objeto en la base de datos.
    /// </summary>
    /// <param name="_objeto">Objeto tipo EventoRadian que desea *insertar*.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El id generado, o el número de registros afectados si el objeto trae su id.</returns>
    public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error) {
        return createS((EventoRadian)_objeto, conexion, transaccion, out error);
    }

    /// <summary>
    /// Inserta un objeto en la base de datos.
    /// </summary>
    /// <param name="objeto">Objeto tipo EventoRadian que desea *insertar*.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El id generado, o el número de registros afectados si el objeto trae su id.</returns>
    public static long createS(EventoRadian objeto, NpgsqlConnection conexion, out string error)
    {
        // A null object returns -1 before any SQL is built.
        if (objeto == null)
        {
            error = "No se especificaron valores de inserción.";
            return -1;
        }

        Hashtable parametros = new Hashtable();
        // The trailing space after the Values list keeps it apart from the Returning clause
        // appended below.
        string sql = "Insert Into \"EventoRadian\"(\"Id_EventoRadian\", \"CodigoEmpresa\", \"CodigoEventoRadian\", \"NombreEventoRadian\", \"Usuario\", \"Estado\") "
    + "Values (@Id_EventoRadian, @CodigoEmpresa, @CodigoEventoRadian, @NombreEventoRadian, @Usuario, @Estado) " 
;
// The id parameter is added even when it is null. In that case the final statement no longer names
// it, so the parameter table can hold a name the SQL does not use.
AddInsertParameter( parametros, "Id_EventoRadian", objeto.Id_EventoRadian); 
AddInsertParameter( parametros, "CodigoEmpresa", objeto.CodigoEmpresa); 
AddInsertParameter( parametros, "CodigoEventoRadian", objeto.CodigoEventoRadian); 
AddInsertParameter( parametros, "NombreEventoRadian", objeto.NombreEventoRadian); 
AddInsertParameter( parametros, "Usuario", objeto.Usuario); 
AddInsertParameter( parametros, "Estado", objeto.Estado); 

        try
        {
            // The return value changes meaning here. With an id it is the row count from
            // ExecuteNonQuery; without one it is the generated id. A caller must know which case
            // applied before reading it.
            if (objeto.Id_EventoRadian != null)
                return ExecuteNonQuery(sql, parametros, conexion, out error);
            else
            {
                // When no id is supplied, the id column and its placeholder are cut out of the
                // statement and a Returning clause is added. The database then generates the id,
                // and ExecuteNonQueryIdentity returns it. Both Replace patterns must match the
                // text above exactly, trailing comma included, or the id stays in the statement.
                // Example result: Insert Into "EventoRadian"( "CodigoEmpresa", ...) Values (
                // @CodigoEmpresa, ...) Returning "Id_EventoRadian".
                sql = sql.Replace("\"Id_EventoRadian\",", "").Replace("@Id_EventoRadian,", "") + "Returning \"Id_EventoRadian\"";
                return ExecuteNonQueryIdentity(sql, parametros, conexion, out error);
            }
        }
        catch (Exception ex)
        {
            // By this point sql may already be the rewritten statement with Returning.
            error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
        }
    }

    /// <summary>
    /// Inserta un objeto en la base de datos.
    /// </summary>
    /// <param name="objeto">Objeto tipo EventoRadian que desea *insertar*.</param>
    /// <param name="conexion">Conexión a la base de datos.</param>
    /// <param name="transaccion">Transacción SQL.</param>
    /// <param name="error">Error que produjo el método.</param>
    /// <returns>El id generado, o el número de registros afectados si el objeto trae su id.</returns>
    public static long createS(EventoRadian objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
        if (objeto == null)
        {
            error = "No se especificaron valores de inserción.";
            return -1;
        }

        Hashtable parametros = new Hashtable();
        string sql = "Insert Into \"EventoRadian\"(\"Id_EventoRadian\", \"CodigoEmpresa\", \"CodigoEventoRadian\", \"NombreEventoRadian\", \"Usuario\", \"Estado\") "
    + "Values (@Id_EventoRadian, @CodigoEmpresa, @CodigoEventoRadian, @NombreEventoRadian, @Usuario, @Estado) " 
;
AddInsertParameter( parametros, "Id_EventoRadian", objeto.Id_EventoRadian); 
AddInsertParameter( parametros, "CodigoEmpresa", objeto.CodigoEmpresa); 
AddInsertParameter( parametros, "CodigoEventoRadian", objeto.CodigoEventoRadian); 
AddInsertParameter( parametros, "NombreEventoRadian", objeto.NombreEventoRadian); 
AddInsertParameter( parametros, "Usuario", objeto.Usuario); 
AddInsertParameter( parametros, "Estado", objeto.Estado); 

        try
        {
            if (objeto.Id_EventoRadian != null)
                return ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
            else
            {
                // The same rewrite as in the version without a transaction. The patterns must stay
                // identical to the literal text of the Insert above.
                sql = sql.Replace("\"Id_EventoRadian\",", "").Replace("@Id_EventoRadian,", "") + "Returning \"Id_EventoRadian\"";
                return ExecuteNonQueryIdentity(sql, parametros, conexion, transaccion, out error);
            }
        }
        catch (Exception ex)
        {
            error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
            return -1;
        }
    }
}
}
