/*
 * Runs the shared Ciclo cycle for the invoice tables and adds tests for FacturaCustomDALC, whose
 * queries reach beyond one table. Each FacturaCustomTests test makes invoices under a fresh
 * Usuario with NuevaFactura. It then checks a joined listing, a maximum by Numero, or a narrow
 * update of CUFE and Representacion. These tests also check how the calls fail on a bad
 * connection, an empty filter or an empty entity.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;
using Xunit;

namespace WebFront.Tests
{
    /// <summary>
    /// Like the classes for the other tables, each class here binds the cycle to one table's DALC
    /// and its Usuario criterion.
    /// </summary>
    public class FacturaTests : Ciclo<Factura>
    {
        public FacturaTests() : base(new FacturaDALC(), FacturaDALC.getListS, FacturaDALC.getListDS, FacturaDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Factura.nuevoCriterio(Factura.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class DetalleFacturaTests : Ciclo<DetalleFactura>
    {
        public DetalleFacturaTests() : base(new DetalleFacturaDALC(), DetalleFacturaDALC.getListS, DetalleFacturaDALC.getListDS, DetalleFacturaDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return DetalleFactura.nuevoCriterio(DetalleFactura.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class FacturaImpuestoTests : Ciclo<FacturaImpuesto>
    {
        public FacturaImpuestoTests() : base(new FacturaImpuestoDALC(), FacturaImpuestoDALC.getListS, FacturaImpuestoDALC.getListDS, FacturaImpuestoDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return FacturaImpuesto.nuevoCriterio(FacturaImpuesto.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class FacturaDevolucionTests : Ciclo<FacturaDevolucion>
    {
        public FacturaDevolucionTests() : base(new FacturaDevolucionDALC(), FacturaDevolucionDALC.getListS, FacturaDevolucionDALC.getListDS, FacturaDevolucionDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return FacturaDevolucion.nuevoCriterio(FacturaDevolucion.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class FacturaElectronicaTests : Ciclo<FacturaElectronica>
    {
        public FacturaElectronicaTests() : base(new FacturaElectronicaDALC(), FacturaElectronicaDALC.getListS, FacturaElectronicaDALC.getListDS, FacturaElectronicaDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return FacturaElectronica.nuevoCriterio(FacturaElectronica.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class FacturaEventoTests : Ciclo<FacturaEvento>
    {
        public FacturaEventoTests() : base(new FacturaEventoDALC(), FacturaEventoDALC.getListS, FacturaEventoDALC.getListDS, FacturaEventoDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return FacturaEvento.nuevoCriterio(FacturaEvento.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    /// <summary>
    /// Derives from Base, not Ciclo, so only its own facts run; the rows it creates are not deleted
    /// but are kept apart by unique Usuario values.
    /// </summary>
    public class FacturaCustomTests : Base
    {
        /// <summary>Creates an invoice through FacturaDALC and returns its id.</summary>
        private static long NuevaFactura(string usuario, string tipo, long numero)
        {
            string error;
            // CUFE is "cufe" plus the number, so later checks can expect "cufe1" or "cufe2".
            Assert.True(FacturaDALC.createS(new Factura { Usuario = usuario, Tipo = tipo, Numero = numero, CUFE = "cufe" + numero, Representacion = "r" }, null, out error) > 0);
            SinError(error);
            // createS's result is only checked to be positive, so the id is read back by Usuario
            // and Numero, which are unique together within one test.
            Filtro filtro = Filtro(Factura.nuevoCriterio(Factura.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario),
                Factura.nuevoCriterio(Factura.Elemento.Numero, Criterio.EOperadorBinario.Igual, numero));
            // .Value requires that the lookup found the row.
            return FacturaDALC.getElementS(filtro, null, null, out error).Id_Factura.Value;
        }

        private static Filtro DelUsuario(string usuario)
        {
            return Filtro(Factura.nuevoCriterio(Factura.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario));
        }

        [Fact]
        public void DetalleTraeLasFacturasConLineasYTipoDeDocumento()
        {
            string error, usuario = Unico(), tipo = Unico();
            // Only the code tipo gets a TipoDocumento row; the invoice made with another fresh
            // code has none.
            Assert.True(TipoDocumentoDALC.createS(new TipoDocumento { CodigoTipoDocumento = tipo, Usuario = usuario }, null, out error) > 0);
            long id = NuevaFactura(usuario, tipo, 1);
            long sinTipo = NuevaFactura(usuario, Unico(), 2);
            // Two detail lines for invoice id and one for sinTipo.
            foreach (long factura in new[] { id, id, sinTipo })
                Assert.True(DetalleFacturaDALC.createS(new DetalleFactura { CodigoFactura = factura, CodigoProducto = Unico(), Usuario = usuario }, null, out error) > 0);

            List<Factura> facturas = FacturaCustomDALC.getListDetalle(DelUsuario(usuario), 0, 0, null, out error);
            SinError(error);
            // sinTipo has a line but no TipoDocumento for its Tipo and is left out, while id, with
            // two lines, appears once.
            Factura factura1 = Assert.Single(facturas);
            Assert.Equal(id, factura1.Id_Factura);
            Assert.Equal("cufe1", factura1.CUFE);

            DataTable lineas = FacturaCustomDALC.getListDetalleDS(DelUsuario(usuario), 0, 0, null, out error);
            SinError(error);
            // The DataTable form gives one row per detail line: two for id and none for sinTipo,
            // each with its own CodigoProducto.
            Assert.Equal(2, lineas.Rows.Count);
            Assert.All(lineas.Rows.Cast<DataRow>(), fila => Assert.Equal(id, fila["Id_Factura"]));
            Assert.NotEqual(lineas.Rows[0]["CodigoProducto"], lineas.Rows[1]["CodigoProducto"]);

            // On a connection to a missing database the listing returns null, and error quotes the
            // database name.
            Assert.Null(FacturaCustomDALC.getListDetalle(null, 0, 0, ConexionSinBase(), out error));
            Assert.Contains("\"no_existe\"", error);
        }

        [Fact]
        public void ElementoMaxTraeElMayorNumeroDelFiltro()
        {
            string error, usuario = Unico();
            NuevaFactura(usuario, "FV", 5);
            long id = NuevaFactura(usuario, "FV", 9);
            NuevaFactura(usuario, "NC", 20);
            // Numbers 20 and 30 exceed 9 but are kept out by the filter, 20 by Tipo NC and 30 by
            // another Usuario; 5 is lower, so the result must be the invoice numbered 9.
            NuevaFactura(Unico(), "FV", 30);

            Filtro filtro = Filtro(Factura.nuevoCriterio(Factura.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario),
                Factura.nuevoCriterio(Factura.Elemento.Tipo, Criterio.EOperadorBinario.Igual, "FV"));
            Factura maxima = FacturaCustomDALC.getElementMaxS(filtro, null, null, out error);
            SinError(error);
            Assert.Equal(id, maxima.Id_Factura);
            Assert.Equal(9, maxima.Numero);
        }

        [Fact]
        public void UpdateCUFESCambiaSoloLaFacturaDelFiltro()
        {
            string error, usuario = Unico();
            long id = NuevaFactura(usuario, "FV", 1);
            long otra = NuevaFactura(usuario, "FV", 2);
            // Only CUFE and Representacion are set, so only those two flags are raised on the
            // change.
            Factura cambio = new Factura { CUFE = "nuevo", Representacion = "pdf" };

            using (NpgsqlConnection conexion = Conexion())
            {
                // Given an unopened connection, updateCUFES returns the row count and leaves the
                // connection closed afterwards.
                Assert.Equal(1, FacturaCustomDALC.updateCUFES(cambio, Filtro(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, id)), conexion, out error));
                SinError(error);
                Assert.Equal(ConnectionState.Closed, conexion.State);
            }
            Factura leida = FacturaDALC.getElementS(Filtro(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, id)), null, null, out error);
            Assert.Equal("nuevo", leida.CUFE);
            Assert.Equal("pdf", leida.Representacion);
            // The other invoice of the same Usuario keeps its original CUFE, so the filter on
            // Id_Factura alone decides which row changes.
            Assert.Equal("cufe2", FacturaDALC.getElementS(Filtro(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, otra)), null, null, out error).CUFE);

            // An empty filter is refused: the call returns -1 with an error.
            Assert.Equal(-1, FacturaCustomDALC.updateCUFES(cambio, new Filtro(), null, out error));
            Assert.False(string.IsNullOrEmpty(error));
            // So is a change with no column set, even with a valid filter.
            Assert.Equal(-1, FacturaCustomDALC.updateCUFES(new Factura(), Filtro(Factura.nuevoCriterio(Factura.Elemento.Id_Factura, Criterio.EOperadorBinario.Igual, id)), null, out error));
            Assert.False(string.IsNullOrEmpty(error));
        }
    }
}
