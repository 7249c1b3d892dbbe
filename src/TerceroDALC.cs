/*
 * Reads and writes rows of the PostgreSQL table "Tercero" through Npgsql by building SQL text at
 * run time. A Filtro's Criterio list and optional criterioAvanzado become a Where clause, and
 * changed entity fields become Set or Values lists. Values travel in a Hashtable of parameters to
 * the inherited helpers GetDataTable, ExecuteNonQuery and ExecuteNonQueryIdentity. The IDALC
 * instance methods forward to static "S" methods, each with an overload with and one without an
 * NpgsqlTransaction. Failures come back as null or -1 with text in the out error string; caught
 * exceptions put the SQL, message and stack trace there.
 */
namespace WebFront
{
   using System;
   using System.Data;
   using System.Diagnostics;
   using System.Collections;
   using System.Collections.Generic;
   using Npgsql;

   /// <summary>
   /// Holds no fields, so one instance can be shared and every call depends only on its arguments.
   /// </summary>
   public class TerceroDALC : BaseDALC , IDALC
   {
      /// <summary>
      /// Passes a null transaction, so getListS takes the GetDataTable overload without a
      /// transaction; the List&lt;Tercero&gt; result is returned as a non-generic IList, or null on
      /// failure.
      /// </summary>
      public System.Collections.IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
      {
         return getListS( filtro, paginaInicial, registrosPagina, conexion , null, out error);
      }

      /// <summary>
      /// Builds the Where text from the filter, prefixes the fixed Select, runs it with the given
      /// paging, and maps each DataRow to a Tercero.
      /// </summary>
      public static List<Tercero> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         // The same Hashtable is filled by AddWhereParameter and then handed to GetDataTable, so
         // parameter names in the SQL text and the keys here must match.
         Hashtable parameters = new Hashtable();
         string sql = string.Empty;

         // With a null filter no Where is added, so every row of "Tercero" is read, subject only
         // to paging.
         if (filtro != null)
         {
            foreach (Criterio criterio in filtro.criterios)
               AddWhereParameter(parameters, criterio, ref sql);

            // If criterioAvanzado is set it comes first and the criteria text is appended
            // unchanged, keeping its first four characters as a joiner; otherwise Substring(4)
            // drops those four characters before " Where ".
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
               sql = " Where " + filtro.criterioAvanzado + sql;
            else if (sql != string.Empty)
               sql = " Where " + sql.Substring(4);
         }

         // Up to this point sql holds only the Where part; it is now wrapped so the final text is
         // the Select list, the From clause, then that Where part.
         sql = "Select \"Tercero\".\"Id_Tercero\", \"Tercero\".\"CodigoTercero\", \"Tercero\".\"CodigoTipoPersona\", \"Tercero\".\"CodigoTipoRegimen\", \"Tercero\".\"CodigoTipoIdentificacion\", \"Tercero\".\"NumeroIdentificacion\", \"Tercero\".\"DV\", \"Tercero\".\"NombreTercero\", \"Tercero\".\"Email\", \"Tercero\".\"EmailRespuesta\", \"Tercero\".\"CodigoActividadEconomica\", \"Tercero\".\"GranContribuyente\", \"Tercero\".\"EsAutoretenedor\", \"Tercero\".\"EsAgenteRetenedorIVA\", \"Tercero\".\"EsAgenteRetenedorICA\", \"Tercero\".\"EsAgenteRetenedorReteFuente\", \"Tercero\".\"Usuario\", \"Tercero\".\"Estado\" From \"Tercero\" " + sql;

         try
         {
            error = string.Empty;
            List<Tercero> ListRetorno = new List<Tercero>();
            DataTable dt = null;
            // A null transaction picks the overload without one; any other value runs the query
            // inside that transaction on the same connection.
            if (transaccion == null)
               dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, out error);
            else
               dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
            // A null table means GetDataTable failed; error keeps whatever text GetDataTable set
            // and the caller gets null rather than an empty list.
            if (dt == null) return null;
            // An empty table yields an empty list, so callers can tell "no rows" from "failure" by
            // null.
            foreach (DataRow dr in dt.Rows)
               ListRetorno.Add(Tercero.getObject(dr));
            return ListRetorno;
         }
         catch (Exception e)
         {
            // Only the SQL text is logged, not the parameter values, which stay in the Hashtable.
            error = sql + "\n" + e.Message + "\n" + e.StackTrace;
            return null;
         }
      }

      /// <summary>
      /// Same query and filter handling as getListS, but returns the raw DataTable without mapping
      /// rows to Tercero objects.
      /// </summary>
      public static DataTable getListDS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         Hashtable parameters = new Hashtable();
         string sql = string.Empty;

         if (filtro != null)
         {
            foreach (Criterio criterio in filtro.criterios)
               AddWhereParameter(parameters, criterio, ref sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
               sql = " Where " + filtro.criterioAvanzado + sql;
            else if (sql != string.Empty)
               sql = " Where " + sql.Substring(4);
         }

         sql = "Select \"Tercero\".\"Id_Tercero\", \"Tercero\".\"CodigoTercero\", \"Tercero\".\"CodigoTipoPersona\", \"Tercero\".\"CodigoTipoRegimen\", \"Tercero\".\"CodigoTipoIdentificacion\", \"Tercero\".\"NumeroIdentificacion\", \"Tercero\".\"DV\", \"Tercero\".\"NombreTercero\", \"Tercero\".\"Email\", \"Tercero\".\"EmailRespuesta\", \"Tercero\".\"CodigoActividadEconomica\", \"Tercero\".\"GranContribuyente\", \"Tercero\".\"EsAutoretenedor\", \"Tercero\".\"EsAgenteRetenedorIVA\", \"Tercero\".\"EsAgenteRetenedorICA\", \"Tercero\".\"EsAgenteRetenedorReteFuente\", \"Tercero\".\"Usuario\", \"Tercero\".\"Estado\" From \"Tercero\" " + sql;

         try
         {
            error = string.Empty;
            DataTable dt = null;
            if (transaccion == null)
               dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, out error);
            else
               dt = GetDataTable(sql, parameters, paginaInicial, registrosPagina, conexion, transaccion, out error);
            // May be null when GetDataTable fails; error then holds its message.
            return dt;
         }
         catch (Exception e)
         {
            error = sql + "\n" + e.Message + "\n" + e.StackTrace;
            return null;
         }
      }

      /// <summary>
      /// Reads one Tercero outside any transaction; the result is typed as IEntity for the
      /// interface.
      /// </summary>
      public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
      {
         return getElementS(filtro, conexion, null, out error);
      }

      /// <summary>
      /// Wraps the id in a one-criterion filter "Id_Tercero equals idFiltro" and reuses the general
      /// lookup.
      /// </summary>
      public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
      {
         Filtro filtro = new Filtro();
         filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero,Criterio.EOperadorBinario.Igual,idFiltro));
         return getElementS(filtro, conexion, null, out error);
      }

      /// <summary>
      /// Returns a Tercero only when the filter matches exactly one row; zero or several matches
      /// both give null.
      /// </summary>
      public static Tercero getElementS(Filtro filtro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         Hashtable parameters = new Hashtable();
         string sql = string.Empty;

         // A null filter yields no Where, so only a table with exactly one row returns an object.
         if (filtro != null)
         {
            foreach (Criterio criterio in filtro.criterios)
               AddWhereParameter(parameters, criterio, ref sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
               sql = " Where " + filtro.criterioAvanzado + sql;
            else if (sql != string.Empty)
               sql = " Where " + sql.Substring(4);
         }

         sql = "Select \"Tercero\".\"Id_Tercero\", \"Tercero\".\"CodigoTercero\", \"Tercero\".\"CodigoTipoPersona\", \"Tercero\".\"CodigoTipoRegimen\", \"Tercero\".\"CodigoTipoIdentificacion\", \"Tercero\".\"NumeroIdentificacion\", \"Tercero\".\"DV\", \"Tercero\".\"NombreTercero\", \"Tercero\".\"Email\", \"Tercero\".\"EmailRespuesta\", \"Tercero\".\"CodigoActividadEconomica\", \"Tercero\".\"GranContribuyente\", \"Tercero\".\"EsAutoretenedor\", \"Tercero\".\"EsAgenteRetenedorIVA\", \"Tercero\".\"EsAgenteRetenedorICA\", \"Tercero\".\"EsAgenteRetenedorReteFuente\", \"Tercero\".\"Usuario\", \"Tercero\".\"Estado\" From \"Tercero\" " + sql;
         try
         {
            error = string.Empty;
            DataTable dt = null;
            // Passes 0 for both paging arguments, unlike the list methods which forward the
            // caller's values.
            if (transaccion == null)
               dt = GetDataTable(sql, parameters, 0, 0, conexion, out error);
            else
               dt = GetDataTable(sql, parameters, 0, 0, conexion, transaccion, out error);
            // With two matches, for example a filter on a non-unique column, the method returns
            // null and error may stay empty, so callers must not read an empty error as "found".
            if (dt != null && dt.Rows.Count == 1)
               return Tercero.getObject(dt.Rows[0]);
         }
         catch (Exception e)
         {
            error = sql + "\n" + e.Message + "\n" + e.StackTrace;
         }
         // Reached on no match, several matches, a null table, or a caught exception.
         return null;
      }

      /// <summary>
      /// Deletes the row whose Id_Tercero equals idFiltro, outside a transaction.
      /// </summary>
      public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
      {
         Filtro filtro = new Filtro();
         filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, idFiltro));
         return deleteS(filtro, conexion, out error);
      }

      /// <summary>
      /// Same id-based delete, run inside the given transaction.
      /// </summary>
      public int delete(long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         Filtro filtro = new Filtro();
         filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, idFiltro));
         return deleteS(filtro, conexion, transaccion, out error);
      }

      /// <summary>
      /// Forwards a caller-built filter; a null or empty filter is refused by deleteS.
      /// </summary>
      public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
      {
         return deleteS( filtro, conexion, out error);
      }

      public int delete(Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         return deleteS(filtro, conexion, transaccion, out error);
      }

      /// <summary>
      /// Deletes the rows matching the filter and returns ExecuteNonQuery's result, or -1 when no
      /// condition exists or an exception is caught.
      /// </summary>
      public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
      {
         Hashtable parameters = new Hashtable();
         string sql = string.Empty;

         if (filtro != null)
         {
            foreach (Criterio criterio in filtro.criterios)
               AddWhereParameter(parameters, criterio, ref sql);
            // Uses " And " here so the later Substring(4) can strip a fixed prefix; for criteria
            // text "X" the steps give " And " plus the rest of "X", then a leading space plus that
            // rest.
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
               sql = " And " + filtro.criterioAvanzado + sql;
            else if (sql != string.Empty)
               sql = " And " + sql.Substring(4);
         }

         // Empty text means no criteria and no advanced condition, so the statement is refused
         // rather than deleting every row.
         if (sql == string.Empty)
         {
            error = "No se especificaron valores de filtro.";
            return -1;
         }
         // Substring(4) removes " And" and leaves one leading space after "Where".
         sql = "Delete From \"Tercero\" Where " + sql.Substring(4);
         try
         {
            // The filter's parameters are sent with the statement; the count returned is whatever
            // ExecuteNonQuery reports.
            return ExecuteNonQuery(sql, parameters, conexion, out error);
         }
         catch (Exception e)
         {
            error = sql + "\n" + e.Message + "\n" + e.StackTrace;
            return -1;
         }
      }

      /// <summary>
      /// Same as the overload above, but the delete runs inside the given transaction so the caller
      /// can commit or roll it back with other work.
      /// </summary>
      public static int deleteS(Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         Hashtable parameters = new Hashtable();
         string sql = string.Empty;

         if (filtro != null)
         {
            foreach (Criterio criterio in filtro.criterios)
               AddWhereParameter(parameters, criterio, ref sql);
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
               sql = " And " + filtro.criterioAvanzado + sql;
            else if (sql != string.Empty)
               sql = " And " + sql.Substring(4);
         }

         if (sql == string.Empty)
         {
            error = "No se especificaron valores de filtro.";
            return -1;
         }
         sql = "Delete From \"Tercero\" Where " + sql.Substring(4);
         try
         {
            return ExecuteNonQuery(sql, parameters, conexion, transaccion, out error);
         }
         catch (Exception e)
         {
            error = sql + "\n" + e.Message + "\n" + e.StackTrace;
            return -1;
         }
      }

      /// <summary>
      /// The cast happens before any try block, so an IEntity that is not a Tercero throws
      /// InvalidCastException to the caller.
      /// </summary>
      public int update(IEntity _objeto, Filtro filtro,NpgsqlConnection conexion, out string error)
      {
         return updateS((Tercero)_objeto, filtro, conexion, out error);
      }

      public int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion,NpgsqlTransaction transaccion, out string error)
      {
         return updateS((Tercero)_objeto, filtro, conexion, transaccion, out error);
      }

      /// <summary>
      /// Builds a one-criterion Id_Tercero filter so the update targets a single id.
      /// </summary>
      public int update(IEntity _objeto, long idFiltro,NpgsqlConnection conexion, out string error)
      {
         Filtro filtro = new Filtro();
         filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, idFiltro));
         return updateS((Tercero)_objeto, filtro, conexion, out error);
      }

      public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         Filtro filtro = new Filtro();
         filtro.criterios.Add(Tercero.nuevoCriterio(Tercero.Elemento.Id_Tercero, Criterio.EOperadorBinario.Igual, idFiltro));
         return updateS((Tercero)_objeto, filtro, conexion, transaccion, out error);
      }

      /// <summary>
      /// Writes only the fields whose bSet flag is true, turning each into a Set item with a
      /// matching parameter, and applies them to the rows the filter selects.
      /// </summary>
      public static int updateS(Tercero objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
      {
         Hashtable parameters = new Hashtable();
         string fields = string.Empty;
         string sql = string.Empty;

         // A null objeto adds no fields, which the check below turns into a -1 return.
         if (objeto != null)
         {
            // Each flag is checked on its own, so an object with only bSetEmail true yields a
            // single Set item for "Email" and leaves the other columns untouched.
            if (objeto.bSetCodigoTercero)
               AddUpdateParameter(parameters, "CodigoTercero", objeto.CodigoTercero, ref fields);
            if (objeto.bSetCodigoTipoPersona)
               AddUpdateParameter(parameters, "CodigoTipoPersona", objeto.CodigoTipoPersona, ref fields);
            if (objeto.bSetCodigoTipoRegimen)
               AddUpdateParameter(parameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen, ref fields);
            if (objeto.bSetCodigoTipoIdentificacion)
               AddUpdateParameter(parameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion, ref fields);
            if (objeto.bSetNumeroIdentificacion)
               AddUpdateParameter(parameters, "NumeroIdentificacion", objeto.NumeroIdentificacion, ref fields);
            if (objeto.bSetDV)
               AddUpdateParameter(parameters, "DV", objeto.DV, ref fields);
            if (objeto.bSetNombreTercero)
               AddUpdateParameter(parameters, "NombreTercero", objeto.NombreTercero, ref fields);
            if (objeto.bSetEmail)
               AddUpdateParameter(parameters, "Email", objeto.Email, ref fields);
            if (objeto.bSetEmailRespuesta)
               AddUpdateParameter(parameters, "EmailRespuesta", objeto.EmailRespuesta, ref fields);
            if (objeto.bSetCodigoActividadEconomica)
               AddUpdateParameter(parameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica, ref fields);
            if (objeto.bSetGranContribuyente)
               AddUpdateParameter(parameters, "GranContribuyente", objeto.GranContribuyente, ref fields);
            if (objeto.bSetEsAutoretenedor)
               AddUpdateParameter(parameters, "EsAutoretenedor", objeto.EsAutoretenedor, ref fields);
            if (objeto.bSetEsAgenteRetenedorIVA)
               AddUpdateParameter(parameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA, ref fields);
            if (objeto.bSetEsAgenteRetenedorICA)
               AddUpdateParameter(parameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA, ref fields);
            if (objeto.bSetEsAgenteRetenedorReteFuente)
               AddUpdateParameter(parameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente, ref fields);
            if (objeto.bSetUsuario)
               AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref fields);
            if (objeto.bSetEstado)
               AddUpdateParameter(parameters, "Estado", objeto.Estado, ref fields);
         }

         // Unlike deleteS, the Where text is built directly with " Where " since nothing is
         // stripped afterwards.
         if (filtro != null)
         {
            foreach (Criterio criterio in filtro.criterios)
               AddWhereParameter(parameters, criterio, ref sql);
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
               sql = " Where " + filtro.criterioAvanzado + sql;
            else if (sql != string.Empty)
               sql = " Where " + sql.Substring(4);
         }

         // Both parts are required: no filter would change every row and no fields would leave an
         // empty Set list, so either case returns -1 without touching the database.
         if (string.IsNullOrEmpty(sql) || string.IsNullOrEmpty(fields))
         {
            error = "No se especificaron valores de actualizacion o filtro.";
            return -1;
         }

         try
         {
            // fields.Substring(1) drops the first character of the Set list built by
            // AddUpdateParameter, so that text must start with a one-character separator.
            return ExecuteNonQuery("Update \"Tercero\" Set " + fields.Substring(1) + sql, parameters, conexion, out error);
         }
         catch (Exception e)
         {
            // The SQL is rebuilt here from the same pieces, so the logged text matches what was
            // sent.
            error = "Update \"Tercero\" Set " + fields.Substring(1) + sql + "\n" + e.Message + "\n" + e.StackTrace;
            return -1;
         }
      }

      /// <summary>
      /// Transactional twin of updateS above, with identical field selection and checks; only the
      /// ExecuteNonQuery overload differs.
      /// </summary>
      public static int updateS(Tercero objeto, Filtro filtro,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         Hashtable parameters = new Hashtable();
         string fields = string.Empty;
         string sql = string.Empty;

         if (objeto != null)
         {
            if (objeto.bSetCodigoTercero)
               AddUpdateParameter(parameters, "CodigoTercero", objeto.CodigoTercero, ref fields);
            if (objeto.bSetCodigoTipoPersona)
               AddUpdateParameter(parameters, "CodigoTipoPersona", objeto.CodigoTipoPersona, ref fields);
            if (objeto.bSetCodigoTipoRegimen)
               AddUpdateParameter(parameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen, ref fields);
            if (objeto.bSetCodigoTipoIdentificacion)
               AddUpdateParameter(parameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion, ref fields);
            if (objeto.bSetNumeroIdentificacion)
               AddUpdateParameter(parameters, "NumeroIdentificacion", objeto.NumeroIdentificacion, ref fields);
            if (objeto.bSetDV)
               AddUpdateParameter(parameters, "DV", objeto.DV, ref fields);
            if (objeto.bSetNombreTercero)
               AddUpdateParameter(parameters, "NombreTercero", objeto.NombreTercero, ref fields);
            if (objeto.bSetEmail)
               AddUpdateParameter(parameters, "Email", objeto.Email, ref fields);
            if (objeto.bSetEmailRespuesta)
               AddUpdateParameter(parameters, "EmailRespuesta", objeto.EmailRespuesta, ref fields);
            if (objeto.bSetCodigoActividadEconomica)
               AddUpdateParameter(parameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica, ref fields);
            if (objeto.bSetGranContribuyente)
               AddUpdateParameter(parameters, "GranContribuyente", objeto.GranContribuyente, ref fields);
            if (objeto.bSetEsAutoretenedor)
               AddUpdateParameter(parameters, "EsAutoretenedor", objeto.EsAutoretenedor, ref fields);
            if (objeto.bSetEsAgenteRetenedorIVA)
               AddUpdateParameter(parameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA, ref fields);
            if (objeto.bSetEsAgenteRetenedorICA)
               AddUpdateParameter(parameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA, ref fields);
            if (objeto.bSetEsAgenteRetenedorReteFuente)
               AddUpdateParameter(parameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente, ref fields);
            if (objeto.bSetUsuario)
               AddUpdateParameter(parameters, "Usuario", objeto.Usuario, ref fields);
            if (objeto.bSetEstado)
               AddUpdateParameter(parameters, "Estado", objeto.Estado, ref fields);
         }

         if (filtro != null)
         {
            foreach (Criterio criterio in filtro.criterios)
               AddWhereParameter(parameters, criterio, ref sql);
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
               sql = " Where " + filtro.criterioAvanzado + sql;
            else if (sql != string.Empty)
               sql = " Where " + sql.Substring(4);
         }

         if (string.IsNullOrEmpty(sql) || string.IsNullOrEmpty(fields))
         {
            error = "No se especificaron valores de actualizacion o filtro.";
            return -1;
         }

         try
         {
            return ExecuteNonQuery("Update \"Tercero\" Set " + fields.Substring(1) + sql, parameters, conexion, transaccion, out error);
         }
         catch (Exception e)
         {
            error = "Update \"Tercero\" Set " + fields.Substring(1) + sql + "\n" + e.Message + "\n" + e.StackTrace;
            return -1;
         }
      }

      /// <summary>
      /// Inserts outside any transaction; the cast throws before createS if the entity is not a
      /// Tercero.
      /// </summary>
      public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
      {
         return createS((Tercero)_objeto, conexion, out error);
      }

      public long create(IEntity _objeto, NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         return createS((Tercero)_objeto, conexion,transaccion, out error);
      }

      /// <summary>
      /// Inserts one Tercero and returns the helper's result, or -1 for a null object or a caught
      /// exception.
      /// </summary>
      public static long createS(Tercero objeto, NpgsqlConnection conexion, out string error)
      {
         if (objeto == null)
         {
            error = "No se especificaron valores de inserción.";
            return -1;
         }

         Hashtable parameters = new Hashtable();
         // All 18 columns are always listed, so unset properties are sent as whatever values the
         // object holds, not skipped as in updateS.
         string sql = "Insert Into \"Tercero\"(\"Id_Tercero\", \"CodigoTercero\", \"CodigoTipoPersona\", \"CodigoTipoRegimen\", \"CodigoTipoIdentificacion\", \"NumeroIdentificacion\", \"DV\", \"NombreTercero\", \"Email\", \"EmailRespuesta\", \"CodigoActividadEconomica\", \"GranContribuyente\", \"EsAutoretenedor\", \"EsAgenteRetenedorIVA\", \"EsAgenteRetenedorICA\", \"EsAgenteRetenedorReteFuente\", \"Usuario\", \"Estado\") Values (@Id_Tercero, @CodigoTercero, @CodigoTipoPersona, @CodigoTipoRegimen, @CodigoTipoIdentificacion, @NumeroIdentificacion, @DV, @NombreTercero, @Email, @EmailRespuesta, @CodigoActividadEconomica, @GranContribuyente, @EsAutoretenedor, @EsAgenteRetenedorIVA, @EsAgenteRetenedorICA, @EsAgenteRetenedorReteFuente, @Usuario, @Estado) ";

         // Id_Tercero is added even when null; the text below may drop its placeholder, leaving
         // this entry in the Hashtable.
         AddInsertParameter(parameters, "Id_Tercero", objeto.Id_Tercero);
         AddInsertParameter(parameters, "CodigoTercero", objeto.CodigoTercero);
         AddInsertParameter(parameters, "CodigoTipoPersona", objeto.CodigoTipoPersona);
         AddInsertParameter(parameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen);
         AddInsertParameter(parameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion);
         AddInsertParameter(parameters, "NumeroIdentificacion", objeto.NumeroIdentificacion);
         AddInsertParameter(parameters, "DV", objeto.DV);
         AddInsertParameter(parameters, "NombreTercero", objeto.NombreTercero);
         AddInsertParameter(parameters, "Email", objeto.Email);
         AddInsertParameter(parameters, "EmailRespuesta", objeto.EmailRespuesta);
         AddInsertParameter(parameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica);
         AddInsertParameter(parameters, "GranContribuyente", objeto.GranContribuyente);
         AddInsertParameter(parameters, "EsAutoretenedor", objeto.EsAutoretenedor);
         AddInsertParameter(parameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA);
         AddInsertParameter(parameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA);
         AddInsertParameter(parameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente);
         AddInsertParameter(parameters, "Usuario", objeto.Usuario);
         AddInsertParameter(parameters, "Estado", objeto.Estado);

         try
         {
            // A non-null id is inserted as given and the result of ExecuteNonQuery is returned.
            if (objeto.Id_Tercero != null)
               return ExecuteNonQuery(sql, parameters, conexion, out error);
            else
            {
               // With a null id, the id column and its placeholder are removed from the text and
               // "Returning" is appended so the database supplies the id; this depends on the
               // exact strings with their trailing commas, so reordering the column list would
               // break it.
               sql = sql.Replace("\"Id_Tercero\",", "").Replace("@Id_Tercero,", "") + "Returning \"Id_Tercero\"";
               // ExecuteNonQueryIdentity receives the Returning form, so its result is the path
               // for database-generated ids.
               return ExecuteNonQueryIdentity(sql, parameters, conexion, out error);
            }
         }
         catch (Exception e)
         {
            // For a null id the logged SQL is the rewritten Returning form, since sql was replaced
            // before the call.
            error = sql + "\n" + e.Message + "\n" + e.StackTrace;
            return -1;
         }
      }

      /// <summary>
      /// Same insert logic as the overload above, run inside the caller's transaction.
      /// </summary>
      public static long createS(Tercero objeto,NpgsqlConnection conexion, NpgsqlTransaction transaccion, out string error)
      {
         if (objeto == null)
         {
            error = "No se especificaron valores de inserción.";
            return -1;
         }

         Hashtable parameters = new Hashtable();
         string sql = "Insert Into \"Tercero\"(\"Id_Tercero\", \"CodigoTercero\", \"CodigoTipoPersona\", \"CodigoTipoRegimen\", \"CodigoTipoIdentificacion\", \"NumeroIdentificacion\", \"DV\", \"NombreTercero\", \"Email\", \"EmailRespuesta\", \"CodigoActividadEconomica\", \"GranContribuyente\", \"EsAutoretenedor\", \"EsAgenteRetenedorIVA\", \"EsAgenteRetenedorICA\", \"EsAgenteRetenedorReteFuente\", \"Usuario\", \"Estado\") Values (@Id_Tercero, @CodigoTercero, @CodigoTipoPersona, @CodigoTipoRegimen, @CodigoTipoIdentificacion, @NumeroIdentificacion, @DV, @NombreTercero, @Email, @EmailRespuesta, @CodigoActividadEconomica, @GranContribuyente, @EsAutoretenedor, @EsAgenteRetenedorIVA, @EsAgenteRetenedorICA, @EsAgenteRetenedorReteFuente, @Usuario, @Estado) ";

         AddInsertParameter(parameters, "Id_Tercero", objeto.Id_Tercero);
         AddInsertParameter(parameters, "CodigoTercero", objeto.CodigoTercero);
         AddInsertParameter(parameters, "CodigoTipoPersona", objeto.CodigoTipoPersona);
         AddInsertParameter(parameters, "CodigoTipoRegimen", objeto.CodigoTipoRegimen);
         AddInsertParameter(parameters, "CodigoTipoIdentificacion", objeto.CodigoTipoIdentificacion);
         AddInsertParameter(parameters, "NumeroIdentificacion", objeto.NumeroIdentificacion);
         AddInsertParameter(parameters, "DV", objeto.DV);
         AddInsertParameter(parameters, "NombreTercero", objeto.NombreTercero);
         AddInsertParameter(parameters, "Email", objeto.Email);
         AddInsertParameter(parameters, "EmailRespuesta", objeto.EmailRespuesta);
         AddInsertParameter(parameters, "CodigoActividadEconomica", objeto.CodigoActividadEconomica);
         AddInsertParameter(parameters, "GranContribuyente", objeto.GranContribuyente);
         AddInsertParameter(parameters, "EsAutoretenedor", objeto.EsAutoretenedor);
         AddInsertParameter(parameters, "EsAgenteRetenedorIVA", objeto.EsAgenteRetenedorIVA);
         AddInsertParameter(parameters, "EsAgenteRetenedorICA", objeto.EsAgenteRetenedorICA);
         AddInsertParameter(parameters, "EsAgenteRetenedorReteFuente", objeto.EsAgenteRetenedorReteFuente);
         AddInsertParameter(parameters, "Usuario", objeto.Usuario);
         AddInsertParameter(parameters, "Estado", objeto.Estado);

         try
         {
            if (objeto.Id_Tercero != null)
               return ExecuteNonQuery(sql, parameters, conexion, transaccion, out error);
            else
            {
               // Same rewrite as the non-transactional createS; both copies must change together
               // if the column list changes.
               sql = sql.Replace("\"Id_Tercero\",", "").Replace("@Id_Tercero,", "") + "Returning \"Id_Tercero\"";
               return ExecuteNonQueryIdentity(sql, parameters, conexion, transaccion, out error);
            }
         }
         catch (Exception e)
         {
            error = sql + "\n" + e.Message + "\n" + e.StackTrace;
            return -1;
         }
      }
   }
}
