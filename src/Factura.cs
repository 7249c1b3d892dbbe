/*
 * Holds one Factura row as nullable fields, each paired with a bSet flag that records whether the
 * property was ever assigned. getObject builds an instance from a DataRow and assigns only the
 * columns the row's table has, so afterwards the flags show exactly which columns were read.
 * nuevoCriterio builds filter conditions by quoting the table name and an Elemento member name.
 * The enum, the properties and the getObject assignments list the same 36 columns in the same
 * order. A new column needs an entry in all three to be filterable, settable and readable.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Factura. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Factura : IEntity
    {
        /// <summary>
        /// Member names are pasted between double quotes as column names, so they must spell the
        /// columns exactly, including case, as in CUFE and Id_Factura. This class never uses the
        /// numeric values of the members.
        /// </summary>
        public enum Elemento
        {
            Id_Factura,
            CodigoEmpresa,
            Sucursal,
            CodigoResolucion,
            Tipo,
            Numero,
            CUFE,
            Representacion,
            Clase,
            FechaFactura,
            CodigoTercero,
            CodigoDireccionTercero,
            DireccionEntrega,
            CodigoFormaPago,
            CodigoVendedor,
            NumeroCuota,
            Descripcion,
            FechaEntrega,
            ValorSubTotal,
            ValorImpuestos,
            ValorRetencion,
            ValorTotal,
            ValorInicial,
            ValorLetras,
            CodigoMoneda,
            TasaCambio,
            TipoFactura,
            NumeroFactura,
            TipoSoporte,
            NumeroSoporte,
            TipoRespaldo,
            NumeroRespaldo,
            Usuario,
            Estado,
            ValorDescuento,
            FechaVencimiento
        }

        /// <summary>
        /// Concatenation calls the enum's ToString, which gives the member name.
        /// nuevoCriterio(Elemento.NumeroFactura, op, 1234) therefore builds a Criterio over the
        /// text "Factura"."NumeroFactura", with op and 1234 passed on as they are. valor is typed
        /// object, so its runtime type is whatever the caller supplies, and this method does not
        /// compare it with the property's type.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"Factura\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_Factura;
        /// <summary>
        /// It is false on a new instance and set true by the Id_Factura setter. No member of this
        /// class resets it, so it shows whether the caller or getObject ever assigned the key on
        /// this instance.
        /// </summary>
        public bool bSetId_Factura { get; private set; }
        /// <summary>
        /// Assigning null still raises the flag. A null value with the flag raised therefore
        /// differs from a property that was never assigned, even though both read as null.
        /// </summary>
        public long? Id_Factura { get { return _Id_Factura; } set { _Id_Factura = value; bSetId_Factura = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _Sucursal;
        public bool bSetSucursal { get; private set; }
        public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

        private string _CodigoResolucion;
        public bool bSetCodigoResolucion { get; private set; }
        public string CodigoResolucion { get { return _CodigoResolucion; } set { _CodigoResolucion = value; bSetCodigoResolucion = true; } }

        private string _Tipo;
        public bool bSetTipo { get; private set; }
        public string Tipo { get { return _Tipo; } set { _Tipo = value; bSetTipo = true; } }

        private long? _Numero;
        public bool bSetNumero { get; private set; }
        /// <summary>
        /// It is typed long?, so getObject fills it with a number only when the column holds Int64
        /// values.
        /// </summary>
        public long? Numero { get { return _Numero; } set { _Numero = value; bSetNumero = true; } }

        private string _CUFE;
        public bool bSetCUFE { get; private set; }
        public string CUFE { get { return _CUFE; } set { _CUFE = value; bSetCUFE = true; } }

        private string _Representacion;
        public bool bSetRepresentacion { get; private set; }
        public string Representacion { get { return _Representacion; } set { _Representacion = value; bSetRepresentacion = true; } }

        private string _Clase;
        public bool bSetClase { get; private set; }
        public string Clase { get { return _Clase; } set { _Clase = value; bSetClase = true; } }

        private DateTime? _FechaFactura;
        public bool bSetFechaFactura { get; private set; }
        /// <summary>
        /// Reading the value through the getter never touches bSetFechaFactura; only assignment
        /// marks the column.
        /// </summary>
        public DateTime? FechaFactura { get { return _FechaFactura; } set { _FechaFactura = value; bSetFechaFactura = true; } }

        private string _CodigoTercero;
        public bool bSetCodigoTercero { get; private set; }
        public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

        private string _CodigoDireccionTercero;
        public bool bSetCodigoDireccionTercero { get; private set; }
        public string CodigoDireccionTercero { get { return _CodigoDireccionTercero; } set { _CodigoDireccionTercero = value; bSetCodigoDireccionTercero = true; } }

        private string _DireccionEntrega;
        public bool bSetDireccionEntrega { get; private set; }
        public string DireccionEntrega { get { return _DireccionEntrega; } set { _DireccionEntrega = value; bSetDireccionEntrega = true; } }

        private string _CodigoFormaPago;
        public bool bSetCodigoFormaPago { get; private set; }
        public string CodigoFormaPago { get { return _CodigoFormaPago; } set { _CodigoFormaPago = value; bSetCodigoFormaPago = true; } }

        private string _CodigoVendedor;
        public bool bSetCodigoVendedor { get; private set; }
        public string CodigoVendedor { get { return _CodigoVendedor; } set { _CodigoVendedor = value; bSetCodigoVendedor = true; } }

        private int? _NumeroCuota;
        public bool bSetNumeroCuota { get; private set; }
        /// <summary>
        /// Unlike the long? numbers such as Numero and NumeroFactura, this is int?, so getObject
        /// fills it only from an Int32 column.
        /// </summary>
        public int? NumeroCuota { get { return _NumeroCuota; } set { _NumeroCuota = value; bSetNumeroCuota = true; } }

        private string _Descripcion;
        public bool bSetDescripcion { get; private set; }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

        private DateTime? _FechaEntrega;
        public bool bSetFechaEntrega { get; private set; }
        public DateTime? FechaEntrega { get { return _FechaEntrega; } set { _FechaEntrega = value; bSetFechaEntrega = true; } }

        private decimal? _ValorSubTotal;
        public bool bSetValorSubTotal { get; private set; }
        /// <summary>
        /// ValorSubTotal, ValorImpuestos, ValorRetencion, ValorTotal, ValorInicial, TasaCambio and
        /// ValorDescuento are all decimal?. Each of them keeps the exact decimal read from the row,
        /// with no rounding in this class.
        /// </summary>
        public decimal? ValorSubTotal { get { return _ValorSubTotal; } set { _ValorSubTotal = value; bSetValorSubTotal = true; } }

        private decimal? _ValorImpuestos;
        public bool bSetValorImpuestos { get; private set; }
        public decimal? ValorImpuestos { get { return _ValorImpuestos; } set { _ValorImpuestos = value; bSetValorImpuestos = true; } }

        private decimal? _ValorRetencion;
        public bool bSetValorRetencion { get; private set; }
        public decimal? ValorRetencion { get { return _ValorRetencion; } set { _ValorRetencion = value; bSetValorRetencion = true; } }

        private decimal? _ValorTotal;
        public bool bSetValorTotal { get; private set; }
        public decimal? ValorTotal { get { return _ValorTotal; } set { _ValorTotal = value; bSetValorTotal = true; } }

        private decimal? _ValorInicial;
        public bool bSetValorInicial { get; private set; }
        public decimal? ValorInicial { get { return _ValorInicial; } set { _ValorInicial = value; bSetValorInicial = true; } }

        private string _ValorLetras;
        public bool bSetValorLetras { get; private set; }
        /// <summary>
        /// ValorLetras is a string, unlike the other Valor properties. getObject reads it only from
        /// a text column, and nothing here links it to ValorTotal.
        /// </summary>
        public string ValorLetras { get { return _ValorLetras; } set { _ValorLetras = value; bSetValorLetras = true; } }

        private string _CodigoMoneda;
        public bool bSetCodigoMoneda { get; private set; }
        public string CodigoMoneda { get { return _CodigoMoneda; } set { _CodigoMoneda = value; bSetCodigoMoneda = true; } }

        private decimal? _TasaCambio;
        public bool bSetTasaCambio { get; private set; }
        public decimal? TasaCambio { get { return _TasaCambio; } set { _TasaCambio = value; bSetTasaCambio = true; } }

        private string _TipoFactura;
        public bool bSetTipoFactura { get; private set; }
        public string TipoFactura { get { return _TipoFactura; } set { _TipoFactura = value; bSetTipoFactura = true; } }

        private long? _NumeroFactura;
        public bool bSetNumeroFactura { get; private set; }
        public long? NumeroFactura { get { return _NumeroFactura; } set { _NumeroFactura = value; bSetNumeroFactura = true; } }

        private string _TipoSoporte;
        public bool bSetTipoSoporte { get; private set; }
        public string TipoSoporte { get { return _TipoSoporte; } set { _TipoSoporte = value; bSetTipoSoporte = true; } }

        private long? _NumeroSoporte;
        public bool bSetNumeroSoporte { get; private set; }
        public long? NumeroSoporte { get { return _NumeroSoporte; } set { _NumeroSoporte = value; bSetNumeroSoporte = true; } }

        private string _TipoRespaldo;
        public bool bSetTipoRespaldo { get; private set; }
        public string TipoRespaldo { get { return _TipoRespaldo; } set { _TipoRespaldo = value; bSetTipoRespaldo = true; } }

        private long? _NumeroRespaldo;
        public bool bSetNumeroRespaldo { get; private set; }
        public long? NumeroRespaldo { get { return _NumeroRespaldo; } set { _NumeroRespaldo = value; bSetNumeroRespaldo = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        /// <summary>
        /// Estado is a plain int? with no range check, so any integer, or null, can be assigned and
        /// marked for writing.
        /// </summary>
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        private decimal? _ValorDescuento;
        public bool bSetValorDescuento { get; private set; }
        public decimal? ValorDescuento { get { return _ValorDescuento; } set { _ValorDescuento = value; bSetValorDescuento = true; } }

        private DateTime? _FechaVencimiento;
        public bool bSetFechaVencimiento { get; private set; }
        public DateTime? FechaVencimiento { get { return _FechaVencimiento; } set { _FechaVencimiento = value; bSetFechaVencimiento = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Factura getObject(DataRow fila)
        {
            // A fresh instance has every flag false, so any flag that is true on return comes from
            // an assignment below.
            Factura objeto = new Factura();
            // Reading the schema from fila.Table lets one method serve queries that select any
            // subset of columns. A null fila throws NullReferenceException here, before any
            // property is set.
            DataColumnCollection columnas = fila.Table.Columns;
            // Each line assigns only when the column exists. With a table that holds just
            // Id_Factura and Estado, only bSetId_Factura and bSetEstado end up true, and the other
            // 34 flags stay false.
            if (columnas.Contains("Id_Factura")) objeto.Id_Factura = fila["Id_Factura"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Sucursal")) objeto.Sucursal = fila["Sucursal"] as string;
            if (columnas.Contains("CodigoResolucion")) objeto.CodigoResolucion = fila["CodigoResolucion"] as string;
            if (columnas.Contains("Tipo")) objeto.Tipo = fila["Tipo"] as string;
            // as long? unboxes only a boxed Int64. A value of 1001 stored as Int64 gives 1001,
            // while DBNull or a boxed Int32 gives null. bSetNumero becomes true in every case
            // where the column exists.
            if (columnas.Contains("Numero")) objeto.Numero = fila["Numero"] as long?;
            if (columnas.Contains("CUFE")) objeto.CUFE = fila["CUFE"] as string;
            if (columnas.Contains("Representacion")) objeto.Representacion = fila["Representacion"] as string;
            if (columnas.Contains("Clase")) objeto.Clase = fila["Clase"] as string;
            // as DateTime? needs a boxed DateTime. A date kept as text in the table yields null
            // rather than a parsed date.
            if (columnas.Contains("FechaFactura")) objeto.FechaFactura = fila["FechaFactura"] as DateTime?;
            if (columnas.Contains("CodigoTercero")) objeto.CodigoTercero = fila["CodigoTercero"] as string;
            if (columnas.Contains("CodigoDireccionTercero")) objeto.CodigoDireccionTercero = fila["CodigoDireccionTercero"] as string;
            if (columnas.Contains("DireccionEntrega")) objeto.DireccionEntrega = fila["DireccionEntrega"] as string;
            if (columnas.Contains("CodigoFormaPago")) objeto.CodigoFormaPago = fila["CodigoFormaPago"] as string;
            if (columnas.Contains("CodigoVendedor")) objeto.CodigoVendedor = fila["CodigoVendedor"] as string;
            // NumeroCuota takes int?, so this column must hold Int32; an Int64 value becomes null
            // here.
            if (columnas.Contains("NumeroCuota")) objeto.NumeroCuota = fila["NumeroCuota"] as int?;
            if (columnas.Contains("Descripcion")) objeto.Descripcion = fila["Descripcion"] as string;
            if (columnas.Contains("FechaEntrega")) objeto.FechaEntrega = fila["FechaEntrega"] as DateTime?;
            // The decimal? casts on the amount columns need boxed Decimal values. A column typed
            // Double yields null for every row, with the flag still raised.
            if (columnas.Contains("ValorSubTotal")) objeto.ValorSubTotal = fila["ValorSubTotal"] as decimal?;
            if (columnas.Contains("ValorImpuestos")) objeto.ValorImpuestos = fila["ValorImpuestos"] as decimal?;
            if (columnas.Contains("ValorRetencion")) objeto.ValorRetencion = fila["ValorRetencion"] as decimal?;
            if (columnas.Contains("ValorTotal")) objeto.ValorTotal = fila["ValorTotal"] as decimal?;
            if (columnas.Contains("ValorInicial")) objeto.ValorInicial = fila["ValorInicial"] as decimal?;
            // ValorLetras is read as string, so a numeric column under this name would yield null.
            if (columnas.Contains("ValorLetras")) objeto.ValorLetras = fila["ValorLetras"] as string;
            if (columnas.Contains("CodigoMoneda")) objeto.CodigoMoneda = fila["CodigoMoneda"] as string;
            // TasaCambio follows the same rule as the amounts: only a boxed Decimal survives the
            // cast.
            if (columnas.Contains("TasaCambio")) objeto.TasaCambio = fila["TasaCambio"] as decimal?;
            if (columnas.Contains("TipoFactura")) objeto.TipoFactura = fila["TipoFactura"] as string;
            if (columnas.Contains("NumeroFactura")) objeto.NumeroFactura = fila["NumeroFactura"] as long?;
            if (columnas.Contains("TipoSoporte")) objeto.TipoSoporte = fila["TipoSoporte"] as string;
            if (columnas.Contains("NumeroSoporte")) objeto.NumeroSoporte = fila["NumeroSoporte"] as long?;
            if (columnas.Contains("TipoRespaldo")) objeto.TipoRespaldo = fila["TipoRespaldo"] as string;
            if (columnas.Contains("NumeroRespaldo")) objeto.NumeroRespaldo = fila["NumeroRespaldo"] as long?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            // Estado is read with as int?, the same as NumeroCuota, so this column must hold Int32
            // values.
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            if (columnas.Contains("ValorDescuento")) objeto.ValorDescuento = fila["ValorDescuento"] as decimal?;
            // The last assignment matches the last enum member, FechaVencimiento. No assignment
            // depends on another, so their order only mirrors the declarations.
            if (columnas.Contains("FechaVencimiento")) objeto.FechaVencimiento = fila["FechaVencimiento"] as DateTime?;
            return objeto;
        }
    }
}
