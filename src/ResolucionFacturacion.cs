/*
 * Represents a ResolucionFacturacion row. Each column is a nullable property with a flag raised on
 * assignment, and the update relies on those flags. getObject copies whichever columns the
 * DataRow's table contains, and nuevoCriterio wraps an Elemento member name as a quoted column
 * reference for a Criterio. The class stores the numbering range and dates exactly as given: it
 * does not check that NumeroInicial is at most Numerofinal or that FechaVencimiento falls after
 * FechaResolucion.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla ResolucionFacturacion. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class ResolucionFacturacion : IEntity
    {
        /// <summary>
        /// Member names go to the database unchanged, including the lower-case f in Numerofinal, so
        /// each must match its column's exact spelling.
        /// </summary>
        public enum Elemento
        {
            Id_ResolucionFacturacion,
            CodigoEmpresa,
            CodigoResolucion,
            FechaResolucion,
            NombreResolucion,
            NumeroInicial,
            Numerofinal,
            FechaVencimiento,
            Observaciones,
            Prefijo,
            Usuario,
            Estado
        }

        /// <summary>
        /// For example, Elemento.FechaVencimiento yields
        /// "ResolucionFacturacion"."FechaVencimiento".
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"ResolucionFacturacion\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_ResolucionFacturacion;
        public bool bSetId_ResolucionFacturacion { get; private set; }
        public long? Id_ResolucionFacturacion { get { return _Id_ResolucionFacturacion; } set { _Id_ResolucionFacturacion = value; bSetId_ResolucionFacturacion = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _CodigoResolucion;
        public bool bSetCodigoResolucion { get; private set; }
        public string CodigoResolucion { get { return _CodigoResolucion; } set { _CodigoResolucion = value; bSetCodigoResolucion = true; } }

        private DateTime? _FechaResolucion;
        public bool bSetFechaResolucion { get; private set; }
        public DateTime? FechaResolucion { get { return _FechaResolucion; } set { _FechaResolucion = value; bSetFechaResolucion = true; } }

        private string _NombreResolucion;
        public bool bSetNombreResolucion { get; private set; }
        public string NombreResolucion { get { return _NombreResolucion; } set { _NombreResolucion = value; bSetNombreResolucion = true; } }

        /// <summary>
        /// NumeroInicial and Numerofinal are long?, so getObject fills them only from Int64
        /// columns.
        /// </summary>
        private long? _NumeroInicial;
        public bool bSetNumeroInicial { get; private set; }
        public long? NumeroInicial { get { return _NumeroInicial; } set { _NumeroInicial = value; bSetNumeroInicial = true; } }

        /// <summary>
        /// The property, its flag, the enum member and the getObject key all use the spelling
        /// Numerofinal; changing one alone breaks the match.
        /// </summary>
        private long? _Numerofinal;
        public bool bSetNumerofinal { get; private set; }
        public long? Numerofinal { get { return _Numerofinal; } set { _Numerofinal = value; bSetNumerofinal = true; } }

        /// <summary>
        /// The dates are stored as given, with no ordering enforced between them.
        /// </summary>
        private DateTime? _FechaVencimiento;
        public bool bSetFechaVencimiento { get; private set; }
        public DateTime? FechaVencimiento { get { return _FechaVencimiento; } set { _FechaVencimiento = value; bSetFechaVencimiento = true; } }

        private string _Observaciones;
        public bool bSetObservaciones { get; private set; }
        public string Observaciones { get { return _Observaciones; } set { _Observaciones = value; bSetObservaciones = true; } }

        private string _Prefijo;
        public bool bSetPrefijo { get; private set; }
        public string Prefijo { get { return _Prefijo; } set { _Prefijo = value; bSetPrefijo = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static ResolucionFacturacion getObject(DataRow fila)
        {
            // Flags start false and are raised for every column the row contains, whether the cell
            // holds a value or DBNull.
            ResolucionFacturacion objeto = new ResolucionFacturacion();
            DataColumnCollection columnas = fila.Table.Columns;
            if (columnas.Contains("Id_ResolucionFacturacion")) objeto.Id_ResolucionFacturacion = fila["Id_ResolucionFacturacion"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("CodigoResolucion")) objeto.CodigoResolucion = fila["CodigoResolucion"] as string;
            // Only a boxed DateTime converts; any other cell type gives null.
            if (columnas.Contains("FechaResolucion")) objeto.FechaResolucion = fila["FechaResolucion"] as DateTime?;
            if (columnas.Contains("NombreResolucion")) objeto.NombreResolucion = fila["NombreResolucion"] as string;
            // A cell of type Int32 or Decimal does not unbox through "as long?" and arrives as
            // null without an exception.
            if (columnas.Contains("NumeroInicial")) objeto.NumeroInicial = fila["NumeroInicial"] as long?;
            // The string key must match the column name in the row's table, or Contains fails and
            // the property stays unassigned.
            if (columnas.Contains("Numerofinal")) objeto.Numerofinal = fila["Numerofinal"] as long?;
            if (columnas.Contains("FechaVencimiento")) objeto.FechaVencimiento = fila["FechaVencimiento"] as DateTime?;
            if (columnas.Contains("Observaciones")) objeto.Observaciones = fila["Observaciones"] as string;
            if (columnas.Contains("Prefijo")) objeto.Prefijo = fila["Prefijo"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // The object is returned even if no column matched, with every property null and every
            // flag false.
            return objeto;
        }
    }
}
