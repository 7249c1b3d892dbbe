/*
 * Binds the shared Ciclo test cycle to one table's DALC per class, so xUnit runs Ciclo's three
 * facts once for each table. Each class passes a new DALC instance plus that DALC's static
 * getListS, getListDS and getElementS as delegates. It also answers PorUsuario with its own
 * entity's Usuario criterion, which is how Ciclo finds only the rows a test made.
 */
using Xunit;

namespace WebFront.Tests
{
    /// <summary>
    /// xUnit creates a fresh instance for each test method, so this constructor and its new
    /// PaisDALC run before each of the three inherited tests.
    /// </summary>
    public class PaisTests : Ciclo<Pais>
    {
        /// <summary>
        /// The three static methods are converted to the ListaS, ListaDS and ElementoS delegates,
        /// so their parameter lists, including the out error, must match those delegate signatures
        /// or this class does not compile.
        /// </summary>
        public PaisTests() : base(new PaisDALC(), PaisDALC.getListS, PaisDALC.getListDS, PaisDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Pais.nuevoCriterio(Pais.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class DepartamentoTests : Ciclo<Departamento>
    {
        /// <summary>
        /// Same pattern as PaisTests; only the entity type, its DALC and its Usuario criterion
        /// change.
        /// </summary>
        public DepartamentoTests() : base(new DepartamentoDALC(), DepartamentoDALC.getListS, DepartamentoDALC.getListDS, DepartamentoDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Departamento.nuevoCriterio(Departamento.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class CiudadTests : Ciclo<Ciudad>
    {
        public CiudadTests() : base(new CiudadDALC(), CiudadDALC.getListS, CiudadDALC.getListDS, CiudadDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Ciudad.nuevoCriterio(Ciudad.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class AlmacenTests : Ciclo<Almacen>
    {
        public AlmacenTests() : base(new AlmacenDALC(), AlmacenDALC.getListS, AlmacenDALC.getListDS, AlmacenDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Almacen.nuevoCriterio(Almacen.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class EmpresaTests : Ciclo<Empresa>
    {
        public EmpresaTests() : base(new EmpresaDALC(), EmpresaDALC.getListS, EmpresaDALC.getListDS, EmpresaDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Empresa.nuevoCriterio(Empresa.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class ParametroTests : Ciclo<Parametro>
    {
        public ParametroTests() : base(new ParametroDALC(), ParametroDALC.getListS, ParametroDALC.getListDS, ParametroDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Parametro.nuevoCriterio(Parametro.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    /// <summary>
    /// For TipoDocumento, Nuevo fills the nine properties that are neither Id_ nor bSet; with n =
    /// 1, Consecutivo gets 1000 + 11 = 1011 and Estado gets 10 + 6 = 16.
    /// </summary>
    public class TipoDocumentoTests : Ciclo<TipoDocumento>
    {
        public TipoDocumentoTests() : base(new TipoDocumentoDALC(), TipoDocumentoDALC.getListS, TipoDocumentoDALC.getListDS, TipoDocumentoDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            // Builds the criterion on "TipoDocumento"."Usuario" equal to the test's unique value,
            // so rows left by other tests or earlier runs are not counted.
            return TipoDocumento.nuevoCriterio(TipoDocumento.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class ResolucionFacturacionTests : Ciclo<ResolucionFacturacion>
    {
        public ResolucionFacturacionTests() : base(new ResolucionFacturacionDALC(), ResolucionFacturacionDALC.getListS, ResolucionFacturacionDALC.getListDS, ResolucionFacturacionDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return ResolucionFacturacion.nuevoCriterio(ResolucionFacturacion.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class TerceroTests : Ciclo<Tercero>
    {
        public TerceroTests() : base(new TerceroDALC(), TerceroDALC.getListS, TerceroDALC.getListDS, TerceroDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return Tercero.nuevoCriterio(Tercero.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class DireccionClienteTests : Ciclo<DireccionCliente>
    {
        public DireccionClienteTests() : base(new DireccionClienteDALC(), DireccionClienteDALC.getListS, DireccionClienteDALC.getListDS, DireccionClienteDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            return DireccionCliente.nuevoCriterio(DireccionCliente.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }

    public class EventoRadianTests : Ciclo<EventoRadian>
    {
        public EventoRadianTests() : base(new EventoRadianDALC(), EventoRadianDALC.getListS, EventoRadianDALC.getListDS, EventoRadianDALC.getElementS) { }

        protected override Criterio PorUsuario(string usuario)
        {
            // Every entity bound in this file needs a Usuario member in its Elemento enum, since
            // each PorUsuario names it.
            return EventoRadian.nuevoCriterio(EventoRadian.Elemento.Usuario, Criterio.EOperadorBinario.Igual, usuario);
        }
    }
}
