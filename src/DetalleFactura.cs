/*
 * Maps one row of the DetalleFactura table to nullable properties, each with a flag raised on
 * assignment. The properties are strings, long?, int? and decimal?. getObject copies each column
 * only when the row's table has it, using an `as` cast to the property's exact type. nuevoCriterio
 * builds filters on the same column names. Because flags record assignment rather than value, a
 * null written on purpose is told apart from a column never touched.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla DetalleFactura. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class DetalleFactura : IEntity
    {
        /// <summary>
        /// The names are emitted verbatim as quoted column names, so renaming one changes the SQL;
        /// each must match the table's column, case included.
        /// </summary>
        public enum Elemento
        {
            Id_DetalleFactura,
            CodigoEmpresa,
            Sucursal,
            Tipo,
            Numero,
            Conteo,
            TipoSoporte,
            NumeroSoporte,
            ConteoSoporte,
            CodigoFactura,
            CodigoProducto,
            DescripcionProducto,
            CodigoUnidad,
            ValorUnitario,
            Cantidad,
            ValorSubTotal,
            PorcentajeIva,
            ValorIva,
            PorcentajeRetencion,
            ValorRetencion,
            ValorTotal,
            ValorFinanciado,
            Usuario,
            Estado,
            ValorDescuento
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // Elemento.ValorTotal gives "DetalleFactura"."ValorTotal". The value is stored as
            // passed, so it should already have the column's type.
            return new Criterio("\"DetalleFactura\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_DetalleFactura;
        /// <summary>
        /// Private setter: only the property below raises it, and nothing here clears it.
        /// </summary>
        public bool bSetId_DetalleFactura { get; private set; }
        /// <summary>
        /// Assigning null raises the flag too, so null counts as a value.
        /// </summary>
        public long? Id_DetalleFactura { get { return _Id_DetalleFactura; } set { _Id_DetalleFactura = value; bSetId_DetalleFactura = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _Sucursal;
        public bool bSetSucursal { get; private set; }
        public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

        private string _Tipo;
        public bool bSetTipo { get; private set; }
        public string Tipo { get { return _Tipo; } set { _Tipo = value; bSetTipo = true; } }

        private long? _Numero;
        public bool bSetNumero { get; private set; }
        /// <summary>
        /// long?, so getObject keeps a value only when the column arrives boxed as Int64.
        /// </summary>
        public long? Numero { get { return _Numero; } set { _Numero = value; bSetNumero = true; } }

        private int? _Conteo;
        public bool bSetConteo { get; private set; }
        /// <summary>
        /// int?, so getObject keeps a value only for an Int32 column; a wider integer type becomes
        /// null.
        /// </summary>
        public int? Conteo { get { return _Conteo; } set { _Conteo = value; bSetConteo = true; } }

        private string _TipoSoporte;
        public bool bSetTipoSoporte { get; private set; }
        public string TipoSoporte { get { return _TipoSoporte; } set { _TipoSoporte = value; bSetTipoSoporte = true; } }

        private long? _NumeroSoporte;
        public bool bSetNumeroSoporte { get; private set; }
        /// <summary>
        /// Same Int64 rule as Numero.
        /// </summary>
        public long? NumeroSoporte { get { return _NumeroSoporte; } set { _NumeroSoporte = value; bSetNumeroSoporte = true; } }

        private int? _ConteoSoporte;
        public bool bSetConteoSoporte { get; private set; }
        /// <summary>
        /// Same Int32 rule as Conteo.
        /// </summary>
        public int? ConteoSoporte { get { return _ConteoSoporte; } set { _ConteoSoporte = value; bSetConteoSoporte = true; } }

        private long? _CodigoFactura;
        public bool bSetCodigoFactura { get; private set; }
        /// <summary>
        /// This is a long? although the name reads like the string codes elsewhere, so filters on
        /// it need a numeric value.
        /// </summary>
        public long? CodigoFactura { get { return _CodigoFactura; } set { _CodigoFactura = value; bSetCodigoFactura = true; } }

        private string _CodigoProducto;
        public bool bSetCodigoProducto { get; private set; }
        public string CodigoProducto { get { return _CodigoProducto; } set { _CodigoProducto = value; bSetCodigoProducto = true; } }

        private string _DescripcionProducto;
        public bool bSetDescripcionProducto { get; private set; }
        public string DescripcionProducto { get { return _DescripcionProducto; } set { _DescripcionProducto = value; bSetDescripcionProducto = true; } }

        private string _CodigoUnidad;
        public bool bSetCodigoUnidad { get; private set; }
        public string CodigoUnidad { get { return _CodigoUnidad; } set { _CodigoUnidad = value; bSetCodigoUnidad = true; } }

        private decimal? _ValorUnitario;
        public bool bSetValorUnitario { get; private set; }
        /// <summary>
        /// Every monetary and quantity field from here on is decimal?, and getObject keeps a value
        /// only when the column is boxed as decimal; a double column becomes null.
        /// </summary>
        public decimal? ValorUnitario { get { return _ValorUnitario; } set { _ValorUnitario = value; bSetValorUnitario = true; } }

        private decimal? _Cantidad;
        public bool bSetCantidad { get; private set; }
        /// <summary>
        /// Stored as given; nothing in this class links it to ValorUnitario or ValorSubTotal.
        /// </summary>
        public decimal? Cantidad { get { return _Cantidad; } set { _Cantidad = value; bSetCantidad = true; } }

        private decimal? _ValorSubTotal;
        public bool bSetValorSubTotal { get; private set; }
        public decimal? ValorSubTotal { get { return _ValorSubTotal; } set { _ValorSubTotal = value; bSetValorSubTotal = true; } }

        private decimal? _PorcentajeIva;
        public bool bSetPorcentajeIva { get; private set; }
        public decimal? PorcentajeIva { get { return _PorcentajeIva; } set { _PorcentajeIva = value; bSetPorcentajeIva = true; } }

        private decimal? _ValorIva;
        public bool bSetValorIva { get; private set; }
        /// <summary>
        /// No property here is computed from another; each value comes only from assignment or from
        /// its own column.
        /// </summary>
        public decimal? ValorIva { get { return _ValorIva; } set { _ValorIva = value; bSetValorIva = true; } }

        private decimal? _PorcentajeRetencion;
        public bool bSetPorcentajeRetencion { get; private set; }
        public decimal? PorcentajeRetencion { get { return _PorcentajeRetencion; } set { _PorcentajeRetencion = value; bSetPorcentajeRetencion = true; } }

        private decimal? _ValorRetencion;
        public bool bSetValorRetencion { get; private set; }
        public decimal? ValorRetencion { get { return _ValorRetencion; } set { _ValorRetencion = value; bSetValorRetencion = true; } }

        private decimal? _ValorTotal;
        public bool bSetValorTotal { get; private set; }
        public decimal? ValorTotal { get { return _ValorTotal; } set { _ValorTotal = value; bSetValorTotal = true; } }

        private decimal? _ValorFinanciado;
        public bool bSetValorFinanciado { get; private set; }
        public decimal? ValorFinanciado { get { return _ValorFinanciado; } set { _ValorFinanciado = value; bSetValorFinanciado = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        /// <summary>
        /// int?, filled only from an Int32 column.
        /// </summary>
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        private decimal? _ValorDescuento;
        public bool bSetValorDescuento { get; private set; }
        /// <summary>
        /// Last in Elemento and in getObject, and handled like the other decimal fields.
        /// </summary>
        public decimal? ValorDescuento { get { return _ValorDescuento; } set { _ValorDescuento = value; bSetValorDescuento = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static DetalleFactura getObject(DataRow fila)
        {
            DetalleFactura objeto = new DetalleFactura();
            // Taken from the row's table, so all rows of one result raise the same set of flags.
            DataColumnCollection columnas = fila.Table.Columns;
            // A missing column leaves its flag false; a present column raises the flag even when
            // the cast yields null.
            if (columnas.Contains("Id_DetalleFactura")) objeto.Id_DetalleFactura = fila["Id_DetalleFactura"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Sucursal")) objeto.Sucursal = fila["Sucursal"] as string;
            if (columnas.Contains("Tipo")) objeto.Tipo = fila["Tipo"] as string;
            if (columnas.Contains("Numero")) objeto.Numero = fila["Numero"] as long?;
            if (columnas.Contains("Conteo")) objeto.Conteo = fila["Conteo"] as int?;
            if (columnas.Contains("TipoSoporte")) objeto.TipoSoporte = fila["TipoSoporte"] as string;
            if (columnas.Contains("NumeroSoporte")) objeto.NumeroSoporte = fila["NumeroSoporte"] as long?;
            if (columnas.Contains("ConteoSoporte")) objeto.ConteoSoporte = fila["ConteoSoporte"] as int?;
            if (columnas.Contains("CodigoFactura")) objeto.CodigoFactura = fila["CodigoFactura"] as long?;
            if (columnas.Contains("CodigoProducto")) objeto.CodigoProducto = fila["CodigoProducto"] as string;
            if (columnas.Contains("DescripcionProducto")) objeto.DescripcionProducto = fila["DescripcionProducto"] as string;
            if (columnas.Contains("CodigoUnidad")) objeto.CodigoUnidad = fila["CodigoUnidad"] as string;
            // For decimal columns, a value boxed as decimal passes and anything else becomes null.
            if (columnas.Contains("ValorUnitario")) objeto.ValorUnitario = fila["ValorUnitario"] as decimal?;
            if (columnas.Contains("Cantidad")) objeto.Cantidad = fila["Cantidad"] as decimal?;
            if (columnas.Contains("ValorSubTotal")) objeto.ValorSubTotal = fila["ValorSubTotal"] as decimal?;
            if (columnas.Contains("PorcentajeIva")) objeto.PorcentajeIva = fila["PorcentajeIva"] as decimal?;
            if (columnas.Contains("ValorIva")) objeto.ValorIva = fila["ValorIva"] as decimal?;
            if (columnas.Contains("PorcentajeRetencion")) objeto.PorcentajeRetencion = fila["PorcentajeRetencion"] as decimal?;
            if (columnas.Contains("ValorRetencion")) objeto.ValorRetencion = fila["ValorRetencion"] as decimal?;
            if (columnas.Contains("ValorTotal")) objeto.ValorTotal = fila["ValorTotal"] as decimal?;
            if (columnas.Contains("ValorFinanciado")) objeto.ValorFinanciado = fila["ValorFinanciado"] as decimal?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            if (columnas.Contains("ValorDescuento")) objeto.ValorDescuento = fila["ValorDescuento"] as decimal?;
            // Columns absent from the row leave their properties null with false flags.
            return objeto;
        }
    }
}
