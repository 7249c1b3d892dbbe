/*
 * Exercises ListaDALC against a PostgreSQL database through Npgsql. ListaTests covers create,
 * filtered listing, lookup by id, partial update and delete of Lista rows. ListaGenericaTests
 * covers the lookups that take a table name: DataTable listings, company filtering, min and max,
 * and custom SQL over Pais, EventoRadian and Lista. Each test marks the rows it writes with a
 * usuario from Unico and filters on it, so its assertions only see its own rows. Crear is the
 * shared setup: it inserts a Lista and reads it back, so later checks compare against stored
 * values.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using Xunit;

namespace WebFront.Tests
{
    /// <summary>The Lista table through ListaDALC: create, list, get, update and delete.</summary>
    public class ListaTests : Base
    {
        /// <summary>
        /// Builds an equality criterion on one Lista column; it is internal so ListaGenericaTests
        /// can reuse it through ListaDe.
        /// </summary>
        internal static Criterio Por(Lista.Elemento e, object valor)
        {
            return Lista.nuevoCriterio(e, Criterio.EOperadorBinario.Igual, valor);
        }

        /// <summary>Creates a Lista row marked with usuario and returns it as read back.</summary>
        internal static Lista Crear(string usuario, int n = 1)
        {
            string error;
            // Each value is derived from n so rows from one test differ: n = 2 gives CodigoLista
            // "C2", NombreLista "N2", Descripcion "D2" and Estado 12, which
            // CreateYGetListConFiltro checks column by column.
            Lista nueva = new Lista { TipoNumero = n, CodigoLista = "C" + n, NombreLista = "N" + n, Descripcion = "D" + n, Usuario = usuario, Estado = 10 + n };
            // Without an Id set, create returns the new row's id, which the read-back below must
            // match.
            long id = new ListaDALC().create(nueva, null, out error);
            SinError(error);
            // Filtering on both usuario and TipoNumero picks out the row just written even when
            // the test already made others with the same usuario; calling Crear twice with the
            // same usuario and n would make Assert.Single fail.
            List<Lista> leidas = ListaDALC.getListS(Filtro(Por(Lista.Elemento.Usuario, usuario), Por(Lista.Elemento.TipoNumero, n)), 0, 0, null, out error);
            SinError(error);
            Assert.Equal(id, Assert.Single(leidas).Id_Lista);
            // The row returned is the one read from the table, so callers get the stored Id_Lista
            // and values.
            return leidas[0];
        }

        [Fact]
        public void CreateYGetListConFiltro()
        {
            string error, usuario = Unico();
            Crear(usuario, 1);
            Crear(usuario, 2);
            // getList returns untyped items, hence the cast; the two criterios are combined, so
            // only the n = 2 row of this usuario matches.
            Lista leida = (Lista)Assert.Single(new ListaDALC().getList(Filtro(Por(Lista.Elemento.Usuario, usuario), Por(Lista.Elemento.CodigoLista, "C2")), 0, 0, null, out error));
            SinError(error);
            Assert.Equal(new object[] { 2, "C2", "N2", "D2", usuario, 12 }, new object[] { leida.TipoNumero, leida.CodigoLista, leida.NombreLista, leida.Descripcion, leida.Usuario, leida.Estado });
            Assert.NotNull(leida.Id_Lista);

            // A set Id is inserted as given.
            Assert.Equal(1, new ListaDALC().create(new Lista { Id_Lista = -leida.Id_Lista, Usuario = usuario }, null, out error));
            SinError(error);
            // With an Id set, create is expected to return 1 rather than an id, and getElement by
            // the negated id finds the row, so the given id was kept.
            Assert.Equal(usuario, ((Lista)new ListaDALC().getElement(-leida.Id_Lista.Value, null, out error)).Usuario);
            // A query that fails keeps the database's error.
            Assert.Null(ListaDALC.getListS(null, 0, 0, ConexionSinBase(), out error));
            // A failing connection makes getListS return null instead of throwing, and the out
            // error is expected to carry the database's message naming "no_existe".
            Assert.Contains("\"no_existe\"", error);
        }

        [Fact]
        public void GetElementPorId()
        {
            string error;
            Lista creada = Crear(Unico());
            // getElement by id also returns an untyped object, so the result is cast before its
            // fields are compared.
            Lista leida = (Lista)new ListaDALC().getElement(creada.Id_Lista.Value, null, out error);
            SinError(error);
            Assert.Equal(creada.Id_Lista, leida.Id_Lista);
            Assert.Equal(creada.Usuario, leida.Usuario);
        }

        [Fact]
        public void UpdatePorIdEscribeSoloLasColumnasAsignadas()
        {
            string error;
            Lista creada = Crear(Unico());
            // Descripcion is assigned null explicitly; the test expects that null to be written,
            // while columns never assigned keep their stored values.
            Assert.Equal(1, new ListaDALC().update(new Lista { NombreLista = "Otro", Descripcion = null }, creada.Id_Lista.Value, null, out error));
            SinError(error);
            Lista leida = ListaDALC.getElementS(Filtro(Por(Lista.Elemento.Id_Lista, creada.Id_Lista.Value)), null, out error);
            Assert.Equal("Otro", leida.NombreLista);
            Assert.Null(leida.Descripcion);
            Assert.Equal(new object[] { creada.TipoNumero, creada.CodigoLista, creada.Usuario, creada.Estado }, new object[] { leida.TipoNumero, leida.CodigoLista, leida.Usuario, leida.Estado });
            // An entity with nothing assigned is refused: update returns -1 and sets an error
            // instead of touching the row.
            Assert.Equal(-1, new ListaDALC().update(new Lista(), creada.Id_Lista.Value, null, out error));
            Assert.False(string.IsNullOrEmpty(error));
        }

        [Fact]
        public void DeletePorId()
        {
            string error;
            Lista creada = Crear(Unico());
            // delete by id returns the number of rows removed, here exactly 1.
            Assert.Equal(1, new ListaDALC().delete(creada.Id_Lista.Value, null, out error));
            SinError(error);
            // A missing row is not an error: getElement returns null and the error stays empty.
            Assert.Null(new ListaDALC().getElement(creada.Id_Lista.Value, null, out error));
            SinError(error);
        }

        /// <summary>A criterioAvanzado is ANDed with the criterios, as in every other select.</summary>
        [Fact]
        public void CriterioAvanzadoSeSumaALosCriterios()
        {
            string error, usuario = Unico();
            Crear(usuario, 1);
            Crear(usuario, 2);
            Filtro filtro = Filtro(Por(Lista.Elemento.CodigoLista, "C1"));
            // criterioAvanzado is SQL text with table-qualified quoted names; it is joined to the
            // criterios in the generated WHERE.
            filtro.criterioAvanzado = "\"Lista\".\"Usuario\" = '" + usuario + "'";
            // Only the C1 row of this usuario satisfies both parts; CodigoLista alone would also
            // match C1 rows made by other tests.
            Lista leida = Assert.Single(ListaDALC.getListS(filtro, 0, 0, null, out error));
            SinError(error);
            Assert.Equal("C1", leida.CodigoLista);
            // GetMaxCampoString applies the same filter, criterioAvanzado included, so the maximum
            // is "C1" even though this usuario also has "C2".
            Assert.Equal("C1", ListaDALC.GetMaxCampoString("Lista", "CodigoLista", filtro, null, out error));
            SinError(error);
        }
    }

    /// <summary>The generic lookups of ListaDALC over other tables.</summary>
    public class ListaGenericaTests : Base
    {
        private static Lista Crear(string usuario, int n = 1) { return ListaTests.Crear(usuario, n); }
        private static Filtro ListaDe(string usuario) { return Filtro(ListaTests.Por(Lista.Elemento.Usuario, usuario)); }

        /// <summary>
        /// Code and name are derived from usuario so each test's Pais row is distinct; create is
        /// expected to return a positive id.
        /// </summary>
        private static Pais NuevoPais(string usuario)
        {
            string error;
            Pais pais = new Pais { CodigoPais = "P" + usuario, NombrePais = "Nombre" + usuario, Usuario = usuario, Estado = 1 };
            Assert.True(new PaisDALC().create(pais, null, out error) > 0);
            SinError(error);
            return pais;
        }

        private static Filtro PaisDe(string usuario)
        {
            return Filtro(Pais.nuevoCriterio(Pais.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario));
        }

        /// <summary>
        /// Column names in table order, used to check exactly which columns a query returned.
        /// </summary>
        private static string[] Columnas(DataTable tabla)
        {
            return tabla.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
        }

        /// <summary>
        /// Arguments are evaluated left to right, so in calls like Fila(getList...(out error),
        /// error) the query has already set error before it is checked here.
        /// </summary>
        private static DataRow Fila(DataTable tabla, string error)
        {
            SinError(error);
            return Assert.Single(tabla.Rows.Cast<DataRow>());
        }

        [Fact]
        public void GetListDSDeUnCatalogo()
        {
            string error, usuario = Unico();
            NuevoPais(usuario);
            // The filter uses Usuario even though getListDS leaves that column out of its result.
            DataTable tabla = ListaDALC.getListDS("Pais", PaisDe(usuario), 0, 0, null, out error);
            Assert.Equal("Nombre" + usuario, Fila(tabla, error)["NombrePais"]);
            // getListDS on a catalog returns only the id, code, name and Estado columns, in this
            // order.
            Assert.Equal(new[] { "Id_Pais", "CodigoPais", "NombrePais", "Estado" }, Columnas(tabla));
        }

        [Fact]
        public void GetListCDSDaIdTablaCodigoYNombre()
        {
            string error, usuario = Unico();
            NuevoPais(usuario);
            // getListCDS renames the same four columns to the generic Id_Tabla, Codigo, Nombre and
            // Estado, so callers can treat any catalog alike.
            DataTable tabla = ListaDALC.getListCDS("Pais", PaisDe(usuario), 0, 0, null, out error);
            Assert.Equal("P" + usuario, Fila(tabla, error)["Codigo"]);
            Assert.Equal(new[] { "Id_Tabla", "Codigo", "Nombre", "Estado" }, Columnas(tabla));
        }

        [Fact]
        public void GetListSTablaCriterioConCondicionYSinElla()
        {
            string error, usuario = Unico();
            NuevoPais(usuario);
            // The condition is raw SQL given without a table prefix.
            DataRow fila = Fila(ListaDALC.getListSTablaCriterio("Pais", null, "\"Usuario\" = '" + usuario + "'", out error), error);
            Assert.Equal("P" + usuario, fila["CodigoPais"]);
            // An empty condition lists every row, so the row found above must be among them.
            DataTable todas = ListaDALC.getListSTablaCriterio("Pais", null, "", out error);
            SinError(error);
            Assert.Contains(todas.Rows.Cast<DataRow>(), f => f["Id_Pais"].Equals(fila["Id_Pais"]));
        }

        [Fact]
        public void GetListDSCTraeTodasLasColumnas()
        {
            string error, usuario = Unico();
            NuevoPais(usuario);
            // getListDSC returns every column, including Usuario, which getListDS leaves out.
            Assert.Equal(usuario, Fila(ListaDALC.getListDSC("Pais", PaisDe(usuario), 0, 0, null, out error), error)["Usuario"]);
        }

        [Fact]
        public void GetListDSConLasColumnasDelLlamador()
        {
            string error, usuario = Unico();
            NuevoPais(usuario);
            // The column list is SQL text, and the result holds exactly those columns in that
            // order.
            DataTable tabla = ListaDALC.getListDS("Pais", "\"NombrePais\", \"Usuario\"", PaisDe(usuario), 0, 0, null, out error);
            Assert.Equal(usuario, Fila(tabla, error)["Usuario"]);
            Assert.Equal(new[] { "NombrePais", "Usuario" }, Columnas(tabla));
        }

        /// <summary>Two EventoRadian rows of one usuario, each of its own company; returns the first company.</summary>
        private static string DosEmpresas(string usuario)
        {
            string error;
            // Creates companies "A"+usuario and "B"+usuario with events EA and EB, so a company
            // filter must drop one of the two rows.
            foreach (string n in new[] { "A", "B" })
                Assert.True(new EventoRadianDALC().create(new EventoRadian { CodigoEmpresa = n + usuario, CodigoEventoRadian = "E" + n, NombreEventoRadian = "Evento" + n, Usuario = usuario, Estado = 1 }, null, out error) > 0);
            return "A" + usuario;
        }

        private static Filtro EventoDe(string usuario)
        {
            return Filtro(EventoRadian.nuevoCriterio(EventoRadian.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario));
        }

        [Fact]
        public void GetListEmpresaDSDejaSoloLaEmpresa()
        {
            string error, usuario = Unico(), empresa = DosEmpresas(usuario);
            // Of this usuario's two rows, only company A's passes the empresa restriction.
            DataTable tabla = ListaDALC.getListEmpresaDS("EventoRadian", empresa, EventoDe(usuario), 0, 0, null, out error);
            DataRow fila = Fila(tabla, error);
            // Without a column list, CodigoEmpresa stays in the result.
            Assert.Equal(new object[] { "EA", "EventoA", empresa }, new[] { fila["CodigoEventoRadian"], fila["NombreEventoRadian"], fila["CodigoEmpresa"] });
        }

        /// <summary>The company column is added to the caller's columns only to filter, and dropped again.</summary>
        [Fact]
        public void GetListEmpresaDSConColumnasDelLlamador()
        {
            string error, usuario = Unico(), empresa = DosEmpresas(usuario);
            DataTable tabla = ListaDALC.getListEmpresaDS("EventoRadian", empresa, "\"NombreEventoRadian\"", EventoDe(usuario), 0, 0, null, out error);
            Assert.Equal("EventoA", Fila(tabla, error)[0]);
            // The company column used for filtering is not in the returned table.
            Assert.Equal(new[] { "NombreEventoRadian" }, Columnas(tabla));
        }

        /// <summary>The company column filters and is dropped; a table without one is listed whole.</summary>
        [Fact]
        public void GetListCDSEmpresaConYSinColumnaDeEmpresa()
        {
            string error, usuario = Unico(), empresa = DosEmpresas(usuario);
            // The result keeps the generic four columns while only company A's event passes.
            DataTable tabla = ListaDALC.getListCDSEmpresa("EventoRadian", empresa, EventoDe(usuario), 0, 0, null, out error);
            Assert.Equal("EA", Fila(tabla, error)["Codigo"]);
            Assert.Equal(new[] { "Id_Tabla", "Codigo", "Nombre", "Estado" }, Columnas(tabla));
            NuevoPais(usuario);
            // Pais has no company column, so the empresa argument is ignored and the usuario's
            // Pais row still comes back.
            Assert.Equal("P" + usuario, Fila(ListaDALC.getListCDSEmpresa("Pais", empresa, PaisDe(usuario), 0, 0, null, out error), error)["Codigo"]);
        }

        /// <summary>A query that fails returns null with the database's error.</summary>
        [Fact]
        public void ConsultaFallidaGuardaElErrorDeLaBase()
        {
            string error;
            NpgsqlConnection conexion = ConexionSinBase();
            // Each company overload, including the one with a column list, returns null and keeps
            // the database's message.
            Assert.Null(ListaDALC.getListEmpresaDS("EventoRadian", "A", null, 0, 0, conexion, out error));
            Assert.Contains("\"no_existe\"", error);
            Assert.Null(ListaDALC.getListCDSEmpresa("EventoRadian", "A", null, 0, 0, conexion, out error));
            Assert.Contains("\"no_existe\"", error);
            Assert.Null(ListaDALC.getListEmpresaDS("EventoRadian", "A", "\"NombreEventoRadian\"", null, 0, 0, conexion, out error));
            Assert.Contains("\"no_existe\"", error);
        }

        [Fact]
        public void GetMaxCampoElMayorY0EnTablaVacia()
        {
            string error;
            Lista creada = Crear(Unico());
            // With no filter the maximum Id_Lista is expected to be the row just inserted.
            Assert.Equal(creada.Id_Lista, ListaDALC.GetMaxCampo("Lista", "Id_Lista", null, out error));
            SinError(error);
            using (NpgsqlConnection conexion = Conexion())
            {
                conexion.Open();
                // A TEMP table exists only in this connection's session, so the same open conexion
                // must be passed to GetMaxCampo.
                new NpgsqlCommand("CREATE TEMP TABLE \"Vacia\" (\"Numero\" bigint)", conexion).ExecuteNonQuery();
                // An empty table gives 0 rather than null or an error.
                Assert.Equal(0, ListaDALC.GetMaxCampo("Vacia", "Numero", conexion, out error));
                SinError(error);
            }
        }

        [Fact]
        public void GetMinCampoElMenorY0SinFilas()
        {
            string error, usuario = Unico();
            Crear(usuario, 3);
            Crear(usuario, 2);
            // Of TipoNumero 3 and 2, the minimum is 2.
            Assert.Equal(2, ListaDALC.GetMinCampo("Lista", "TipoNumero", ListaDe(usuario), null, out error));
            SinError(error);
            // A fresh usuario has no rows, so the minimum falls back to 0.
            Assert.Equal(0, ListaDALC.GetMinCampo("Lista", "TipoNumero", ListaDe(Unico()), null, out error));
            SinError(error);
        }

        [Fact]
        public void GetMaxCampoStringConFiltro()
        {
            string error, usuario = Unico();
            Crear(usuario, 3);
            Crear(usuario, 5);
            // Values are compared as strings: "C5" beats "C3".
            Assert.Equal("C5", ListaDALC.GetMaxCampoString("Lista", "CodigoLista", ListaDe(usuario), null, out error));
            SinError(error);
        }

        [Fact]
        public void GetListDSCustomConsultaYEjecuta()
        {
            string error, usuario = Unico();
            Lista creada = Crear(usuario);
            // getListDSCustom runs any statement; an UPDATE yields a table with no rows, and its
            // change is seen by the SELECT that follows.
            Assert.Equal(0, ListaDALC.getListDSCustom("Update \"Lista\" Set \"NombreLista\" = 'Hecho' Where \"Usuario\" = '" + usuario + "'", 0, 0, null, out error).Rows.Count);
            SinError(error);
            DataTable tabla = ListaDALC.getListDSCustom("SELECT \"NombreLista\" FROM \"Lista\" WHERE \"Usuario\" = '" + usuario + "'", 0, 0, null, out error);
            Assert.Equal("Hecho", Fila(tabla, error)[0]);
        }

        [Fact]
        public void GetCasteoSQLYGetPalabraReservadaFormatoDanLoQueSeleccionaSuSQL()
        {
            string error, usuario = Unico();
            // The first argument takes the place of {0}, and the selected result comes back as a
            // string: "41" becomes CAST(41 AS integer) + 1, giving "42".
            Assert.Equal("42", ListaDALC.GetCasteoSQL("41", "CAST({0} AS integer) + 1", null, out error));
            SinError(error);
            NuevoPais(usuario);
            // Returns the first selected value of the filtered table as a string.
            Assert.Equal("Nombre" + usuario, ListaDALC.GetPalabraReservadaFormato("Pais", "\"NombrePais\"", PaisDe(usuario), null, out error));
            SinError(error);
        }
    }
}
