using Xunit;

namespace WebFront.Tests
{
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
}
