/*
 * Tests the shared layer under every DALC through PaisDALC: how criterios, criterioAvanzado and
 * paging shape selects; which creates, updates and deletes are refused; how transactions and the
 * static CadenaConexion decide the connection used; plus ConsecutivoDALC.siguienteIdS and
 * BaseDALC.CopiaTabla. xUnit builds a new instance per test, so each test gets its own usuario.
 * TresPaises, DelUsuario and Estados all work on that usuario, and Estados returns sorted Estado
 * values so row order never matters. Tests that change CadenaConexion restore it in finally
 * because later calls read it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using Xunit;

namespace WebFront.Tests
{
    /// <summary>
    /// What every DALC rests on: BaseDALC's criteria, paging, refusals, transactions and shared
    /// connection, ConsecutivoDALC and CopiaTabla. Run through PaisDALC, as a caller would.
    /// </summary>
    public class NucleoTests : Base
    {
        private readonly PaisDALC dalc = new PaisDALC();
        private readonly string usuario = Unico();

        /// <summary>Three Pais rows of this test's usuario, Estado 1, 2 and 3; the third has no NombrePais.</summary>
        private void TresPaises()
        {
            string error;
            foreach (int estado in new[] { 1, 2, 3 })
                Assert.True(dalc.create(new Pais { CodigoPais = "P" + estado, NombrePais = estado == 3 ? null : "Nombre" + estado, Usuario = usuario, Estado = estado }, null, out error) > 0);
        }

        private Criterio DelUsuario()
        {
            return Pais.nuevoCriterio(Pais.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }

        private int?[] Estados(params Criterio[] criterios)
        {
            string error;
            // The usuario criterion is put first, so every query only sees this test's rows; no
            // connection or transaction is passed.
            List<Pais> lista = PaisDALC.getListS(Filtro(criterios.Prepend(DelUsuario()).ToArray()), 0, 0, null, null, out error);
            SinError(error);
            return lista.Select(p => p.Estado).OrderBy(e => e).ToArray();
        }

        [Fact]
        public void CadaOperadorFiltraComoDice()
        {
            TresPaises();
            Assert.Equal(new int?[] { 1, 3 }, Estados(Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.Diferente, 2)));
            Assert.Equal(new int?[] { 3 }, Estados(Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.Mayor, 2)));
            Assert.Equal(new int?[] { 2, 3 }, Estados(Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.MayorIgual, 2)));
            Assert.Equal(new int?[] { 1 }, Estados(Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.Menor, 2)));
            Assert.Equal(new int?[] { 1, 2 }, Estados(Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.MenorIgual, 2)));
            // "%e2" matches "Nombre2" only; the null name of the third row matches no LIKE.
            Assert.Equal(new int?[] { 2 }, Estados(Pais.nuevoCriterio(Pais.Elemento.NombrePais, Criterio.EOperadorBinario.Like, "%e2")));
            // Unary criteria take the quoted, table-qualified column text directly.
            Assert.Equal(new int?[] { 3 }, Estados(new Criterio("\"Pais\".\"NombrePais\"", Criterio.EOperadorUnario.IsNull)));
            Assert.Equal(new int?[] { 1, 2 }, Estados(new Criterio("\"Pais\".\"NombrePais\"", Criterio.EOperadorUnario.IsNotNull)));
            // Two criterios on one column, a range.
            Assert.Equal(new int?[] { 2 }, Estados(Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.Mayor, 1), Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.Menor, 3)));
        }

        [Fact]
        public void CriterioAvanzadoSeUneALosCriterios()
        {
            string error;
            TresPaises();
            Filtro filtro = Filtro(DelUsuario());
            // Here criterioAvanzado narrows the usuario's three rows to Estado 1 and 3.
            filtro.criterioAvanzado = "\"Pais\".\"Estado\" in (1, 3)";
            Assert.Equal(new int?[] { 1, 3 }, PaisDALC.getListS(filtro, 0, 0, null, null, out error).Select(p => p.Estado).OrderBy(e => e));
        }

        [Fact]
        public void PaginaSaltaLasPaginasAnteriores()
        {
            string error;
            TresPaises();
            Filtro filtro = new Filtro();
            // The ORDER BY rides in criterioAvanzado after the condition, and the paging below
            // relies on that order.
            filtro.criterioAvanzado = "\"Pais\".\"Usuario\" = '" + usuario + "' order by \"Estado\"";
            // Page 0 with size 2 returns the first two rows, Estado 1 and 2.
            Assert.Equal(new int?[] { 1, 2 }, PaisDALC.getListS(filtro, 0, 2, null, null, out error).Select(p => p.Estado));
            // Page 1 skips 1 × 2 = 2 rows, leaving only Estado 3.
            Assert.Equal(new int?[] { 3 }, PaisDALC.getListS(filtro, 1, 2, null, null, out error).Select(p => p.Estado));
            Assert.Equal(1, PaisDALC.getListDS(filtro, 1, 2, null, null, out error).Rows.Count);
        }

        [Fact]
        public void SinFiltroONullSeRechaza()
        {
            string error;
            TresPaises();
            // A delete with an empty filter is refused with -1 and an error rather than emptying
            // the table.
            Assert.Equal(-1, dalc.delete(new Filtro(), null, out error));
            Assert.False(string.IsNullOrEmpty(error));
            Assert.Equal(-1, dalc.update(new Pais { Estado = 9 }, new Filtro(), null, out error));
            Assert.False(string.IsNullOrEmpty(error));
            // An entity with nothing assigned is refused even with a valid filter.
            Assert.Equal(-1, dalc.update(new Pais(), Filtro(DelUsuario()), null, out error));
            Assert.Equal(-1, dalc.create(null, null, out error));
            Assert.False(string.IsNullOrEmpty(error));
            // None of the refused calls changed the three rows.
            Assert.Equal(new int?[] { 1, 2, 3 }, Estados());
            // getElement wants exactly one row.
            Assert.Null(dalc.getElement(Filtro(DelUsuario()), null, out error));
        }

        [Fact]
        public void DeleteYUpdatePorFiltroTocanSoloLoFiltrado()
        {
            string error;
            TresPaises();
            // Estado < 3 matches rows 1 and 2, so two rows are updated, and those two are then
            // deleted by their new CodigoPais.
            Assert.Equal(2, dalc.update(new Pais { CodigoPais = "X" }, Filtro(DelUsuario(), Pais.nuevoCriterio(Pais.Elemento.Estado, Criterio.EOperadorBinario.Menor, 3)), null, out error));
            Assert.Equal(2, dalc.delete(Filtro(DelUsuario(), Pais.nuevoCriterio(Pais.Elemento.CodigoPais, Criterio.EOperadorBinario.Igual, "X")), null, out error));
            Assert.Equal(new int?[] { 3 }, Estados());
        }

        [Fact]
        public void DeshacerBorraYFinalizarGuarda()
        {
            string error;
            using (NpgsqlConnection conexion = Conexion())
            {
                conexion.Open();
                NpgsqlTransaction transaccion = conexion.BeginTransaction();
                Assert.True(dalc.create(new Pais { CodigoPais = "A", Usuario = usuario, Estado = 1 }, conexion, transaccion, out error) > 0);
                // The first create is rolled back, so Pais "A" must not remain.
                Assert.True(dalc.DeshacerTransaccion(transaccion));

                transaccion = conexion.BeginTransaction();
                Assert.True(dalc.create(new Pais { CodigoPais = "B", Usuario = usuario, Estado = 2 }, conexion, transaccion, out error) > 0);
                // IniciarTransaccion leaves a started transaction as it is.
                Assert.True(dalc.IniciarTransaccion(transaccion));
                Assert.True(dalc.FinalizarTransaccion(transaccion));
            }
            // With no transaction, FinalizarTransaccion returns false.
            Assert.False(dalc.FinalizarTransaccion(null));
            // Only the committed row with Estado 2 remains.
            Assert.Equal(new int?[] { 2 }, Estados());
        }

        [Fact]
        public void ConexionNulaUsaCadenaConexion()
        {
            string error;
            // CreaConexion builds its connection from the current CadenaConexion.
            Assert.Equal(Cadena, dalc.CreaConexion().ConnectionString);
            // Each call without a conexion opens its own on the CadenaConexion of the moment.
            dalc.getList(null, 0, 0, null, out error);
            // A database name derived from usuario, so the error can be matched to this test.
            BaseDALC.CadenaConexion = new NpgsqlConnectionStringBuilder(Cadena) { Database = "no_existe_" + usuario }.ConnectionString;
            try
            {
                Assert.Null(PaisDALC.getListDS(null, 0, 0, null, null, out error));
                Assert.Contains("no_existe_" + usuario, error);
            }
            finally
            {
                BaseDALC.CadenaConexion = Cadena;
            }
            // Once CadenaConexion is restored, calls without a conexion work again.
            Assert.NotNull(dalc.getList(null, 0, 0, null, out error));
        }

        /// <summary>Calls that pass no conexion, and the connections of CreaConexion, don't share one connection.</summary>
        [Fact]
        public void LlamadasALaVezNoCompartenConexion()
        {
            string error;
            TresPaises();
            string[] errores = new string[40];
            // Forty concurrent calls without a conexion must each end with an empty string as
            // error, not null.
            System.Threading.Tasks.Parallel.For(0, errores.Length, i => PaisDALC.getListS(Filtro(DelUsuario()), 0, 0, null, null, out errores[i]));
            Assert.All(errores, e => Assert.Equal(string.Empty, e));
            using (NpgsqlConnection una = dalc.CreaConexion())
            using (NpgsqlConnection otra = dalc.CreaConexion())
            {
                una.Open();
                otra.Open();
                NpgsqlTransaction transaccion = otra.BeginTransaction();
                Assert.True(dalc.create(new Pais { Usuario = usuario, Estado = 4 }, otra, transaccion, out error) > 0);
                // A transactional call given no conexion runs on the transaction's own.
                Assert.Equal(4, PaisDALC.getListS(Filtro(DelUsuario()), 0, 0, null, transaccion, out error).Count);
                transaccion.Rollback();
            }
        }

        [Fact]
        public void SiguienteIdEsElMaximoMasUno()
        {
            string error;
            TresPaises();
            long maximo = PaisDALC.getListS(null, 0, 0, null, null, out error).Max(p => p.Id_Pais.Value);
            // With no column given, siguienteIdS works on Id_Pais, giving the maximum id plus one.
            Assert.Equal(maximo + 1, ConsecutivoDALC.siguienteIdS("Pais", null, out error));
            Assert.Equal(maximo + 1, ConsecutivoDALC.siguienteIdS("Pais", "Id_Pais", null, out error));
            using (NpgsqlConnection conexion = Conexion())
            {
                // Over this usuario's Estado values 1 to 3, the next value is 3 + 1 = 4; the
                // conexion was passed closed.
                Assert.Equal(4, ConsecutivoDALC.siguienteIdS("Pais", "Estado", "\"Usuario\" = '" + usuario + "'", conexion, out error));
                // Without a transaction the connection is closed again, as after every such call.
                Assert.Equal(ConnectionState.Closed, conexion.State);
            }
            using (NpgsqlConnection conexion = Conexion())
            {
                conexion.Open();
                NpgsqlTransaction transaccion = conexion.BeginTransaction();
                dalc.create(new Pais { Usuario = usuario }, conexion, transaccion, out error);
                // Inside the transaction the uncommitted row, which took maximo + 1, counts, so
                // the next id is maximo + 2.
                Assert.Equal(maximo + 2, ConsecutivoDALC.siguienteIdS("Pais", conexion, transaccion, out error));
                Assert.Equal(maximo + 2, ConsecutivoDALC.siguienteIdS("Pais", "Id_Pais", conexion, transaccion, out error));
                transaccion.Rollback();
            }
        }

        [Fact]
        public void CopiaTablaGuardaLasColumnasYFilasPedidas()
        {
            string error;
            TresPaises();
            DataTable datos = PaisDALC.getListDS(Filtro(DelUsuario()), 0, 0, null, null, out error);
            // Columns are named comma-separated, and the filter uses DataTable expression syntax;
            // Estado >= 2 keeps P2 and P3.
            DataTable copia = BaseDALC.CopiaTabla(datos, "CodigoPais,Estado", "Estado >= 2");
            Assert.Equal(new[] { "CodigoPais", "Estado" }, copia.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new[] { "P2", "P3" }, copia.Rows.Cast<DataRow>().Select(f => (string)f["CodigoPais"]).OrderBy(c => c));
            // CopiaTabla leaves the source table's three rows as they were.
            Assert.Equal(3, datos.Rows.Count);
            // A filter naming an unknown column throws instead of returning an empty copy.
            Assert.ThrowsAny<Exception>(() => BaseDALC.CopiaTabla(datos, "CodigoPais", "NoExiste = 1"));
        }
    }
}
