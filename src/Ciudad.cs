/*
 * Maps one row of the Ciudad table to nullable properties, each with a flag raised when the
 * property is assigned. getObject builds an instance from a DataRow. nuevoCriterio builds filters
 * on the table's columns. Program filters cities with nuevoCriterio on CodigoDepartamento, and it
 * renames a city with an instance where only NombreCiudad is set, so which flags are true decides
 * what the DALC receives.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Ciudad. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Ciudad : IEntity
    {
        /// <summary>
        /// Names are emitted as written by nuevoCriterio, so they must equal the table's column
        /// names, case included.
        /// </summary>
        public enum Elemento
        {
            Id_Ciudad,
            CodigoPais,
            CodigoDepartamento,
            CodigoCiudad,
            NombreCiudad,
            Usuario,
            Estado,
            CodigoPostal
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // For CodigoDepartamento with Igual this gives the column text
            // "Ciudad"."CodigoDepartamento", with the value kept as a plain object.
            return new Criterio("\"Ciudad\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_Ciudad;
        public bool bSetId_Ciudad { get; private set; }
        /// <summary>
        /// Program reads this through .Value, which throws when the row had no id column or the
        /// column held DBNull.
        /// </summary>
        public long? Id_Ciudad { get { return _Id_Ciudad; } set { _Id_Ciudad = value; bSetId_Ciudad = true; } }

        private string _CodigoPais;
        public bool bSetCodigoPais { get; private set; }
        public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

        private string _CodigoDepartamento;
        public bool bSetCodigoDepartamento { get; private set; }
        public string CodigoDepartamento { get { return _CodigoDepartamento; } set { _CodigoDepartamento = value; bSetCodigoDepartamento = true; } }

        private string _CodigoCiudad;
        public bool bSetCodigoCiudad { get; private set; }
        public string CodigoCiudad { get { return _CodigoCiudad; } set { _CodigoCiudad = value; bSetCodigoCiudad = true; } }

        private string _NombreCiudad;
        public bool bSetNombreCiudad { get; private set; }
        public string NombreCiudad { get { return _NombreCiudad; } set { _NombreCiudad = value; bSetNombreCiudad = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        private string _CodigoPostal;
        public bool bSetCodigoPostal { get; private set; }
        /// <summary>
        /// Assigning null raises the flag just as a real value does.
        /// </summary>
        public string CodigoPostal { get { return _CodigoPostal; } set { _CodigoPostal = value; bSetCodigoPostal = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Ciudad getObject(DataRow fila)
        {
            Ciudad objeto = new Ciudad();
            // Taken from the row's table, so all rows of one result share the same present
            // columns.
            DataColumnCollection columnas = fila.Table.Columns;
            // A missing column leaves its flag false. A present DBNull becomes null with the flag
            // raised, and a non-Int64 id also becomes null.
            if (columnas.Contains("Id_Ciudad")) objeto.Id_Ciudad = fila["Id_Ciudad"] as long?;
            if (columnas.Contains("CodigoPais")) objeto.CodigoPais = fila["CodigoPais"] as string;
            if (columnas.Contains("CodigoDepartamento")) objeto.CodigoDepartamento = fila["CodigoDepartamento"] as string;
            if (columnas.Contains("CodigoCiudad")) objeto.CodigoCiudad = fila["CodigoCiudad"] as string;
            if (columnas.Contains("NombreCiudad")) objeto.NombreCiudad = fila["NombreCiudad"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            if (columnas.Contains("CodigoPostal")) objeto.CodigoPostal = fila["CodigoPostal"] as string;
            // Only the properties set above carry raised flags on the returned object.
            return objeto;
        }
    }
}
