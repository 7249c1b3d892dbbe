/*
 * Holds one FacturaElectronica row as nullable fields, each with a bSet flag that its setter
 * raises and nothing in the class clears. getObject turns a DataRow into an instance, assigning
 * only the columns its table has, so the flags show afterwards which columns came from the query.
 * nuevoCriterio quotes the table name and an Elemento member name to build a filter condition. The
 * 18 columns appear in the same order in the enum, the properties and getObject, with Clase last
 * in each.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla FacturaElectronica. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class FacturaElectronica : IEntity
    {
        /// <summary>
        /// Each member name is inserted as a quoted column name, so it must match the column
        /// spelling exactly, as with Intentos and FechaEnvio.
        /// </summary>
        public enum Elemento
        {
            Id_FacturaElectronica,
            CodigoEmpresa,
            Sucursal,
            Tipo,
            Numero,
            CodigoTercero,
            FechaFactura,
            TipoSoporte,
            NumeroSoporte,
            CUFE,
            Descripcion,
            Respuesta,
            Mensaje,
            FechaEnvio,
            Intentos,
            Usuario,
            Estado,
            Clase
        }

        /// <summary>
        /// Elemento.Intentos produces "FacturaElectronica"."Intentos". A caller filtering on
        /// Intentos with a value such as 3 gets that value passed to Criterio as a boxed object.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"FacturaElectronica\".\"" + elemento + "\"", operador, valor);
        }

        private long? _Id_FacturaElectronica;
        /// <summary>
        /// It starts false; the Id_FacturaElectronica setter raises it, and nothing in this class
        /// sets it back.
        /// </summary>
        public bool bSetId_FacturaElectronica { get; private set; }
        public long? Id_FacturaElectronica { get { return _Id_FacturaElectronica; } set { _Id_FacturaElectronica = value; bSetId_FacturaElectronica = true; } }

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

        private string _CodigoTercero;
        public bool bSetCodigoTercero { get; private set; }
        public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

        private DateTime? _FechaFactura;
        public bool bSetFechaFactura { get; private set; }
        public DateTime? FechaFactura { get { return _FechaFactura; } set { _FechaFactura = value; bSetFechaFactura = true; } }

        private string _TipoSoporte;
        public bool bSetTipoSoporte { get; private set; }
        public string TipoSoporte { get { return _TipoSoporte; } set { _TipoSoporte = value; bSetTipoSoporte = true; } }

        private long? _NumeroSoporte;
        public bool bSetNumeroSoporte { get; private set; }
        public long? NumeroSoporte { get { return _NumeroSoporte; } set { _NumeroSoporte = value; bSetNumeroSoporte = true; } }

        private string _CUFE;
        public bool bSetCUFE { get; private set; }
        public string CUFE { get { return _CUFE; } set { _CUFE = value; bSetCUFE = true; } }

        private string _Descripcion;
        public bool bSetDescripcion { get; private set; }
        public string Descripcion { get { return _Descripcion; } set { _Descripcion = value; bSetDescripcion = true; } }

        private string _Respuesta;
        public bool bSetRespuesta { get; private set; }
        public string Respuesta { get { return _Respuesta; } set { _Respuesta = value; bSetRespuesta = true; } }

        private string _Mensaje;
        public bool bSetMensaje { get; private set; }
        public string Mensaje { get { return _Mensaje; } set { _Mensaje = value; bSetMensaje = true; } }

        private DateTime? _FechaEnvio;
        public bool bSetFechaEnvio { get; private set; }
        /// <summary>
        /// FechaEnvio is DateTime?, so getObject keeps a value only from a DateTime column.
        /// </summary>
        public DateTime? FechaEnvio { get { return _FechaEnvio; } set { _FechaEnvio = value; bSetFechaEnvio = true; } }

        private int? _Intentos;
        public bool bSetIntentos { get; private set; }
        /// <summary>
        /// Intentos is int?, so getObject reads it only from an Int32 column. Intentos = null with
        /// bSetIntentos true is a valid state, distinct from never assigned.
        /// </summary>
        public int? Intentos { get { return _Intentos; } set { _Intentos = value; bSetIntentos = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        private string _Clase;
        public bool bSetClase { get; private set; }
        /// <summary>
        /// Clase is declared after Estado here, and the enum and getObject keep that same position.
        /// </summary>
        public string Clase { get { return _Clase; } set { _Clase = value; bSetClase = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static FacturaElectronica getObject(DataRow fila)
        {
            // Every flag is false on the new instance, so a flag that is true on return was raised
            // by a line below.
            FacturaElectronica objeto = new FacturaElectronica();
            // The column set comes from the row's table, which lets a partial query fill only its
            // own columns. A null fila throws NullReferenceException here.
            DataColumnCollection columnas = fila.Table.Columns;
            // A table with only Id_FacturaElectronica, Respuesta and Estado yields three raised
            // flags, and the other 15 stay false.
            if (columnas.Contains("Id_FacturaElectronica")) objeto.Id_FacturaElectronica = fila["Id_FacturaElectronica"] as long?;
            if (columnas.Contains("CodigoEmpresa")) objeto.CodigoEmpresa = fila["CodigoEmpresa"] as string;
            if (columnas.Contains("Sucursal")) objeto.Sucursal = fila["Sucursal"] as string;
            if (columnas.Contains("Tipo")) objeto.Tipo = fila["Tipo"] as string;
            if (columnas.Contains("Numero")) objeto.Numero = fila["Numero"] as long?;
            if (columnas.Contains("CodigoTercero")) objeto.CodigoTercero = fila["CodigoTercero"] as string;
            if (columnas.Contains("FechaFactura")) objeto.FechaFactura = fila["FechaFactura"] as DateTime?;
            if (columnas.Contains("TipoSoporte")) objeto.TipoSoporte = fila["TipoSoporte"] as string;
            // NumeroSoporte unboxes only from Int64; DBNull or an Int32 column gives null while
            // bSetNumeroSoporte still turns true.
            if (columnas.Contains("NumeroSoporte")) objeto.NumeroSoporte = fila["NumeroSoporte"] as long?;
            if (columnas.Contains("CUFE")) objeto.CUFE = fila["CUFE"] as string;
            if (columnas.Contains("Descripcion")) objeto.Descripcion = fila["Descripcion"] as string;
            if (columnas.Contains("Respuesta")) objeto.Respuesta = fila["Respuesta"] as string;
            if (columnas.Contains("Mensaje")) objeto.Mensaje = fila["Mensaje"] as string;
            if (columnas.Contains("FechaEnvio")) objeto.FechaEnvio = fila["FechaEnvio"] as DateTime?;
            // Intentos needs a boxed Int32. A value of 2 stored as Int32 gives 2, while an Int64
            // column gives null.
            if (columnas.Contains("Intentos")) objeto.Intentos = fila["Intentos"] as int?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            // Clase is read last, matching its place in the enum. The assignments do not depend on
            // one another's order.
            if (columnas.Contains("Clase")) objeto.Clase = fila["Clase"] as string;
            return objeto;
        }
    }
}
