/*
 * Holds one row of the Almacen table as nullable properties, each paired with a flag that turns
 * true once the property is assigned. Elemento names the columns. nuevoCriterio turns one of those
 * names into a quoted column reference for a Criterio. getObject fills an instance from a DataRow
 * and touches only the columns that the row's table carries. Because the flags track assignment,
 * not value, a property set to null is told apart from one never touched.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Almacen. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Almacen : IEntity
    {
        /// <summary>
        /// Member names are emitted verbatim as column names by nuevoCriterio, so renaming a member
        /// changes the SQL text; each name must match its column exactly, including case.
        /// </summary>
        public enum Elemento
        {
            Id_Almacen,
            CodigoEmpresa,
            CodigoAlmacen,
            NombreAlmacen,
            Direccion,
            Telefono,
            CodigoCiudad,
            NitEmpresa,
            DigitoVerificacion,
            CodigoPadre,
            EsAutoretenedor,
            EsAutoretenedorICA,
            Usuario,
            Estado
        }

        /// <summary>
        /// The enum name is joined between double quotes, so Elemento.CodigoCiudad gives
        /// "Almacen"."CodigoCiudad". Quoting keeps the identifier's mixed case in SQL. valor is
        /// stored as given, with no conversion.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"Almacen\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_Almacen;
        /// <summary>
        /// The setter is private, so only assigning Id_Almacen raises this flag, and no code here
        /// lowers it again.
        /// </summary>
        public bool bSetId_Almacen { get; private set; }
        /// <summary>
        /// Assigning null still raises the flag, so null is recorded as a value and not as "not
        /// given".
        /// </summary>
        public long? Id_Almacen { get { return _Id_Almacen; } set { _Id_Almacen = value; bSetId_Almacen = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _CodigoAlmacen;
        public bool bSetCodigoAlmacen { get; private set; }
        public string CodigoAlmacen { get { return _CodigoAlmacen; } set { _CodigoAlmacen = value; bSetCodigoAlmacen = true; } }

        private string _NombreAlmacen;
        public bool bSetNombreAlmacen { get; private set; }
        public string NombreAlmacen { get { return _NombreAlmacen; } set { _NombreAlmacen = value; bSetNombreAlmacen = true; } }

        private string _Direccion;
        public bool bSetDireccion { get; private set; }
        public string Direccion { get { return _Direccion; } set { _Direccion = value; bSetDireccion = true; } }

        private string _Telefono;
        public bool bSetTelefono { get; private set; }
        public string Telefono { get { return _Telefono; } set { _Telefono = value; bSetTelefono = true; } }

        private string _CodigoCiudad;
        public bool bSetCodigoCiudad { get; private set; }
        public string CodigoCiudad { get { return _CodigoCiudad; } set { _CodigoCiudad = value; bSetCodigoCiudad = true; } }

        private string _NitEmpresa;
        public bool bSetNitEmpresa { get; private set; }
        public string NitEmpresa { get { return _NitEmpresa; } set { _NitEmpresa = value; bSetNitEmpresa = true; } }

        private string _DigitoVerificacion;
        public bool bSetDigitoVerificacion { get; private set; }
        public string DigitoVerificacion { get { return _DigitoVerificacion; } set { _DigitoVerificacion = value; bSetDigitoVerificacion = true; } }

        private string _CodigoPadre;
        public bool bSetCodigoPadre { get; private set; }
        public string CodigoPadre { get { return _CodigoPadre; } set { _CodigoPadre = value; bSetCodigoPadre = true; } }

        private bool? _EsAutoretenedor;
        public bool bSetEsAutoretenedor { get; private set; }
        /// <summary>
        /// A nullable bool keeps three states: true, false, and null when the column held DBNull.
        /// </summary>
        public bool? EsAutoretenedor { get { return _EsAutoretenedor; } set { _EsAutoretenedor = value; bSetEsAutoretenedor = true; } }

        private bool? _EsAutoretenedorICA;
        public bool bSetEsAutoretenedorICA { get; private set; }
        public bool? EsAutoretenedorICA { get { return _EsAutoretenedorICA; } set { _EsAutoretenedorICA = value; bSetEsAutoretenedorICA = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        /// <summary>
        /// Estado is int?, so getObject gets a number here only when the column comes back boxed as
        /// Int32.
        /// </summary>
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Almacen getObject(DataRow fila)
        {
            Almacen objeto = new Almacen();
            // The column set belongs to the row's table, so every row from one query yields the
            // same set of raised flags.
            DataColumnCollection columnas = fila.Table.Columns;
            // The `as long?` cast gives null for DBNull and for any value not boxed as Int64;
            // either way the flag is raised because the column exists.
            if (columnas.Contains("Id_Almacen")) objeto.Id_Almacen = fila["Id_Almacen"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("CodigoAlmacen")) objeto.CodigoAlmacen = fila["CodigoAlmacen"] as string;
            if (columnas.Contains("NombreAlmacen")) objeto.NombreAlmacen = fila["NombreAlmacen"] as string;
            if (columnas.Contains("Direccion")) objeto.Direccion = fila["Direccion"] as string;
            if (columnas.Contains("Telefono")) objeto.Telefono = fila["Telefono"] as string;
            if (columnas.Contains("CodigoCiudad")) objeto.CodigoCiudad = fila["CodigoCiudad"] as string;
            if (columnas.Contains("NitEmpresa")) objeto.NitEmpresa = fila["NitEmpresa"] as string;
            if (columnas.Contains("DigitoVerificacion")) objeto.DigitoVerificacion = fila["DigitoVerificacion"] as string;
            if (columnas.Contains("CodigoPadre")) objeto.CodigoPadre = fila["CodigoPadre"] as string;
            // The same cast rule applies to booleans: only a boxed bool survives, and anything
            // else turns into null.
            if (columnas.Contains("EsAutoretenedor")) objeto.EsAutoretenedor = fila["EsAutoretenedor"] as bool?;
            if (columnas.Contains("EsAutoretenedorICA")) objeto.EsAutoretenedorICA = fila["EsAutoretenedorICA"] as bool?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // Properties whose columns were absent keep null with a false flag.
            return objeto;
        }
    }
}
