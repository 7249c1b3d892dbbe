/*
 * Maps one row of the Departamento table to nullable properties, each with a flag raised on
 * assignment. getObject fills it from a DataRow, and nuevoCriterio builds filters on its columns.
 * Program creates one of these with every property but the id set, so all of those flags are
 * raised.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Departamento. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Departamento : IEntity
    {
        /// <summary>
        /// Each member name doubles as a column name in nuevoCriterio and must match the table
        /// exactly.
        /// </summary>
        public enum Elemento
        {
            Id_Departamento,
            CodigoPais,
            CodigoDepartamento,
            NombreDepartamento,
            Usuario,
            Estado
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // Elemento.NombreDepartamento gives the text "Departamento"."NombreDepartamento";
            // valor is kept unconverted.
            return new Criterio("\"Departamento\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_Departamento;
        public bool bSetId_Departamento { get; private set; }
        /// <summary>
        /// The flag is raised even when null is assigned, and no code here lowers it.
        /// </summary>
        public long? Id_Departamento { get { return _Id_Departamento; } set { _Id_Departamento = value; bSetId_Departamento = true; } }

        private string _CodigoPais;
        public bool bSetCodigoPais { get; private set; }
        public string CodigoPais { get { return _CodigoPais; } set { _CodigoPais = value; bSetCodigoPais = true; } }

        private string _CodigoDepartamento;
        public bool bSetCodigoDepartamento { get; private set; }
        public string CodigoDepartamento { get { return _CodigoDepartamento; } set { _CodigoDepartamento = value; bSetCodigoDepartamento = true; } }

        private string _NombreDepartamento;
        public bool bSetNombreDepartamento { get; private set; }
        public string NombreDepartamento { get { return _NombreDepartamento; } set { _NombreDepartamento = value; bSetNombreDepartamento = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        /// <summary>
        /// int? here, so only an Int32 column value reaches it through getObject.
        /// </summary>
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Departamento getObject(DataRow fila)
        {
            Departamento objeto = new Departamento();
            DataColumnCollection columnas = fila.Table.Columns;
            // Skips columns the query left out, leaving their flags false; DBNull or a value not
            // boxed as Int64 becomes null with the flag raised.
            if (columnas.Contains("Id_Departamento")) objeto.Id_Departamento = fila["Id_Departamento"] as long?;
            if (columnas.Contains("CodigoPais")) objeto.CodigoPais = fila["CodigoPais"] as string;
            if (columnas.Contains("CodigoDepartamento")) objeto.CodigoDepartamento = fila["CodigoDepartamento"] as string;
            if (columnas.Contains("NombreDepartamento")) objeto.NombreDepartamento = fila["NombreDepartamento"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // Missing columns leave their properties null with false flags.
            return objeto;
        }
    }
}
