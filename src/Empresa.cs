/*
 * Maps one row of the Empresa table to nullable properties, each with a flag raised on assignment.
 * getObject copies the columns that the row's table carries, casting each to the property's exact
 * type. nuevoCriterio builds quoted column references for filters. Every field except the id and
 * Estado is a string, so for those string fields a present column yields either its text or null.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Empresa. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Empresa : IEntity
    {
        /// <summary>
        /// Member names are used as SQL column names as written, so they must match the table, case
        /// included.
        /// </summary>
        public enum Elemento
        {
            Id_Empresa,
            CodigoEmpresa,
            NombreEmpresa,
            CodigoPadre,
            Direccion,
            NitEmpresa,
            CodigoPerfilTributario,
            CodigoTipoEmpresa,
            RutaLogo,
            UrlPagina,
            Background,
            Usuario,
            Estado
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // Elemento.NitEmpresa gives "Empresa"."NitEmpresa"; valor is stored unconverted.
            return new Criterio("\"Empresa\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_Empresa;
        /// <summary>
        /// Raised only by assigning Id_Empresa, and never lowered here.
        /// </summary>
        public bool bSetId_Empresa { get; private set; }
        /// <summary>
        /// Assigning null still raises the flag, so a deliberate null is told apart from an
        /// untouched id.
        /// </summary>
        public long? Id_Empresa { get { return _Id_Empresa; } set { _Id_Empresa = value; bSetId_Empresa = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _NombreEmpresa;
        public bool bSetNombreEmpresa { get; private set; }
        public string NombreEmpresa { get { return _NombreEmpresa; } set { _NombreEmpresa = value; bSetNombreEmpresa = true; } }

        private string _CodigoPadre;
        public bool bSetCodigoPadre { get; private set; }
        /// <summary>
        /// A string here, as in Almacen, and compared as text in any filter.
        /// </summary>
        public string CodigoPadre { get { return _CodigoPadre; } set { _CodigoPadre = value; bSetCodigoPadre = true; } }

        private string _Direccion;
        public bool bSetDireccion { get; private set; }
        public string Direccion { get { return _Direccion; } set { _Direccion = value; bSetDireccion = true; } }

        private string _NitEmpresa;
        public bool bSetNitEmpresa { get; private set; }
        public string NitEmpresa { get { return _NitEmpresa; } set { _NitEmpresa = value; bSetNitEmpresa = true; } }

        private string _CodigoPerfilTributario;
        public bool bSetCodigoPerfilTributario { get; private set; }
        public string CodigoPerfilTributario { get { return _CodigoPerfilTributario; } set { _CodigoPerfilTributario = value; bSetCodigoPerfilTributario = true; } }

        private string _CodigoTipoEmpresa;
        public bool bSetCodigoTipoEmpresa { get; private set; }
        public string CodigoTipoEmpresa { get { return _CodigoTipoEmpresa; } set { _CodigoTipoEmpresa = value; bSetCodigoTipoEmpresa = true; } }

        private string _RutaLogo;
        public bool bSetRutaLogo { get; private set; }
        public string RutaLogo { get { return _RutaLogo; } set { _RutaLogo = value; bSetRutaLogo = true; } }

        private string _UrlPagina;
        public bool bSetUrlPagina { get; private set; }
        /// <summary>
        /// Stored as any other string, with no format check in this class.
        /// </summary>
        public string UrlPagina { get { return _UrlPagina; } set { _UrlPagina = value; bSetUrlPagina = true; } }

        private string _Background;
        public bool bSetBackground { get; private set; }
        public string Background { get { return _Background; } set { _Background = value; bSetBackground = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        /// <summary>
        /// int?, so getObject keeps a value only when the column is boxed as Int32.
        /// </summary>
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Empresa getObject(DataRow fila)
        {
            Empresa objeto = new Empresa();
            // Taken from the row's table, so every row of one result sets the same properties.
            DataColumnCollection columnas = fila.Table.Columns;
            // The id survives only when boxed as Int64; DBNull or another type becomes null with
            // the flag raised.
            if (columnas.Contains("Id_Empresa")) objeto.Id_Empresa = fila["Id_Empresa"] as long?;
            // A string column gives its text; a DBNull or non-string value gives null, and the
            // flag is raised either way.
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("NombreEmpresa")) objeto.NombreEmpresa = fila["NombreEmpresa"] as string;
            if (columnas.Contains("CodigoPadre")) objeto.CodigoPadre = fila["CodigoPadre"] as string;
            if (columnas.Contains("Direccion")) objeto.Direccion = fila["Direccion"] as string;
            if (columnas.Contains("NitEmpresa")) objeto.NitEmpresa = fila["NitEmpresa"] as string;
            if (columnas.Contains("CodigoPerfilTributario")) objeto.CodigoPerfilTributario = fila["CodigoPerfilTributario"] as string;
            if (columnas.Contains("CodigoTipoEmpresa")) objeto.CodigoTipoEmpresa = fila["CodigoTipoEmpresa"] as string;
            if (columnas.Contains("RutaLogo")) objeto.RutaLogo = fila["RutaLogo"] as string;
            if (columnas.Contains("UrlPagina")) objeto.UrlPagina = fila["UrlPagina"] as string;
            if (columnas.Contains("Background")) objeto.Background = fila["Background"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // Absent columns leave their properties null with false flags.
            return objeto;
        }
    }
}
