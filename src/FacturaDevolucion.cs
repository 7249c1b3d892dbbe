/*
 * Holds one FacturaDevolucion row as nullable fields, each paired with a bSet flag that only its
 * setter raises. getObject builds an instance from a DataRow and assigns just the columns present
 * in the row's table, so the flags record which columns were read. nuevoCriterio produces a
 * Criterio over a double-quoted table and column pair taken from an Elemento member. The enum, the
 * properties and getObject name the same 13 columns in one order, and each name must match across
 * all three.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla FacturaDevolucion. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class FacturaDevolucion : IEntity
    {
        /// <summary>
        /// Member names become quoted column names, so Tipofactura and Numerofactura, written with
        /// a lowercase f, refer to columns spelled exactly that way. CUFEFactura is distinct from
        /// the CUFE member of Factura.
        /// </summary>
        public enum Elemento
        {
            Id_FacturaDevolucion,
            CodigoEmpresa,
            Sucursal,
            Tipo,
            Numero,
            CodigoDevolucion,
            Tipofactura,
            Numerofactura,
            CUFEFactura,
            TipoRespaldo,
            NumeroRespaldo,
            Usuario,
            Estado
        }

        /// <summary>
        /// Elemento.Numerofactura produces "FacturaDevolucion"."Numerofactura" from the member
        /// name. The operator and valor pass to Criterio unchanged.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"FacturaDevolucion\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_FacturaDevolucion;
        /// <summary>
        /// False until the setter runs. No member here resets it, so a key that getObject has read
        /// stays marked on this instance.
        /// </summary>
        public bool bSetId_FacturaDevolucion { get; private set; }
        public long? Id_FacturaDevolucion { get { return _Id_FacturaDevolucion; } set { _Id_FacturaDevolucion = value; bSetId_FacturaDevolucion = true; } }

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
        public long? Numero { get { return _Numero; } set { _Numero = value; bSetNumero = true; } }

        private string _CodigoDevolucion;
        public bool bSetCodigoDevolucion { get; private set; }
        public string CodigoDevolucion { get { return _CodigoDevolucion; } set { _CodigoDevolucion = value; bSetCodigoDevolucion = true; } }

        private string _Tipofactura;
        public bool bSetTipofactura { get; private set; }
        /// <summary>
        /// The same lowercase spelling appears in the enum and in the getObject lookup key. All
        /// three must stay alike for the filter, the read and the flag to name the same column.
        /// </summary>
        public string Tipofactura { get { return _Tipofactura; } set { _Tipofactura = value; bSetTipofactura = true; } }

        private long? _Numerofactura;
        public bool bSetNumerofactura { get; private set; }
        /// <summary>
        /// long?, so getObject fills it only from an Int64 column; DBNull or an Int32 value gives
        /// null with the flag raised.
        /// </summary>
        public long? Numerofactura { get { return _Numerofactura; } set { _Numerofactura = value; bSetNumerofactura = true; } }

        private string _CUFEFactura;
        public bool bSetCUFEFactura { get; private set; }
        public string CUFEFactura { get { return _CUFEFactura; } set { _CUFEFactura = value; bSetCUFEFactura = true; } }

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
        /// int?, so the Estado column must hold Int32 for getObject to keep its value.
        /// </summary>
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static FacturaDevolucion getObject(DataRow fila)
        {
            // The new instance has all 13 flags false; only the assignments below raise them.
            FacturaDevolucion objeto = new FacturaDevolucion();
            // A null fila throws NullReferenceException here. A row from a query without some
            // column leaves that property unassigned instead of failing.
            DataColumnCollection columnas = fila.Table.Columns;
            // For a row with Id_FacturaDevolucion = 55 stored as Int64, the result has
            // Id_FacturaDevolucion 55 and bSetId_FacturaDevolucion true. If the column is missing,
            // the property stays null and the flag false.
            if (columnas.Contains("Id_FacturaDevolucion")) objeto.Id_FacturaDevolucion = fila["Id_FacturaDevolucion"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Sucursal")) objeto.Sucursal = fila["Sucursal"] as string;
            if (columnas.Contains("Tipo")) objeto.Tipo = fila["Tipo"] as string;
            if (columnas.Contains("Numero")) objeto.Numero = fila["Numero"] as long?;
            if (columnas.Contains("CodigoDevolucion")) objeto.CodigoDevolucion = fila["CodigoDevolucion"] as string;
            if (columnas.Contains("Tipofactura")) objeto.Tipofactura = fila["Tipofactura"] as string;
            // This lookup uses the lowercase Numerofactura spelling declared in the enum.
            if (columnas.Contains("Numerofactura")) objeto.Numerofactura = fila["Numerofactura"] as long?;
            if (columnas.Contains("CUFEFactura")) objeto.CUFEFactura = fila["CUFEFactura"] as string;
            if (columnas.Contains("TipoRespaldo")) objeto.TipoRespaldo = fila["TipoRespaldo"] as string;
            if (columnas.Contains("NumeroRespaldo")) objeto.NumeroRespaldo = fila["NumeroRespaldo"] as long?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // The object is returned as read; no property is checked against another, and any of
            // them may be null.
            return objeto;
        }
    }
}
