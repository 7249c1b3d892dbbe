/*
 * Reads and writes the "Lista" table in PostgreSQL, and also offers generic readers for any table
 * whose columns follow the pattern Id_<Table>, Codigo<Table>, Nombre<Table> and Estado. Most
 * methods follow the same path. They turn a Filtro's criteria into condition text plus parameters
 * in a Hashtable through AddWhereParameter, optionally put an advanced free-text condition in
 * front, and append the result to a SELECT, UPDATE or DELETE. The statement then runs through the
 * GetDataTable, ExecuteNonQuery, ExecuteScalar or ExecuteNonQueryIdentity helpers of BaseDALC.
 * Exceptions raised inside each try block are caught and reported through the out error string
 * alongside null, -1 or a fallback value. The instance methods serve the IDALC contract by casting
 * or building an Id_Lista filter and delegating to the static versions, while the Empresa variants
 * first probe a table's columns and then filter rows by company in memory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using Npgsql;
namespace WebFront
{
   /// <summary>
   /// Objeto de Acceso a Datos para la tabla Lista
   /// </summary>
   public class ListaDALC : BaseDALC, IDALC
   {
        /// <summary>
        /// Serves the IDALC list call by delegating to getListS, so the List&lt;Lista&gt; comes
        /// back typed as IList and null still signals failure.
        /// </summary>
        public IList getList(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
        {
            return ListaDALC.getListS(filtro, paginaInicial, registrosPagina, conexion, out error);
        }

      /// <summary>
      /// Retorna una lista de objetos del tipo Lista
      /// </summary>
      /// <param name="error">Error que puede retornar.</param>
      public static List<Lista> getListS(Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
      {
        // The Hashtable gathers whatever parameters AddWhereParameter registers for each criterion
        // and travels with the final text to GetDataTable, so it must be filled by the same loop
        // that builds _sql.
        Hashtable ht = new Hashtable();  
        string _sql = string.Empty;

	    // A null filter leaves _sql empty, so the query reads every row of Lista.
	    if (filtro != null) {
            // Each criterion appends its condition to _sql; the Substring(4) below relies on this
            // text opening with a four-character connector ahead of the first condition and cuts
            // it off.
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);
            // With an advanced condition, that free text heads the Where clause and the criteria
            // keep their connector so they chain after it: advanced text A followed by criteria
            // text C yields " Where A" + C.
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
       		    if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // The Where text, possibly empty, goes after the fixed list of seven columns, which are
        // what each row hands to Lista.getObject below.
        _sql = "Select \"Lista\".\"Id_Lista\", \"Lista\".\"TipoNumero\", \"Lista\".\"CodigoLista\", \"Lista\".\"NombreLista\", \"Lista\".\"Descripcion\", \"Lista\".\"Usuario\", \"Lista\".\"Estado\" From \"Lista\" " + _sql;

        try{

            List<Lista> lsLista = new List<Lista>();
            // When GetDataTable returns null, the method returns null at once and leaves error as
            // GetDataTable set it, so the caller sees the helper's message.
            DataTable dt = GetDataTable(_sql, ht, paginaInicial,registrosPagina, conexion, out error);
            if (dt == null) return null;
            foreach (DataRow row in dt.Rows)                
                lsLista.Add(Lista.getObject(row));

            // Success is signalled by clearing error, so callers can test it for emptiness; an
            // exception from the query or from getObject lands in the catch instead and yields
            // null.
            error =string.Empty;
            return lsLista;

        }catch(Exception ex){
            error =ex.Message;
            return null;
        }
        finally{
          
        }
      }

    /// <summary>
    /// Reads the four standard columns of any table named by Tabla and uses sql verbatim as the
    /// whole Where condition with no parameters; for Tabla "Pais" the columns are Id_Pais,
    /// CodigoPais, NombrePais and Estado.
    /// </summary>
    public static DataTable getListSTablaCriterio(string Tabla, NpgsqlConnection conexion, string sql, out string error)
    {
        Hashtable ht = new Hashtable();

        // An empty condition becomes 1=1 so the WHERE keyword written below still has a valid
        // operand and every row is returned.
        if (sql == "")
            sql = "1=1";

       
        string _sql = string.Format("SELECT \"{0}\".\"Id_{0}\", \"{0}\".\"Codigo{0}\", \"{0}\".\"Nombre{0}\", \"{0}\".\"Estado\" FROM \"{0}\" WHERE {1} ", Tabla, sql);

        try
        {

            // The Hashtable stays empty because the condition is raw text, and zeros are passed
            // for both paging arguments.
            return GetDataTable(_sql, ht, 0, 0, conexion, out error);

        }
        catch (Exception ex)
        {
            error = ex.Message;
            return null;
        }
        finally
        {

        }
    }

      /// <summary>
      /// retorna un DataTable generico
      /// </summary>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>Un datatable con los registros que devuelve la consulta.</returns>
      public static DataTable getListDS(string Tabla, Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
      {
        Hashtable ht = new Hashtable();  
        string _sql = string.Empty;

	    // The filter is turned into text exactly as in getListS; only the select list differs.
	    if (filtro != null) {
            foreach (Criterio item in filtro.criterios) 
                AddWhereParameter(ht, item, ref _sql);

          if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
      		    if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // {0} takes the table name and {1} the Where text; with Tabla "Pais" and no filter the
        // statement is SELECT "Pais"."Id_Pais", "Pais"."CodigoPais", "Pais"."NombrePais",
        // "Pais"."Estado" FROM "Pais".
        _sql = string.Format("SELECT \"{0}\".\"Id_{0}\", \"{0}\".\"Codigo{0}\", \"{0}\".\"Nombre{0}\", \"{0}\".\"Estado\" FROM \"{0}\"  {1} ",Tabla, _sql);
        try{


            return GetDataTable(_sql, ht, paginaInicial,registrosPagina, conexion, out error);

        }catch(Exception ex){
            error =ex.Message;
            return null;
        }
        finally{
          
        }
      }


    /// <summary>
    /// retorna un DataTable generico CUALQUIER TABLA
    /// </summary>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Un datatable con los registros que devuelve la consulta.</returns>
    public static DataTable getListDSC(string Tabla, Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;

        if (filtro != null)
        {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // Unlike getListDS this returns every column the table has, so only the table name has to
        // exist; the filter is composed the same way.
        _sql = string.Format("SELECT * FROM \"{0}\"  {1} ", Tabla, _sql);
        try
        {


            return GetDataTable(_sql, ht, paginaInicial, registrosPagina, conexion, out error);

        }
        catch (Exception ex)
        {
            error = ex.Message;
            return null;
        }
        finally
        {

        }
    }


    /// <summary>
    /// retorna un DataTable generico
    /// </summary>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Un datatable con los registros que devuelve la consulta.</returns>
    public static DataTable getListCDS(string Tabla, Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;

        if (filtro != null)
        {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // The aliases give the fixed names Id_Tabla, Codigo and Nombre whatever the table, so one
        // consumer can bind results from different tables; Estado keeps its own name.
        _sql = string.Format("SELECT \"{0}\".\"Id_{0}\" as \"Id_Tabla\", \"{0}\".\"Codigo{0}\" as \"Codigo\", \"{0}\".\"Nombre{0}\" as \"Nombre\", \"{0}\".\"Estado\" FROM \"{0}\" {1} ", Tabla, _sql);
        try
        {


            return GetDataTable(_sql, ht, paginaInicial, registrosPagina, conexion, out error);

        }
        catch (Exception ex)
        {
            error = ex.Message;
            return null;
        }
        finally
        {

        }
    }

    /// <summary>
    /// retorna un DataTable generico y filtra por el campo empresa.
    /// </summary>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Un datatable con los registros que devuelve la consulta.</returns>
    public static DataTable getListEmpresaDS(string Tabla, string CodigoEmpresa, Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
      {
        Hashtable ht = new Hashtable();  
        string _sql = string.Empty;
        string strSelect;

	    if (filtro != null) {
            foreach (Criterio item in filtro.criterios) 
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
      		    if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // The probe asks for rows whose Id_<Tabla> is -1; only the column schema of its result is
        // used, to learn whether the table carries a company column.
        strSelect = string.Format("SELECT * FROM \"{0}\" where \"{0}\".\"Id_{0}\"=-1 ", Tabla);

        // aqui valida si trae el campo o no
        string campoempresa = "";
        // Any failure in the probe, including a null table from GetDataTable, is swallowed and
        // leaves campoempresa empty, so the query below falls back to the four standard columns
        // with no company filter.
        try
        {
            DataTable dt = GetDataTable(strSelect, ht, paginaInicial, registrosPagina, conexion, out error);

            // DataColumnCollection.Contains matches names without regard to case, so "EMPRESA"
            // also finds a column named Empresa; CodigoEmpresa is tested second and wins when both
            // columns exist.
            if (dt.Columns.Contains("EMPRESA"))
            {

                dt.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);

                campoempresa = "Empresa";
            }


            if (dt.Columns.Contains("CODIGOEMPRESA"))
            {

                dt.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);

                campoempresa = "CodigoEmpresa";
            }

        }
        catch (Exception){
            
        }

        // When a company column exists it is added as a fifth column so the in-memory filter below
        // has something to test; with Tabla "Pais" and campoempresa "Empresa", "Pais"."Empresa"
        // follows Estado.
        if (campoempresa != "")
            strSelect = string.Format("SELECT \"{0}\".\"Id_{0}\", \"{0}\".\"Codigo{0}\", \"{0}\".\"Nombre{0}\", \"{0}\".\"Estado\" , \"{0}\".\"{2}\" FROM \"{0}\" {1} ", Tabla, _sql, campoempresa);
        else
            strSelect = string.Format("SELECT \"{0}\".\"Id_{0}\", \"{0}\".\"Codigo{0}\", \"{0}\".\"Nombre{0}\", \"{0}\".\"Estado\" FROM \"{0}\" {1} ", Tabla, _sql);

        try{

            DataTable dt = GetDataTable(strSelect, ht, paginaInicial, registrosPagina, conexion, out error);
            if (dt == null) return null;

            // The company filter is applied to the DataView after loading, so any paging done by
            // GetDataTable counts rows before filtering and a page can hold fewer matching rows; a
            // CodigoEmpresa filter replaces an Empresa one.
            if (dt.Columns.Contains("Empresa"))
                dt.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);

            if (dt.Columns.Contains("CodigoEmpresa"))
                dt.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);

            // ToTable(true) copies only the rows visible through the filter and drops duplicate
            // rows into a new table; the company column stays in the result here.
            dt = dt.DefaultView.ToTable(true);
            return dt;

        }
        catch(Exception ex){
            error =ex.Message;
            return null;
        }
        finally{
          
        }
      }

      /// <summary>
      /// retorna un DataTable generico con los campos indicados..
      /// </summary>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>Un datatable con los registros que devuelve la consulta.</returns>
      public static DataTable getListDS(string Tabla,string campos, Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
      {
        Hashtable ht = new Hashtable();  
        string _sql = string.Empty;

	    if (filtro != null) {
            foreach (Criterio item in filtro.criterios) 
                AddWhereParameter(ht, item, ref _sql);

          if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
      		    if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // campos goes in verbatim as the select list, so it can hold quoted names or expressions;
        // only the table name is quoted by this method.
        _sql = string.Format("SELECT {1} FROM \"{0}\" {2} ",Tabla,campos, _sql);
        try{
            return GetDataTable(_sql, ht, paginaInicial,registrosPagina, conexion, out error);

        }catch(Exception ex){
            error =ex.Message;
            return null;
        }
        finally{
          
        }
      }

    /// <summary>
    /// Runs caller-written SQL. Text containing "select" or "exec" in any letter case goes to
    /// GetDataTable with no parameters; anything else goes to ExecuteNonQuery.
    /// </summary>
    public static DataTable getListDSCustom(string sqlSelect, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
        try
        {
            DataTable dt = new DataTable();
            // The test is a substring match on the lowered text, so any statement that contains
            // either word anywhere, even inside a literal, takes the query path.
            if (sqlSelect.ToLower().Contains("select") || sqlSelect.ToLower().Contains("exec"))
                dt = GetDataTable(sqlSelect, null, paginaInicial, registrosPagina, conexion, out error);
            else
                ExecuteNonQuery(sqlSelect, null, conexion, out error);

            // After a non-query the caller gets the empty DataTable created above rather than
            // null, and the affected-row count from ExecuteNonQuery is not returned.
            return dt;

        }
        catch (Exception ex)
        {
            error = ex.Message;
            return null;
        }

    }
      /// <summary>
      /// Forwards an existing filter to getElementS for the IDALC contract.
      /// </summary>
      public IEntity getElement(Filtro filtro, NpgsqlConnection conexion, out string error)
      {
        return getElementS(filtro, conexion, out error);
      }

      /// <summary>
      /// Looks up one Lista by primary key by building a single Id_Lista equality criterion.
      /// </summary>
      public IEntity getElement(long idFiltro, NpgsqlConnection conexion, out string error)
      {
          Filtro filtro = new Filtro();
	      filtro.criterios.Add(Lista.nuevoCriterio(Lista.Elemento.Id_Lista
		  ,Criterio.EOperadorBinario.Igual, idFiltro));

        return getElementS(filtro,conexion,out error);
      }

      /// <summary>
      /// Retorna un objeto Lista de base de datos
      /// </summary>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>Un objeto con las caracteristicas dadas.
      /// En caso de error o no encontrarlo retorna NULL</returns>
      public static Lista getElementS(Filtro filtro, NpgsqlConnection conexion, out string error)
      {
        Hashtable ht = new Hashtable();  
        string _sql = string.Empty;

	    if (filtro != null) {
            foreach (Criterio item in filtro.criterios) 
                AddWhereParameter(ht, item, ref _sql);

          if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
      		    if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        _sql = "Select \"Lista\".\"Id_Lista\", \"Lista\".\"TipoNumero\", \"Lista\".\"CodigoLista\", \"Lista\".\"NombreLista\", \"Lista\".\"Descripcion\", \"Lista\".\"Usuario\", \"Lista\".\"Estado\" From \"Lista\" " + _sql;

        try
		{
            
            error = string.Empty;
            DataTable dt = GetDataTable(_sql, ht, 0, 0, conexion, out error);
            // A row is converted only when the query yields exactly one; zero rows or several
            // matches both reach the null return below, with error holding whatever GetDataTable
            // reported.
            if (dt!=null && dt.Rows.Count ==1)
			      return Lista.getObject(dt.Rows[0]);

		}catch(Exception ex){
			// On an exception the message is kept and control falls through to the shared null
			// return.
			error =ex.Message;
		}
	    finally{
		}

	    return null;
      }

      /// <summary>
      /// Actualiza Lista de base de datos
      /// </summary>
      /// <param name="objeto">Objeto Lista con los valores para actualizar el registro.</param>
      /// <param name="filtro">Identificador del registro para la sentencia Where.</param>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>Numero de registros actualizados.
      /// En caso de error retorna -1</returns>
      public int update(IEntity _objeto, long idFiltro, NpgsqlConnection conexion, out string error)
      {
        // Targets one row by Id_Lista; the cast to Lista below sits outside any try, so passing
        // another IEntity type throws InvalidCastException to the caller instead of returning -1.
        Filtro filtro = new Filtro();
	    filtro.criterios.Add(Lista.nuevoCriterio(Lista.Elemento.Id_Lista
		  ,Criterio.EOperadorBinario.Igual, idFiltro));
        return updateS((Lista)_objeto, filtro,conexion, out error);
      }

      /// <summary>
      /// Deletes the single row whose Id_Lista equals idFiltro and returns what deleteS returns.
      /// </summary>
      public int delete(long idFiltro, NpgsqlConnection conexion, out string error)
      {
            Filtro filtro = new Filtro();
	        filtro.criterios.Add(Lista.nuevoCriterio(Lista.Elemento.Id_Lista
		      ,Criterio.EOperadorBinario.Igual,idFiltro));
            return deleteS(filtro,conexion, out error);
      }
      /// <summary>
      /// Passes the caller's filter straight to deleteS, which refuses an empty one.
      /// </summary>
      public int delete(Filtro filtro, NpgsqlConnection conexion, out string error)
      {
        return deleteS(filtro,conexion, out error);
      }
      
      /// <summary>
      /// Borra Lista de base de datos basado en los criterios definidos en el filtro
      /// </summary>
      /// <param name = "Filtro">Filtro para eliminar Lista.</param>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>Número de registros eliminados. En caso de error retorna -1</returns>
      public static int deleteS(Filtro filtro, NpgsqlConnection conexion, out string error)
      {

        Hashtable ht = new Hashtable();
	    string _sql = string.Empty;

        if (filtro != null) {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            // Here the pieces are prefixed with " And " rather than " Where ", because the
            // statement below writes Where itself after trimming once more.
            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " And " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " And " + _sql.Substring(4);
        }
        // An empty condition is refused so no Delete without a Where clause is issued; a null
        // filter, or one with no criteria and no advanced text, ends here with -1.
        if (_sql == string.Empty) {
            error = "No se especificaron valores de filtro.";
            return -1;
        }
        // Substring(4) strips " And" and leaves one space; criteria text C becomes Delete From
        // "Lista" Where  C, with the advanced condition first when there is one.
        _sql = "Delete From \"Lista\" Where " + _sql.Substring(4);
        try
		{
            
            // The result of ExecuteNonQuery is handed back unchanged as the count of deleted rows.
            return ExecuteNonQuery(_sql, ht, conexion, out error);		
		}catch(Exception ex){
			error =ex.Message;
            return -1;
		}
	    finally{
		}
      }

      /// <summary>
      /// Actualiza Lista de base de datos
      /// </summary>
      /// <param name="objeto">Objeto Lista con los valores para actualizar el registro.</param>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>Numero de registros actualizados. 
      /// En caso de error retorna -1</returns>
      /// <remarks>Las columnas actualizables son:
        /// TipoNumero, CodigoLista, NombreLista, Descripcion, Usuario, Estado</remarks>
      public  int update(IEntity _objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
      {
	// The cast is outside any try, so a non-Lista entity throws InvalidCastException rather than
	// producing -1.
	return updateS((Lista)_objeto, filtro, conexion, out error);
      }

      /// <summary>
      /// Actualiza Lista de base de datos
      /// </summary>
      /// <param name="objeto">Objeto Lista con los valores para actualizar el registro.</param>
      /// <param name = "Filtro">Filtro para actualizar los registornumeross de Lista.</param>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>Numero de registros actualizados. 
      /// En caso de error retorna -1</returns>
      /// <remarks>Las columnas actualizables son:
      ///  TipoNumero, CodigoLista, NombreLista, Descripcion, Usuario, Estado</remarks>
      public static int updateS(Lista objeto, Filtro filtro, NpgsqlConnection conexion, out string error)
      {
        Hashtable ht = new Hashtable();
	    string paramUpd = string.Empty;
	    string paramWhere = string.Empty;

        // Only properties whose bSet flag is on become assignments, so a partly filled Lista
        // updates just those columns; a null object yields no assignments and the call is refused
        // below.
        if (objeto != null) {
            if(objeto.bSetTipoNumero)
           		AddUpdateParameter(ht, "TipoNumero", objeto.TipoNumero, ref paramUpd);
            if(objeto.bSetCodigoLista)
           		AddUpdateParameter(ht, "CodigoLista", objeto.CodigoLista, ref paramUpd);
            if(objeto.bSetNombreLista)
           		AddUpdateParameter(ht, "NombreLista", objeto.NombreLista, ref paramUpd);
            if(objeto.bSetDescripcion)
           		AddUpdateParameter(ht, "Descripcion", objeto.Descripcion, ref paramUpd);
            if(objeto.bSetUsuario)
           		AddUpdateParameter(ht, "Usuario", objeto.Usuario, ref paramUpd);
            if(objeto.bSetEstado)
           		AddUpdateParameter(ht, "Estado", objeto.Estado, ref paramUpd);
        }

        // The condition is composed with " Where " exactly as in the read methods, so it can be
        // appended to the Set list as it is.
        if (filtro != null) {
            foreach (Criterio item in filtro.criterios) 
                AddWhereParameter(ht, item, ref paramWhere);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                paramWhere = " Where " + filtro.criterioAvanzado + paramWhere;
            else
      		    if (paramWhere != string.Empty) paramWhere = " Where " + paramWhere.Substring(4);
        }
        // Both an assignment list and a condition are required; otherwise -1 is returned before
        // any SQL is sent, so no update of every row can come from an empty filter.
        if (string.IsNullOrEmpty(paramUpd) || string.IsNullOrEmpty(paramWhere)) {
            error = "No se especificaron valores de actualizacion o filtro.";
            return -1;
        }

       
          // Substring(1) drops the single leading character that precedes the first assignment in
          // paramUpd, and paramWhere already begins with " Where ".
          string sql = "Update \"Lista\" Set " + paramUpd.Substring(1) + paramWhere;
          try
		{
           
            return ExecuteNonQuery(sql, ht, conexion, out error);		
		}catch(Exception ex){
			error =ex.Message;
            return -1;
		}
	    finally{
		}
      }

      /// <summary>
      /// Inserta un objeto Lista en bases de datos
      /// </summary>
      /// <param name="objeto">Objeto que almacena la informacion de Lista a 
      /// insertar en base de datos.</param>
      /// <param name="error">Error que puede retornar.</param>
      /// <returns>El id del objeto que se esta insertando o -1 en caso de error</returns>
      public long create(IEntity _objeto, NpgsqlConnection conexion, out string error)
      {
	// The cast sits outside any try, so a non-Lista entity throws instead of returning -1.
	return createS((Lista)_objeto,conexion,  out error);
      }
      /// <summary>
      /// Inserts one Lista row and passes all seven properties as parameters, whatever their bSet
      /// flags say.
      /// </summary>
      public static long createS(Lista objeto, NpgsqlConnection conexion, out string error)
      {
          // A null object is rejected with -1 before any statement is built.
          if (objeto == null)
          {
              error = "No se especificaron valores de inserción.";
              return -1;
          }
        
        
          Hashtable ht = new Hashtable();

           
            string sql="Insert Into \"Lista\"(\"Id_Lista\", \"TipoNumero\", \"CodigoLista\", \"NombreLista\", \"Descripcion\", \"Usuario\", \"Estado\") "
            +" Values (@Id_Lista, @TipoNumero, @CodigoLista, @NombreLista, @Descripcion, @Usuario, @Estado) ";
   AddInsertParameter(ht, "Id_Lista",objeto.Id_Lista);
   AddInsertParameter(ht, "TipoNumero",objeto.TipoNumero);
   AddInsertParameter(ht, "CodigoLista",objeto.CodigoLista);
   AddInsertParameter(ht, "NombreLista",objeto.NombreLista);
   AddInsertParameter(ht, "Descripcion",objeto.Descripcion);
   AddInsertParameter(ht, "Usuario",objeto.Usuario);
   AddInsertParameter(ht, "Estado",objeto.Estado);
            try
            {
                // A supplied Id_Lista is inserted as given, and the method then returns
                // ExecuteNonQuery's result rather than the id.
                if(objeto.Id_Lista !=null)
                return ExecuteNonQuery(sql, ht, conexion, out error);

                // Without an id, the column name and its placeholder are cut from the text so no
                // key is supplied, and Returning lets ExecuteNonQueryIdentity hand back the new
                // value: Insert Into "Lista"( "TipoNumero", ...) Values ( @TipoNumero, ...)
                // Returning "Id_Lista".
                sql = sql.Replace("\"Id_Lista\",", "").Replace("@Id_Lista,", "") + "Returning \"Id_Lista\"";
                return ExecuteNonQueryIdentity(sql, ht, conexion, out error);
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return -1;
            }
            finally
            {
            }
   }

    /// <summary>
    /// retorna un DataTable generico
    /// </summary>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Un datatable con los registros que devuelve la consulta.</returns>
    public static DataTable getListCDSEmpresa(string Tabla,string CodigoEmpresa, Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;
        string strSelect;

        if (filtro != null)
        {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }


        // Same schema probe as getListEmpresaDS: the result of the Id_<Tabla> = -1 query is used
        // only for its column names.
        strSelect = string.Format("SELECT * FROM \"{0}\"  where \"{0}\".\"Id_{0}\"=-1 ", Tabla);

        // aqui valida si trae el campo o no
        string campoempresa = "";
        try
        {
            DataTable dt = GetDataTable(strSelect, ht, paginaInicial, registrosPagina, conexion, out error);

            // "EMPRESA" matches Empresa regardless of case; CodigoEmpresa is tested second and
            // overrides it when both exist, and a failed probe leaves campoempresa empty.
            if (dt.Columns.Contains("EMPRESA"))
            {

                
                    

                    dt.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);
               

                campoempresa = "Empresa";
            }


            if (dt.Columns.Contains("CodigoEmpresa"))
            {

                dt.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);
             
                campoempresa = "CodigoEmpresa";


            }

           
        }
        catch (Exception)
        {
         
        }

        // The flag records whether a company column was found, so the column added only for
        // filtering can be removed after the in-memory filter runs.
        bool bExisteEmpresa = (campoempresa != "");
        // The plain aliased query is built first and replaced when a company column was found,
        // which adds that column as a fifth field after Estado.
        strSelect = string.Format("SELECT \"{0}\".\"Id_{0}\" as \"Id_Tabla\", \"{0}\".\"Codigo{0}\" as \"Codigo\", \"{0}\".\"Nombre{0}\" as \"Nombre\", \"{0}\".\"Estado\" FROM \"{0}\" {1} ", Tabla, _sql);

        if (!string.IsNullOrEmpty(campoempresa))
            strSelect = string.Format("SELECT \"{0}\".\"Id_{0}\" as \"Id_Tabla\", \"{0}\".\"Codigo{0}\" as \"Codigo\", \"{0}\".\"Nombre{0}\" as \"Nombre\", \"{0}\".\"Estado\", \"{0}\".\"{2}\" FROM \"{0}\" {1} ", Tabla, _sql, campoempresa);

        try
        {


            DataTable dt = GetDataTable(strSelect, ht, paginaInicial, registrosPagina, conexion, out error);
            if (dt == null) return null;

            if (dt.Columns.Contains("Empresa"))
                dt.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);

            if (dt.Columns.Contains("CodigoEmpresa"))
                dt.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);

            // Only rows visible through the company filter are copied, with duplicate rows
            // dropped.
            dt = dt.DefaultView.ToTable(true);

            // Removing the company column restores the four aliased columns that getListCDS
            // returns, now limited to the given company.
            if (bExisteEmpresa)
                dt.Columns.Remove(campoempresa);

            return dt;

        }
        catch (Exception ex)
        {
            error = ex.Message;
            return null;
        }
        finally
        {

        }
    }

    /// <summary>
    /// retorna un DataTable generico y filtra por el campo empresa.
    /// </summary>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Un datatable con los registros que devuelve la consulta.</returns>
    public static DataTable getListEmpresaDS(string strtabla, string CodigoEmpresa, string campos, Filtro filtro, int paginaInicial, int registrosPagina, NpgsqlConnection conexion, out string error)
    {
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;
        string strSelect;

        if (filtro != null)
        {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // Probes the table's columns with the same Id_<Tabla> = -1 query; a failure leaves
        // campoempresa empty.
        strSelect = string.Format("SELECT * FROM \"{0}\"  where \"{0}\".\"Id_{0}\"=-1 ", strtabla);

        // aqui valida si trae el campo o no
        string campoempresa = "";
        try
        {
            DataTable dt = GetDataTable(strSelect, ht, paginaInicial, registrosPagina, conexion, out error);

            if (dt.Columns.Contains("EMPRESA"))
            {

                dt.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);

                campoempresa = "Empresa";
            }


            if (dt.Columns.Contains("CodigoEmpresa"))
            {

                dt.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);

                campoempresa = "CodigoEmpresa";
            }

        }
        catch (Exception)
        {

        }

        // bExisteEmpresa starts true and turns false only when the company column had to be
        // appended, so only an appended column is removed afterwards.
        bool bExisteEmpresa = true;
        // This is a plain substring search: campos containing CodigoEmpresa also counts as
        // containing Empresa, and when campoempresa is empty IndexOf returns 0 so nothing is
        // appended. For example, "\"Nombre\"" with "Empresa" becomes "\"Nombre\",\"Empresa\"".
        if (campos.IndexOf( campoempresa) == -1)
        {
            campos = campos + ",\"" + campoempresa + "\"";
            bExisteEmpresa = false;

        }

        // campos goes in verbatim, now including the company column when it was missing, so the
        // filter below can see it.
        strSelect = string.Format("Select {0}  from \"{1}\" {2} ", campos, strtabla, _sql);
        try
        {
            DataTable dt = GetDataTable(strSelect, ht, paginaInicial, registrosPagina, conexion, out error);
            if (dt == null) return null;

            if (dt.Columns.Contains("Empresa"))
                dt.DefaultView.RowFilter = string.Format("Empresa='{0}'", CodigoEmpresa);

            if (dt.Columns.Contains("CodigoEmpresa"))
                dt.DefaultView.RowFilter = string.Format("CodigoEmpresa='{0}'", CodigoEmpresa);

            dt = dt.DefaultView.ToTable(true);

            // Only a column appended for filtering is dropped, so the caller receives exactly the
            // fields requested.
            if (!bExisteEmpresa)
                dt.Columns.Remove(campoempresa);

            return dt;

        }
        catch (Exception ex)
        {
            error = ex.Message;
            return null;
        }
        finally
        {

        }
    }

      /// <summary>
      /// Returns the largest value of a numeric column over the whole table with no filter;
      /// COALESCE turns an empty table into 0, and -1 comes back when the query or the conversion
      /// to long fails.
      /// </summary>
      public static long GetMaxCampo( string Tabla, string Campo, NpgsqlConnection conexion, out string error){           
        string sql = string.Format("Select COALESCE(Max(\"{0}\"),0) From \"{1}\" ", Campo, Tabla);        

        Hashtable ht = new Hashtable();
        try {
            return Convert.ToInt64(ExecuteScalar(sql, ht, conexion, out error)); 
        }catch(Exception ex){
            error =ex.Message;
            return -1;
        }
		finally{
		}
	}

    /// <summary>
    /// retorna un campo de tipo maximo en un campo de tipo string.
    /// </summary>
    /// <param name="Tabla">Tabla.</param>
    /// <param name="Campo">Campo.</param>
    /// <param name="filtro">Filtro de la consulta del maximo</param>
    /// <param name="conexion">conexion.</param>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Un campo String maximo que retorna.</returns>
    public static string GetMaxCampoString(string Tabla, string Campo,Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;

        if (filtro != null)
        {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);

        }


        // Unlike GetMaxCampo there is no COALESCE, so with no matching row the scalar is a
        // database null rather than a value; failure is reported as the text "-1".
        string sql = string.Format("Select Max(\"{0}\") From \"{1}\" {2}", Campo, Tabla, _sql);

        
        try
        {
            return Convert.ToString(ExecuteScalar(sql, ht, conexion, out error));
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return "-1";
        }
        finally
        {
        }
    }

    /// <summary>
    /// retorna un campo de tipo minimo.
    /// </summary>
    /// <param name="Tabla">Tabla.</param>
    /// <param name="Campo">Campo.</param>
    /// <param name="filtro">Filtro de la consulta del minimo</param>
    /// <param name="conexion">conexion.</param>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Un campo Numerico minimo que retorna.</returns>
    public static long GetMinCampo(string Tabla, string Campo,Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;

        if (filtro != null)
        {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }


        // COALESCE makes a table or filter with no matching row return 0 instead of null, so
        // Convert.ToInt64 has a number to convert; failure returns -1.
        string sql = string.Format("Select COALESCE(Min(\"{0}\"),0) From \"{1}\"  {2}", Campo, Tabla, _sql);
        

        try
        {
            return Convert.ToInt64(ExecuteScalar(sql, ht, conexion, out error));
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return -1;
        }
        finally
        {
        }
    }


    /// <summary>
    /// Evaluates one expression on the server: every "{0}" in TipoDato is replaced by Dato and the
    /// result is selected with no FROM. For example, "CAST({0} AS integer)" with Dato "'7'" runs
    /// Select CAST('7' AS integer) and returns "7".
    /// </summary>
    public static string GetCasteoSQL(string Dato, string TipoDato, NpgsqlConnection conexion, out string error)
    {
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;
        // The substitution uses Replace before Format, so braces in Dato cannot disturb the Format
        // call, which only inserts the finished text as an argument.
        TipoDato = TipoDato.Replace("{0}", Dato);
      
        string sql = string.Format("Select {0} ", TipoDato);

        try
        {
            return Convert.ToString(ExecuteScalar(sql, ht, conexion, out error));
        }
        catch (Exception ex)
        {
            error = ex.Message;
            // Failure returns the text "0", with the message in error.
            return "0";
        }
        finally
        {
        }
    }

    /// <summary>
    /// retorna un campo con los resultados de la consulta y le aplica el formato para que no tenga palabras reservadas
    /// </summary>
    /// <param name="Tabla">Tabla.</param>
    /// <param name="Campo">Campo.</param>
    /// <param name="filtro">Filtro de la consulta </param>
    /// <param name="conexion">conexion.</param>
    /// <param name="error">Error que puede retornar.</param>
    /// <returns>Foramto SQL que retorna.</returns>
    public static string GetPalabraReservadaFormato(string Tabla, string Campo, Filtro filtro, NpgsqlConnection conexion, out string error)
    {
        // The empty resultado is the value handed back when the query throws.
        string resultado = "";
        Hashtable ht = new Hashtable();
        string _sql = string.Empty;

        if (filtro != null)
        {
            foreach (Criterio item in filtro.criterios)
                AddWhereParameter(ht, item, ref _sql);

            if (!string.IsNullOrEmpty(filtro.criterioAvanzado))
                _sql = " Where " + filtro.criterioAvanzado + _sql;
            else
                if (_sql != string.Empty) _sql = " Where " + _sql.Substring(4);
        }

        // Campo goes in verbatim as the select list, so it can be any expression; the scalar call
        // returns the value that ExecuteScalar yields, converted to text.
        _sql = string.Format("SELECT {1} FROM \"{0}\" {2} ", Tabla, Campo, _sql);
        try
        {
            return Convert.ToString(ExecuteScalar(_sql, ht, conexion, out error));
        }
        catch (Exception ex)
        {
            error = ex.Message;
            return resultado;
        }
        finally
        {
        }
        
    }

   }
}
