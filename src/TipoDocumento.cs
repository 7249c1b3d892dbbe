/*
 * Holds one TipoDocumento row as an object whose properties each remember whether they were ever
 * assigned, and builds filter criteria that name its columns. nuevoCriterio turns an Elemento into
 * a table-qualified, double-quoted column name for a Criterio. getObject copies a DataRow into a
 * new instance, assigning only the columns the row's table carries. The assigned flags on the
 * result therefore mirror the columns the query returned.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla TipoDocumento. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class TipoDocumento : IEntity
    {
        /// <summary>
        /// Each member name is used verbatim as a column name by nuevoCriterio, so it must match
        /// the column's spelling and case exactly; PostgreSQL treats double-quoted identifiers as
        /// case-sensitive.
        /// </summary>
        public enum Elemento
        {
            Id_TipoDocumento,
            CodigoEmpresa,
            Sucursal,
            CodigoTipoDocumento,
            CodigoClaseDocumento,
            NombreTipoDocumento,
            Consecutivo,
            Prefijo,
            Usuario,
            Estado
        }

        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            // Concatenating an enum uses the member's name, so Elemento.Usuario gives
            // "TipoDocumento"."Usuario", with both the table and the column double-quoted.
            return new Criterio("\"TipoDocumento\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_TipoDocumento;
        /// <summary>
        /// False on a new object and set true by the first assignment through the property,
        /// including an assignment of null; nothing in this class clears it.
        /// </summary>
        public bool bSetId_TipoDocumento { get; private set; }
        public long? Id_TipoDocumento { get { return _Id_TipoDocumento; } set { _Id_TipoDocumento = value; bSetId_TipoDocumento = true; } }

        private string _CodigoEmpresa;
        public bool bSetCodigoEmpresa { get; private set; }
        public string CodigoEmpresa { get { return _CodigoEmpresa; } set { _CodigoEmpresa = value; bSetCodigoEmpresa = true; } }

        private string _Sucursal;
        public bool bSetSucursal { get; private set; }
        public string Sucursal { get { return _Sucursal; } set { _Sucursal = value; bSetSucursal = true; } }

        private string _CodigoTipoDocumento;
        public bool bSetCodigoTipoDocumento { get; private set; }
        public string CodigoTipoDocumento { get { return _CodigoTipoDocumento; } set { _CodigoTipoDocumento = value; bSetCodigoTipoDocumento = true; } }

        private string _CodigoClaseDocumento;
        public bool bSetCodigoClaseDocumento { get; private set; }
        public string CodigoClaseDocumento { get { return _CodigoClaseDocumento; } set { _CodigoClaseDocumento = value; bSetCodigoClaseDocumento = true; } }

        private string _NombreTipoDocumento;
        public bool bSetNombreTipoDocumento { get; private set; }
        public string NombreTipoDocumento { get { return _NombreTipoDocumento; } set { _NombreTipoDocumento = value; bSetNombreTipoDocumento = true; } }

        private long? _Consecutivo;
        public bool bSetConsecutivo { get; private set; }
        public long? Consecutivo { get { return _Consecutivo; } set { _Consecutivo = value; bSetConsecutivo = true; } }

        private string _Prefijo;
        public bool bSetPrefijo { get; private set; }
        public string Prefijo { get { return _Prefijo; } set { _Prefijo = value; bSetPrefijo = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        /// <summary>
        /// Estado is int? while Id_TipoDocumento and Consecutivo are long?, so getObject reads each
        /// of them with the matching cast.
        /// </summary>
        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static TipoDocumento getObject(DataRow fila)
        {
            TipoDocumento objeto = new TipoDocumento();
            // A column present with DBNull still goes through the setter, so its bSet flag is true
            // with a null value; only a column absent from the table leaves the flag false.
            DataColumnCollection columnas = fila.Table.Columns;
            // An as cast keeps a value only when the boxed value is exactly that type, such as a
            // boxed Int64 for long?; DBNull or any other type gives null.
            if (columnas.Contains("Id_TipoDocumento")) objeto.Id_TipoDocumento = fila["Id_TipoDocumento"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Sucursal")) objeto.Sucursal = fila["Sucursal"] as string;
            if (columnas.Contains("CodigoTipoDocumento")) objeto.CodigoTipoDocumento = fila["CodigoTipoDocumento"] as string;
            if (columnas.Contains("CodigoClaseDocumento")) objeto.CodigoClaseDocumento = fila["CodigoClaseDocumento"] as string;
            if (columnas.Contains("NombreTipoDocumento")) objeto.NombreTipoDocumento = fila["NombreTipoDocumento"] as string;
            if (columnas.Contains("Consecutivo")) objeto.Consecutivo = fila["Consecutivo"] as long?;
            if (columnas.Contains("Prefijo")) objeto.Prefijo = fila["Prefijo"] as string;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            return objeto;
        }
    }
}
