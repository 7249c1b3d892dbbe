/*
 * Maps one row of the DireccionCliente table to nullable properties, each with a flag raised on
 * assignment. getObject fills an instance from a DataRow, and nuevoCriterio builds filters on its
 * columns. Its column names differ from those of the other entities in places, such as
 * CodigoDepto, so filters must be built from this class's own Elemento.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla DireccionCliente. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class DireccionCliente : IEntity
    {
        /// <summary>
        /// Members become quoted column names as written, so they must equal the table's columns,
        /// case included.
        /// </summary>
        public enum Elemento
        {
            Id_DireccionCliente,
            CodigoTercero,
            EsPrincipal,
            EsEntrega,
            CodigoPais,
            /// <summary>
            /// The name is CodigoDepto here, not CodigoDepartamento as in Ciudad and Departamento.
            /// </summary>
            CodigoDepto,
            CodigoCiudad,
            CodigoBarrio,
            CodigoZona,
            Direccion,
            Telefono,
            Telefono2,
            Usuario,
            Estado
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // Elemento.CodigoTercero gives "DireccionCliente"."CodigoTercero"; valor is kept
            // unconverted.
            return new Criterio("\"DireccionCliente\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_DireccionCliente;
        /// <summary>
        /// The setter is private and the flag never goes back to false once raised.
        /// </summary>
        public bool bSetId_DireccionCliente { get; private set; }
        /// <summary>
        /// Assigning null still raises the flag.
        /// </summary>
        public long? Id_DireccionCliente { get { return _Id_DireccionCliente; } set { _Id_DireccionCliente = value; bSetId_DireccionCliente = true; } }

        private string _CodigoTercero;
        public bool bSetCodigoTercero { get; private set; }
        public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

        private bool? _EsPrincipal;
        public bool bSetEsPrincipal { get; private set; }
        /// <summary>
        /// Three states: true, false, and null when the column held DBNull or was not a boxed bool.
        /// </summary>
        public bool? EsPrincipal { get { return _EsPrincipal; } set { _EsPrincipal = value; bSetEsPrincipal = true; } }

        private bool? _EsEntrega;
        public bool bSetEsEntrega { get; private set; }
        /// <summary>
        /// Stored on its own; nothing in this class ties it to EsPrincipal.
        /// </summary>
        public bool? EsEntrega { get { return _EsEntrega; } set { _EsEntrega = value; bSetEsEntrega = true; } }

        private string _CodigoPais;
        public bool bSetCodigoPais { get; private set; }
        public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

        private string _CodigoDepto;
        public bool bSetCodigoDepto { get; private set; }
        public string CodigoDepto { get { return _CodigoDepto; } set { _CodigoDepto = value; bSetCodigoDepto = true; } }

        private string _CodigoCiudad;
        public bool bSetCodigoCiudad { get; private set; }
        public string CodigoCiudad { get { return _CodigoCiudad; } set { _CodigoCiudad = value; bSetCodigoCiudad = true; } }

        private string _CodigoBarrio;
        public bool bSetCodigoBarrio { get; private set; }
        public string CodigoBarrio { get { return _CodigoBarrio; } set { _CodigoBarrio = value; bSetCodigoBarrio = true; } }

        private string _CodigoZona;
        public bool bSetCodigoZona { get; private set; }
        public string CodigoZona { get { return _CodigoZona; } set { _CodigoZona = value; bSetCodigoZona = true; } }

        private string _Direccion;
        public bool bSetDireccion { get; private set; }
        public string Direccion { get { return _Direccion; } set { _Direccion = value; bSetDireccion = true; } }

        private string _Telefono;
        public bool bSetTelefono { get; private set; }
        public string Telefono { get { return _Telefono; } set { _Telefono = value; bSetTelefono = true; } }

        private string _Telefono2;
        public bool bSetTelefono2 { get; private set; }
        /// <summary>
        /// A second independent string with its own flag, unrelated to Telefono in this class.
        /// </summary>
        public string Telefono2 { get { return _Telefono2; } set { _Telefono2 = value; bSetTelefono2 = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        /// <summary>
        /// int?, filled by getObject only from an Int32 column.
        /// </summary>
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static DireccionCliente getObject(DataRow fila)
        {
            DireccionCliente objeto = new DireccionCliente();
            // The row's table decides which columns exist, so every row of one result raises the
            // same flags.
            DataColumnCollection columnas = fila.Table.Columns;
            // The id is kept only when it arrives boxed as Int64; DBNull or another type becomes
            // null with the flag raised.
            if (columnas.Contains("Id_DireccionCliente")) objeto.Id_DireccionCliente = fila["Id_DireccionCliente"] as long?;
            if (columnas.Contains("CodigoTercero")) objeto.CodigoTercero = fila["CodigoTercero"] as string;
            // Both booleans need a boxed bool; any other type becomes null.
            if (columnas.Contains("EsPrincipal")) objeto.EsPrincipal = fila["EsPrincipal"] as bool?;
            if (columnas.Contains("EsEntrega")) objeto.EsEntrega = fila["EsEntrega"] as bool?;
            if (columnas.Contains("CodigoPais")) objeto.CodigoPais = fila["CodigoPais"] as string;
            if (columnas.Contains("CodigoDepto")) objeto.CodigoDepto = fila["CodigoDepto"] as string;
            if (columnas.Contains("CodigoCiudad")) objeto.CodigoCiudad = fila["CodigoCiudad"] as string;
            if (columnas.Contains("CodigoBarrio")) objeto.CodigoBarrio = fila["CodigoBarrio"] as string;
            if (columnas.Contains("CodigoZona")) objeto.CodigoZona = fila["CodigoZona"] as string;
            if (columnas.Contains("Direccion")) objeto.Direccion = fila["Direccion"] as string;
            if (columnas.Contains("Telefono")) objeto.Telefono = fila["Telefono"] as string;
            if (columnas.Contains("Telefono2")) objeto.Telefono2 = fila["Telefono2"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // Properties whose columns were absent stay null with false flags.
            return objeto;
        }
    }
}
