/*
 * Represents one FacturaImpuesto row: each column is a nullable property with an assignment flag.
 * getObject builds the object from a DataRow, and nuevoCriterio builds a quoted column condition
 * from an Elemento member. Reading, filtering and writing meet only through column names: enum
 * member names feed nuevoCriterio, string keys feed getObject, and the flags tell the update which
 * properties were assigned. Nothing here computes one amount from another; every value is stored
 * exactly as given.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla FacturaImpuesto. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class FacturaImpuesto : IEntity
    {
        /// <summary>
        /// The member names become column identifiers in nuevoCriterio, so a rename here must match
        /// the table's column name exactly.
        /// </summary>
        public enum Elemento
        {
            Id_FacturaImpuesto,
            CodigoEmpresa,
            Sucursal,
            TipoFactura,
            NumeroFactura,
            CodigoFactura,
            ClaseImpuesto,
            ValorBase,
            Porcentaje,
            ValorImpuesto,
            Usuario,
            Estado,
            CodigoImpuesto
        }

        /// <summary>
        /// For example, Elemento.ValorImpuesto produces "FacturaImpuesto"."ValorImpuesto"; the
        /// value argument goes to Criterio untouched.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"FacturaImpuesto\".\"" + elemento + "\"", operador, valor);
        }

        /// <summary>
        /// The flag is raised by any assignment, including null, and stays raised for the object's
        /// lifetime.
        /// </summary>
        private long? _Id_FacturaImpuesto;
        public bool bSetId_FacturaImpuesto { get; private set; }
        public long? Id_FacturaImpuesto { get { return _Id_FacturaImpuesto; } set { _Id_FacturaImpuesto = value; bSetId_FacturaImpuesto = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _Sucursal;
        public bool bSetSucursal { get; private set; }
        public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

        private string _TipoFactura;
        public bool bSetTipoFactura { get; private set; }
        public string TipoFactura { get { return _TipoFactura; } set { _TipoFactura = value; bSetTipoFactura = true; } }

        /// <summary>
        /// NumeroFactura and CodigoFactura are long?, so getObject gives them a number only when
        /// their columns hold Int64 values.
        /// </summary>
        private long? _NumeroFactura;
        public bool bSetNumeroFactura { get; private set; }
        public long? NumeroFactura { get { return _NumeroFactura; } set { _NumeroFactura = value; bSetNumeroFactura = true; } }

        private long? _CodigoFactura;
        public bool bSetCodigoFactura { get; private set; }
        public long? CodigoFactura { get { return _CodigoFactura; } set { _CodigoFactura = value; bSetCodigoFactura = true; } }

        private string _ClaseImpuesto;
        public bool bSetClaseImpuesto { get; private set; }
        public string ClaseImpuesto { get { return _ClaseImpuesto; } set { _ClaseImpuesto = value; bSetClaseImpuesto = true; } }

        /// <summary>
        /// ValorBase, Porcentaje and ValorImpuesto are stored and flagged independently. Changing
        /// the base leaves the stored tax value as it was, because nothing here recalculates it
        /// from the base and the percentage.
        /// </summary>
        private decimal? _ValorBase;
        public bool bSetValorBase { get; private set; }
        public decimal? ValorBase { get { return _ValorBase; } set { _ValorBase = value; bSetValorBase = true; } }

        private decimal? _Porcentaje;
        public bool bSetPorcentaje { get; private set; }
        public decimal? Porcentaje { get { return _Porcentaje; } set { _Porcentaje = value; bSetPorcentaje = true; } }

        private decimal? _ValorImpuesto;
        public bool bSetValorImpuesto { get; private set; }
        public decimal? ValorImpuesto { get { return _ValorImpuesto; } set { _ValorImpuesto = value; bSetValorImpuesto = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        private string _CodigoImpuesto;
        public bool bSetCodigoImpuesto { get; private set; }
        public string CodigoImpuesto { get { return _CodigoImpuesto; } set { _CodigoImpuesto = value; bSetCodigoImpuesto = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static FacturaImpuesto getObject(DataRow fila)
        {
            // Starts with every flag false; every column present in the row raises its flag,
            // whether the cell holds a value or DBNull.
            FacturaImpuesto objeto = new FacturaImpuesto();
            DataColumnCollection columnas = fila.Table.Columns;
            // "as long?" returns null for DBNull and also for any cell that is not a boxed Int64,
            // such as an Int32, without throwing.
            if (columnas.Contains("Id_FacturaImpuesto")) objeto.Id_FacturaImpuesto = fila["Id_FacturaImpuesto"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Sucursal")) objeto.Sucursal = fila["Sucursal"] as string;
            if (columnas.Contains("TipoFactura")) objeto.TipoFactura = fila["TipoFactura"] as string;
            if (columnas.Contains("NumeroFactura")) objeto.NumeroFactura = fila["NumeroFactura"] as long?;
            if (columnas.Contains("CodigoFactura")) objeto.CodigoFactura = fila["CodigoFactura"] as long?;
            if (columnas.Contains("ClaseImpuesto")) objeto.ClaseImpuesto = fila["ClaseImpuesto"] as string;
            // The three amounts unbox only from Decimal cells; a Double 19.0 in Porcentaje would
            // arrive as null.
            if (columnas.Contains("ValorBase")) objeto.ValorBase = fila["ValorBase"] as decimal?;
            if (columnas.Contains("Porcentaje")) objeto.Porcentaje = fila["Porcentaje"] as decimal?;
            if (columnas.Contains("ValorImpuesto")) objeto.ValorImpuesto = fila["ValorImpuesto"] as decimal?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            // Estado needs an Int32 cell; a Byte or Int16 status comes back as null.
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            if (columnas.Contains("CodigoImpuesto")) objeto.CodigoImpuesto = fila["CodigoImpuesto"] as string;
            // The object is returned even when no column matched, in which case every property is
            // null and every flag false.
            return objeto;
        }
    }
}
