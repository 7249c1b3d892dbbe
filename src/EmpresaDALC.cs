/*
 * Reads, inserts, updates and deletes rows of the "Empresa" table in PostgreSQL through Npgsql,
 * turning rows into Empresa objects. Each operation builds SQL text and a Hashtable of parameters,
 * then hands both to the BaseDALC helpers (GetDataTable, ExecuteNonQuery,
 * ExecuteNonQueryIdentity). Filtering goes through a Filtro: each Criterio is passed to
 * AddWhereParameter, which adds a parameter and extends a shared clause string, and an optional
 * free-text criterioAvanzado is placed in front of it. Instance methods satisfy IDALC and forward
 * to static "S" methods, which also take an optional NpgsqlTransaction. Failures are reported as
 * null or -1 with a message in the out error string, not as thrown exceptions.
 */
using NpgsqlTypes;
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using Npgsql;
namespace WebFront
{
  /// <summary>
  /// Data-access class for Empresa; it holds no fields, so all state lives in each call's locals
  /// and in the connection or transaction passed in.
  /// </summary>
  public class EmpresaDALC : BaseDALC, IDALC
	{
    /// <summary>
    /// IDALC entry point for paged listing; runs outside any transaction by passing null, which
    /// makes getListS pick the transaction-free GetDataTable overload.
    /// </summary>
    public System.Collections.IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
      return getListS(filtro, paginaInicial, registrosPagina, conexion, null, out error);
    }

    /// <summary>
    /// Returns the matching rows as Empresa objects, or null on failure. A null filtro selects
    /// every row; paginaInicial and registrosPagina are passed unchanged to GetDataTable, which
    /// handles paging.
    /// </summary>
    public static List<Empresa> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      // Parameters collected by AddWhereParameter land here and are sent with the query, so
      // criterion values travel as parameters.
      Hashtable parametros = new Hashtable();
      string wherer = string.Empty;
      string sql;
      if (filtro != null)
      {
        // Each criterion extends wherer through the ref argument; the order of filtro.criterios is
        // the order of the clause.
        foreach (Criterio crit in filtro.criterios)
          AddWhereParameter(parametros, crit, ref wherer);
        // With criterioAvanzado set, the criteria text follows it with its own leading characters
        // kept. Without it, the first four characters of the accumulated text are cut off before "
        // Where " is prepended. If both are empty, no Where clause is added.
        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
          wherer = " Where " + filtro.criterioAvanzado + wherer;
        else if (wherer != string.Empty)
          wherer = " Where " + wherer.Substring(4);
      }
      // The column order here is the row layout that Empresa.getObject receives; changing it
      // affects every read path in this class.
      sql = "Select \"Empresa\".\"Id_Empresa\", \"Empresa\".\"CodigoEmpresa\", \"Empresa\".\"NombreEmpresa\", \"Empresa\".\"CodigoPadre\", \"Empresa\".\"Direccion\", \"Empresa\".\"NitEmpresa\", \"Empresa\".\"CodigoPerfilTributario\", \"Empresa\".\"CodigoTipoEmpresa\", \"Empresa\".\"RutaLogo\", \"Empresa\".\"UrlPagina\", \"Empresa\".\"Background\", \"Empresa\".\"Usuario\", \"Empresa\".\"Estado\" From \"Empresa\" " + wherer;
      try
      {
        error = string.Empty;
        List<Empresa> lst = new List<Empresa>();
        DataTable tabla = null;
        // The two GetDataTable overloads differ only in whether the command is enlisted in the
        // caller's transaction.
        if (transaccion == null)
          tabla = BaseDALC.GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
        else
          tabla = BaseDALC.GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
        // A null table means GetDataTable failed and has already set error, so null is returned
        // with that message intact.
        if (tabla == null) return null;
        foreach (DataRow fila in tabla.Rows)
          lst.Add(Empresa.getObject(fila));
        return lst;
      }
      catch (Exception ex)
      {
        // The message holds the full SQL text, the exception message and the stack trace, in that
        // order, separated by newlines.
        error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
        return null;
      }
    }

    /// <summary>
    /// Same query and filter rules as getListS, but returns the raw DataTable without mapping rows
    /// to Empresa, so callers see column names as selected.
    /// </summary>
    public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string wherer = string.Empty;
      string sql;
      if (filtro != null)
      {
        foreach (Criterio crit in filtro.criterios)
          AddWhereParameter(parametros, crit, ref wherer);
        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
          wherer = " Where " + filtro.criterioAvanzado + wherer;
        else if (wherer != string.Empty)
          wherer = " Where " + wherer.Substring(4);
      }
      sql = "Select \"Empresa\".\"Id_Empresa\", \"Empresa\".\"CodigoEmpresa\", \"Empresa\".\"NombreEmpresa\", \"Empresa\".\"CodigoPadre\", \"Empresa\".\"Direccion\", \"Empresa\".\"NitEmpresa\", \"Empresa\".\"CodigoPerfilTributario\", \"Empresa\".\"CodigoTipoEmpresa\", \"Empresa\".\"RutaLogo\", \"Empresa\".\"UrlPagina\", \"Empresa\".\"Background\", \"Empresa\".\"Usuario\", \"Empresa\".\"Estado\" From \"Empresa\" " + wherer;
      try
      {
        error = string.Empty;
        DataTable tabla = null;
        if (transaccion == null)
          tabla = BaseDALC.GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, out error);
        else
          tabla = BaseDALC.GetDataTable(sql, parametros, paginaInicial, registrosPagina, conexion, transaccion, out error);
        return tabla;
      }
      catch (Exception ex)
      {
        error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
        return null;
      }
    }

    /// <summary>
    /// IDALC single-row lookup by arbitrary filter, run without a transaction.
    /// </summary>
    public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      return getElementS(filtro, conexion, null, out error);
    }

    /// <summary>
    /// Builds a one-criterion filter of Id_Empresa equal to idFiltro, so a lookup by key follows
    /// the same path as any filtered lookup.
    /// </summary>
    public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, idFiltro));
      return getElementS(filtro, conexion, null, out error);
    }

    /// <summary>
    /// Returns an Empresa only when the query yields exactly one row. Zero rows or more than one
    /// row both give null, and error stays as GetDataTable left it, empty on a successful query.
    /// Callers therefore cannot tell "not found" from "ambiguous" by the return value alone.
    /// </summary>
    public static Empresa getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string wherer = string.Empty;
      string sql;
      if (filtro != null)
      {
        foreach (Criterio crit in filtro.criterios)
          AddWhereParameter(parametros, crit, ref wherer);
        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
          wherer = " Where " + filtro.criterioAvanzado + wherer;
        else if (wherer != string.Empty)
          wherer = " Where " + wherer.Substring(4);
      }
      sql = "Select \"Empresa\".\"Id_Empresa\", \"Empresa\".\"CodigoEmpresa\", \"Empresa\".\"NombreEmpresa\", \"Empresa\".\"CodigoPadre\", \"Empresa\".\"Direccion\", \"Empresa\".\"NitEmpresa\", \"Empresa\".\"CodigoPerfilTributario\", \"Empresa\".\"CodigoTipoEmpresa\", \"Empresa\".\"RutaLogo\", \"Empresa\".\"UrlPagina\", \"Empresa\".\"Background\", \"Empresa\".\"Usuario\", \"Empresa\".\"Estado\" From \"Empresa\" " + wherer;
      try
      {
        error = string.Empty;
        DataTable tabla = null;
        // Page arguments 0 and 0 are passed instead of a page range; how GetDataTable treats them
        // is decided there.
        if (transaccion == null)
          tabla = BaseDALC.GetDataTable(sql, parametros, 0, 0, conexion, out error);
        else
          tabla = BaseDALC.GetDataTable(sql, parametros, 0, 0, conexion, transaccion, out error);
        if (tabla != null && tabla.Rows.Count == 1)
          return Empresa.getObject(tabla.Rows[0]);
      }
      catch (Exception ex)
      {
        error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
      }
      // Reached when the row count is not 1 or after an exception, so every non-single result ends
      // here.
      return null;
    }

    /// <summary>
    /// Delete by key: wraps idFiltro in an Id_Empresa equality filter and deletes without a
    /// transaction. Returns what deleteS returns: the ExecuteNonQuery result, or -1 on failure.
    /// </summary>
    public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, idFiltro));
      return deleteS(filtro, conexion, out error);
    }

    /// <summary>
    /// Same as the key delete above, but runs inside the given transaction so the caller controls
    /// commit or rollback.
    /// </summary>
    public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, idFiltro));
      return deleteS(filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Deletes by an arbitrary filter; deleteS refuses an empty filter instead of deleting every
    /// row.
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
    /// Builds "Delete From Empresa Where ..." from the filter and runs it. Returns -1 with a
    /// message when no filter text results, so a null filtro or one with no criteria and no
    /// criterioAvanzado never reaches the database.
    /// </summary>
    public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string wherer = string.Empty;
      if (filtro != null)
      {
        foreach (Criterio crit in filtro.criterios)
          AddWhereParameter(parametros, crit, ref wherer);
        // Here the clause is built with an " And " prefix, not " Where ", because the statement
        // adds its own Where below. The extra prefix is the four characters that Substring(4)
        // removes there. Example: criterioAvanzado "x=1" with no criteria gives " And x=1", which
        // becomes "Delete From "Empresa" Where  x=1".
        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
          wherer = " And " + filtro.criterioAvanzado + wherer;
        else if (wherer != string.Empty)
          wherer = " And " + wherer.Substring(4);
      }
      // An empty clause at this point is the guard against an unfiltered delete; the caller gets
      // -1 and the message.
      if (wherer == string.Empty)
      {
        error = "No se especificaron valores de filtro.";
        return -1;
      }
      else
        wherer = "Delete From \"Empresa\" Where " + wherer.Substring(4);
      try
      {
        // The whole statement is kept in wherer, so the catch block reports the exact SQL that
        // failed.
        return BaseDALC.ExecuteNonQuery(wherer, parametros, conexion, out error);
      }
      catch (Exception ex)
      {
        error = wherer + "\n" + ex.Message + "\n" + ex.StackTrace;
        return -1;
      }
    }

    /// <summary>
    /// Transaction-enlisted twin of the deleteS above; the clause construction and empty-filter
    /// guard are identical, and only the ExecuteNonQuery overload differs.
    /// </summary>
    public static int deleteS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string wherer = string.Empty;
      if (filtro != null)
      {
        foreach (Criterio crit in filtro.criterios)
          AddWhereParameter(parametros, crit, ref wherer);
        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
          wherer = " And " + filtro.criterioAvanzado + wherer;
        else if (wherer != string.Empty)
          wherer = " And " + wherer.Substring(4);
      }
      if (wherer == string.Empty)
      {
        error = "No se especificaron valores de filtro.";
        return -1;
      }
      else
        wherer = "Delete From \"Empresa\" Where " + wherer.Substring(4);
      try
      {
        return BaseDALC.ExecuteNonQuery(wherer, parametros, conexion, transaccion, out error);
      }
      catch (Exception ex)
      {
        error = wherer + "\n" + ex.Message + "\n" + ex.StackTrace;
        return -1;
      }
    }

    /// <summary>
    /// IDALC update by filter; the cast to Empresa throws InvalidCastException, outside updateS's
    /// try, if another IEntity type is passed.
    /// </summary>
    public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      return updateS((Empresa)_objeto, filtro, conexion, out error);
    }

    public int update(IEntity _objeto, Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      return updateS((Empresa)_objeto, filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Update by key: only the row whose Id_Empresa equals idFiltro is targeted, through the same
    /// filter path as any filtered update.
    /// </summary>
    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, idFiltro));
      return updateS((Empresa)_objeto, filtro, conexion, out error);
    }

    public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Filtro filtro = new Filtro();
      filtro.criterios.Add(Empresa.nuevoCriterio(Empresa.Elemento.Id_Empresa, Criterio.EOperadorBinario.Igual, idFiltro));
      return updateS((Empresa)_objeto, filtro, conexion, transaccion, out error);
    }

    /// <summary>
    /// Builds "Update Empresa Set ... Where ..." using only the fields whose bSet flag is true, so
    /// unflagged properties keep their stored values. Returns -1 with a message when there is
    /// nothing to set or no filter, which also prevents an unfiltered update of every row.
    /// </summary>
    public static int updateS(Empresa objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
      // Set-clause values and filter criteria share this one table, so both kinds of parameter are
      // sent with the single command.
      Hashtable parametros = new Hashtable();
      string apo = string.Empty;
      string wherer = string.Empty;
      // A null objeto leaves apo empty, which the check below turns into -1.
      if (objeto != null)
      {
        // AddUpdateParameter adds a parameter named by the Elemento enum text and extends apo; the
        // leading character of apo is dropped later with Substring(1). Id_Empresa is never set
        // here, so an update cannot change the key.
        if (objeto.bSetCodigoEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.CodigoEmpresa.ToString(), objeto.CodigoEmpresa, ref apo);
        if (objeto.bSetNombreEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.NombreEmpresa.ToString(), objeto.NombreEmpresa, ref apo);
        if (objeto.bSetCodigoPadre) AddUpdateParameter(parametros, Empresa.Elemento.CodigoPadre.ToString(), objeto.CodigoPadre, ref apo);
        if (objeto.bSetDireccion) AddUpdateParameter(parametros, Empresa.Elemento.Direccion.ToString(), objeto.Direccion, ref apo);
        if (objeto.bSetNitEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.NitEmpresa.ToString(), objeto.NitEmpresa, ref apo);
        if (objeto.bSetCodigoPerfilTributario) AddUpdateParameter(parametros, Empresa.Elemento.CodigoPerfilTributario.ToString(), objeto.CodigoPerfilTributario, ref apo);
        if (objeto.bSetCodigoTipoEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.CodigoTipoEmpresa.ToString(), objeto.CodigoTipoEmpresa, ref apo);
        if (objeto.bSetRutaLogo) AddUpdateParameter(parametros, Empresa.Elemento.RutaLogo.ToString(), objeto.RutaLogo, ref apo);
        if (objeto.bSetUrlPagina) AddUpdateParameter(parametros, Empresa.Elemento.UrlPagina.ToString(), objeto.UrlPagina, ref apo);
        if (objeto.bSetBackground) AddUpdateParameter(parametros, Empresa.Elemento.Background.ToString(), objeto.Background, ref apo);
        if (objeto.bSetUsuario) AddUpdateParameter(parametros, Empresa.Elemento.Usuario.ToString(), objeto.Usuario, ref apo);
        if (objeto.bSetEstado) AddUpdateParameter(parametros, Empresa.Elemento.Estado.ToString(), objeto.Estado, ref apo);
      }
      // Same filter assembly as the select methods, producing a full " Where ..." suffix.
      if (filtro != null)
      {
        foreach (Criterio crit in filtro.criterios)
          AddWhereParameter(parametros, crit, ref wherer);
        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
          wherer = " Where " + filtro.criterioAvanzado + wherer;
        else if (wherer != string.Empty)
          wherer = " Where " + wherer.Substring(4);
      }
      // Both parts are required. Example: an objeto with only bSetEstado true and a null filtro
      // gives a non-empty apo but an empty wherer, so the method returns -1 without touching the
      // database.
      if (string.IsNullOrEmpty(wherer) || string.IsNullOrEmpty(apo))
      {
        error = "No se especificaron valores de actualizacion o filtro.";
        return -1;
      }
      try
      {
        // The statement is rebuilt in the catch block instead of stored, so the two concatenations
        // must stay in step.
        return BaseDALC.ExecuteNonQuery("Update \"Empresa\" Set " + apo.Substring(1) + wherer, parametros, conexion, out error);
      }
      catch (Exception ex)
      {
        error = "Update \"Empresa\" Set " + apo.Substring(1) + wherer  + "\n" + ex.Message + "\n" + ex.StackTrace;
        return -1;
      }
    }

    /// <summary>
    /// Transaction-enlisted twin of the updateS above, with the same field flags, filter rules and
    /// guards.
    /// </summary>
    public static int updateS(Empresa objeto, Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      Hashtable parametros = new Hashtable();
      string apo = string.Empty;
      string wherer = string.Empty;
      if (objeto != null)
      {
        if (objeto.bSetCodigoEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.CodigoEmpresa.ToString(), objeto.CodigoEmpresa, ref apo);
        if (objeto.bSetNombreEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.NombreEmpresa.ToString(), objeto.NombreEmpresa, ref apo);
        if (objeto.bSetCodigoPadre) AddUpdateParameter(parametros, Empresa.Elemento.CodigoPadre.ToString(), objeto.CodigoPadre, ref apo);
        if (objeto.bSetDireccion) AddUpdateParameter(parametros, Empresa.Elemento.Direccion.ToString(), objeto.Direccion, ref apo);
        if (objeto.bSetNitEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.NitEmpresa.ToString(), objeto.NitEmpresa, ref apo);
        if (objeto.bSetCodigoPerfilTributario) AddUpdateParameter(parametros, Empresa.Elemento.CodigoPerfilTributario.ToString(), objeto.CodigoPerfilTributario, ref apo);
        if (objeto.bSetCodigoTipoEmpresa) AddUpdateParameter(parametros, Empresa.Elemento.CodigoTipoEmpresa.ToString(), objeto.CodigoTipoEmpresa, ref apo);
        if (objeto.bSetRutaLogo) AddUpdateParameter(parametros, Empresa.Elemento.RutaLogo.ToString(), objeto.RutaLogo, ref apo);
        if (objeto.bSetUrlPagina) AddUpdateParameter(parametros, Empresa.Elemento.UrlPagina.ToString(), objeto.UrlPagina, ref apo);
        if (objeto.bSetBackground) AddUpdateParameter(parametros, Empresa.Elemento.Background.ToString(), objeto.Background, ref apo);
        if (objeto.bSetUsuario) AddUpdateParameter(parametros, Empresa.Elemento.Usuario.ToString(), objeto.Usuario, ref apo);
        if (objeto.bSetEstado) AddUpdateParameter(parametros, Empresa.Elemento.Estado.ToString(), objeto.Estado, ref apo);
      }
      if (filtro != null)
      {
        foreach (Criterio crit in filtro.criterios)
          AddWhereParameter(parametros, crit, ref wherer);
        if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
          wherer = " Where " + filtro.criterioAvanzado + wherer;
        else if (wherer != string.Empty)
          wherer = " Where " + wherer.Substring(4);
      }
      if (string.IsNullOrEmpty(wherer) || string.IsNullOrEmpty(apo))
      {
        error = "No se especificaron valores de actualizacion o filtro.";
        return -1;
      }
      try
      {
        return BaseDALC.ExecuteNonQuery("Update \"Empresa\" Set " + apo.Substring(1) + wherer, parametros, conexion, transaccion, out error);
      }
      catch (Exception ex)
      {
        error = "Update \"Empresa\" Set " + apo.Substring(1) + wherer  + "\n" + ex.Message + "\n" + ex.StackTrace;
        return -1;
      }
    }

    /// <summary>
    /// IDALC insert without a transaction; returns whatever createS returns.
    /// </summary>
    public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
    {
      return createS((Empresa)_objeto, conexion, out error);
    }

    public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      return createS((Empresa)_objeto, conexion, transaccion, out error);
    }

    /// <summary>
    /// Inserts one Empresa row. With Id_Empresa set, the explicit key is inserted and the
    /// ExecuteNonQuery result is returned. With Id_Empresa null, the key column is removed and the
    /// value from ExecuteNonQueryIdentity is returned. -1 signals failure.
    /// </summary>
    public static long createS(Empresa objeto, NpgsqlConnection conexion, out string error)
    {
      // Checked before any SQL work, since every property below is read from objeto.
      if (objeto == null)
      {
        error = "No se especificaron valores de inserción.";
        return -1;
      }
      Hashtable parametros = new Hashtable();
      // Every column is listed regardless of bSet flags, so unset properties are inserted with
      // whatever values the object holds. The trailing space lets "Returning" be appended directly
      // below.
      string sql = "Insert Into \"Empresa\"(\"Id_Empresa\", \"CodigoEmpresa\", \"NombreEmpresa\", \"CodigoPadre\", \"Direccion\", \"NitEmpresa\", \"CodigoPerfilTributario\", \"CodigoTipoEmpresa\", \"RutaLogo\", \"UrlPagina\", \"Background\", \"Usuario\", \"Estado\") Values (@Id_Empresa, @CodigoEmpresa, @NombreEmpresa, @CodigoPadre, @Direccion, @NitEmpresa, @CodigoPerfilTributario, @CodigoTipoEmpresa, @RutaLogo, @UrlPagina, @Background, @Usuario, @Estado) ";
      // Id_Empresa is always added to the table, even when the SQL text below drops its
      // placeholder.
      AddInsertParameter(parametros, "Id_Empresa", objeto.Id_Empresa);
      AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
      AddInsertParameter(parametros, "NombreEmpresa", objeto.NombreEmpresa);
      AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);
      AddInsertParameter(parametros, "Direccion", objeto.Direccion);
      AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);
      AddInsertParameter(parametros, "CodigoPerfilTributario", objeto.CodigoPerfilTributario);
      AddInsertParameter(parametros, "CodigoTipoEmpresa", objeto.CodigoTipoEmpresa);
      AddInsertParameter(parametros, "RutaLogo", objeto.RutaLogo);
      AddInsertParameter(parametros, "UrlPagina", objeto.UrlPagina);
      AddInsertParameter(parametros, "Background", objeto.Background);
      AddInsertParameter(parametros, "Usuario", objeto.Usuario);
      AddInsertParameter(parametros, "Estado", objeto.Estado);
      try
      {
        // Id_Empresa is nullable; HasValue decides between an insert with a caller-chosen key and
        // one where the database supplies it.
        if (objeto.Id_Empresa.HasValue)
          return BaseDALC.ExecuteNonQuery(sql, parametros, conexion, out error);
        else
        {
          // Text replacement removes the column and the placeholder, so both must stay exactly
          // "\"Id_Empresa\"," and "@Id_Empresa," with a comma directly after them, as they do
          // while Id_Empresa is the first column. The Returning clause makes the database send
          // back the new key.
          sql = sql.Replace("\"Id_Empresa\",", "").Replace("@Id_Empresa,", "") + "Returning \"Id_Empresa\"";
          return BaseDALC.ExecuteNonQueryIdentity(sql, parametros, conexion, out error);
        }
      }
      catch (Exception ex)
      {
        error = sql + "\n" + ex.Message + "\n" + ex.StackTrace;
        return -1;
      }
    }

    /// <summary>
    /// Transaction-enlisted twin of the createS above, with the same column list and the same
    /// key-or-generated branching.
    /// </summary>
    public static long createS(Empresa objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
    {
      if (objeto == null)
      {
        error = "No se especificaron valores de inserción.";
        return -1;
      }
      Hashtable parametros = new Hashtable();
      string sql = "Insert Into \"Empresa\"(\"Id_Empresa\", \"CodigoEmpresa\", \"NombreEmpresa\", \"CodigoPadre\", \"Direccion\", \"NitEmpresa\", \"CodigoPerfilTributario\", \"CodigoTipoEmpresa\", \"RutaLogo\", \"UrlPagina\", \"Background\", \"Usuario\", \"Estado\") Values (@Id_Empresa, @CodigoEmpresa, @NombreEmpresa, @CodigoPadre, @Direccion, @NitEmpresa, @CodigoPerfilTributario, @CodigoTipoEmpresa, @RutaLogo, @UrlPagina, @Background, @Usuario, @Estado) ";
      AddInsertParameter(parametros, "Id_Empresa", objeto.Id_Empresa);
      AddInsertParameter(parametros, "CodigoEmpresa", objeto.CodigoEmpresa);
      AddInsertParameter(parametros, "NombreEmpresa", objeto.NombreEmpresa);
      AddInsertParameter(parametros, "CodigoPadre", objeto.CodigoPadre);
      AddInsertParameter(parametros, "Direccion", objeto.Direccion);
      AddInsertParameter(parametros, "NitEmpresa", objeto.NitEmpresa);
      AddInsertParameter(parametros, "CodigoPerfilTributario", objeto.CodigoPerfilTributario);
      AddInsertParameter(parametros, "CodigoTipoEmpresa", objeto.CodigoTipoEmpresa);
      AddInsertParameter(parametros, "RutaLogo", objeto.RutaLogo);
      AddInsertParameter(parametros, "UrlPagina", objeto.UrlPagina);
      AddInsertParameter(parametros, "Background", objeto.Background);
      AddInsertParameter(parametros, "Usuario", objeto.Usuario);
      AddInsertParameter(parametros, "Estado", objeto.Estado);
      try
      {
        if (objeto.Id_Empresa.HasValue)
          return BaseDALC.ExecuteNonQuery(sql, parametros, conexion, transaccion, out error);
        else
        {
          // Same Id_Empresa removal as the non-transactional insert; both copies of the SQL text
          // must change together.
          sql = sql.Replace("\"Id_Empresa\",", "").Replace("@Id_Empresa,", "") + "Returning \"Id_Empresa\"";
          return BaseDALC.ExecuteNonQueryIdentity(sql, parametros, conexion, transaccion, out error);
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
