/*
 * Represents a Parametro row. Each column is a nullable property that raises a flag when assigned,
 * so the DALC can tell an explicit null from a column never touched. getObject reads whichever
 * columns the row's table has, and nuevoCriterio builds a quoted column condition from an Elemento
 * member name. Valor is kept as text, so any typing or parsing of a parameter's value happens
 * outside this class.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Parametro. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Parametro : IEntity
    {
        /// <summary>
        /// nuevoCriterio uses these names verbatim as column identifiers, so each must match its
        /// column's spelling.
        /// </summary>
        public enum Elemento
        {
            Id_Parametro,
            CodigoEmpresa,
            Aplicacion,
            CodigoParametro,
            Descripcion,
            Valor,
            Usuario,
            Estado
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // For example, Elemento.CodigoParametro yields "Parametro"."CodigoParametro"; the
            // operator and value pass through to Criterio.
            return new Criterio("\"Parametro\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_Parametro;
        public bool bSetId_Parametro { get; private set; }
        public long? Id_Parametro { get { return _Id_Parametro; } set { _Id_Parametro = value; bSetId_Parametro = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _Aplicacion;
        public bool bSetAplicacion { get; private set; }
        public string Aplicacion { get { return _Aplicacion; } set { _Aplicacion = value; bSetAplicacion = true; } }

        private string _CodigoParametro;
        public bool bSetCodigoParametro { get; private set; }
        public string CodigoParametro { get { return _CodigoParametro; } set { _CodigoParametro = value; bSetCodigoParametro = true; } }

        private string _Descripcion;
        public bool bSetDescripcion { get; private set; }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

        /// <summary>
        /// Valor is a string whatever the parameter holds; a numeric parameter must be stored and
        /// read as text.
        /// </summary>
        private string _Valor;
        public bool bSetValor { get; private set; }
        public string Valor { get { return _Valor; } set { _Valor = value; bSetValor = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Parametro getObject(DataRow fila)
        {
            // Each column present raises its flag, so an object read from a full row reports every
            // property as assigned, even those holding null.
            Parametro objeto = new Parametro();
            DataColumnCollection columnas = fila.Table.Columns;
            // "as long?" gives null both for DBNull and for a cell of any other numeric type, such
            // as Int32.
            if (columnas.Contains("Id_Parametro")) objeto.Id_Parametro = fila["Id_Parametro"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Aplicacion")) objeto.Aplicacion = fila["Aplicacion"] as string;
            if (columnas.Contains("CodigoParametro")) objeto.CodigoParametro = fila["CodigoParametro"] as string;
            if (columnas.Contains("Descripcion")) objeto.Descripcion = fila["Descripcion"] as string;
            // "as string" returns null if the Valor column holds a non-string type, so the column
            // must be text for a value to come through.
            if (columnas.Contains("Valor")) objeto.Valor = fila["Valor"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            // Estado unboxes only from Int32; other types become null.
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            return objeto;
        }
    }
}
