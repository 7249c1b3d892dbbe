/*
 * Represents a Tercero row as nullable properties, each with a flag raised by its setter so the
 * DALC writes only the columns assigned. getObject builds the object from any DataRow, copying the
 * columns its table has. nuevoCriterio turns an Elemento member name into a quoted column
 * reference. Identification fields are strings and the tax-status fields are separate nullable
 * booleans; nothing here derives one field from another or checks them against each other.
 */
using System;
using System.Data;

namespace WebFront
{
    /// <summary>
    /// Fila de la tabla Tercero. Cada propiedad marca su bSet al asignarse, y la actualización
    /// del DALC escribe solo las columnas marcadas.
    /// </summary>
    public class Tercero : IEntity
    {
        /// <summary>
        /// Each member's name is sent as a column identifier by nuevoCriterio, so renaming a member
        /// changes the SQL rather than just the code.
        /// </summary>
        public enum Elemento
        {
            Id_Tercero,
            CodigoTercero,
            CodigoTipoPersona,
            CodigoTipoRegimen,
            CodigoTipoIdentificacion,
            NumeroIdentificacion,
            DV,
            NombreTercero,
            Email,
            EmailRespuesta,
            CodigoActividadEconomica,
            GranContribuyente,
            EsAutoretenedor,
            EsAgenteRetenedorIVA,
            EsAgenteRetenedorICA,
            EsAgenteRetenedorReteFuente,
            Usuario,
            Estado
        }

        /// <summary>
        /// For example, Elemento.NumeroIdentificacion produces "Tercero"."NumeroIdentificacion";
        /// the value passes through to Criterio as given.
        /// </summary>
        public static Criterio nuevoCriterio(Elemento elemento, Criterio.EOperadorBinario operador, object valor)
        {
            return new Criterio("\"Tercero\".\"" + elemento + "\"", operador, valor);
        }

        /// <summary>
        /// Assigning null raises the flag too, so null and never assigned remain distinguishable;
        /// nothing shown resets the flag.
        /// </summary>
        private long? _Id_Tercero;
        public bool bSetId_Tercero { get; private set; }
        public long? Id_Tercero { get { return _Id_Tercero; } set { _Id_Tercero = value; bSetId_Tercero = true; } }

        private string _CodigoTercero;
        public bool bSetCodigoTercero { get; private set; }
        public string CodigoTercero { get { return _CodigoTercero; } set { _CodigoTercero = value; bSetCodigoTercero = true; } }

        private string _CodigoTipoPersona;
        public bool bSetCodigoTipoPersona { get; private set; }
        public string CodigoTipoPersona { get { return _CodigoTipoPersona; } set { _CodigoTipoPersona = value; bSetCodigoTipoPersona = true; } }

        private string _CodigoTipoRegimen;
        public bool bSetCodigoTipoRegimen { get; private set; }
        public string CodigoTipoRegimen { get { return _CodigoTipoRegimen; } set { _CodigoTipoRegimen = value; bSetCodigoTipoRegimen = true; } }

        private string _CodigoTipoIdentificacion;
        public bool bSetCodigoTipoIdentificacion { get; private set; }
        public string CodigoTipoIdentificacion { get { return _CodigoTipoIdentificacion; } set { _CodigoTipoIdentificacion = value; bSetCodigoTipoIdentificacion = true; } }

        /// <summary>
        /// NumeroIdentificacion is text, so a value such as 0123 keeps its leading zero and is
        /// compared as a string in criteria.
        /// </summary>
        private string _NumeroIdentificacion;
        public bool bSetNumeroIdentificacion { get; private set; }
        public string NumeroIdentificacion { get { return _NumeroIdentificacion; } set { _NumeroIdentificacion = value; bSetNumeroIdentificacion = true; } }

        /// <summary>
        /// DV is stored as given; nothing here calculates it from or checks it against
        /// NumeroIdentificacion.
        /// </summary>
        private string _DV;
        public bool bSetDV { get; private set; }
        public string DV { get { return _DV; } set { _DV = value; bSetDV = true; } }

        private string _NombreTercero;
        public bool bSetNombreTercero { get; private set; }
        public string NombreTercero { get { return _NombreTercero; } set { _NombreTercero = value; bSetNombreTercero = true; } }

        private string _Email;
        public bool bSetEmail { get; private set; }
        public string Email { get { return _Email; } set { _Email = value; bSetEmail = true; } }

        private string _EmailRespuesta;
        public bool bSetEmailRespuesta { get; private set; }
        public string EmailRespuesta { get { return _EmailRespuesta; } set { _EmailRespuesta = value; bSetEmailRespuesta = true; } }

        private string _CodigoActividadEconomica;
        public bool bSetCodigoActividadEconomica { get; private set; }
        public string CodigoActividadEconomica { get { return _CodigoActividadEconomica; } set { _CodigoActividadEconomica = value; bSetCodigoActividadEconomica = true; } }

        /// <summary>
        /// These five nullable booleans are independent, so null (unknown) is distinct from false,
        /// and any combination can be stored.
        /// </summary>
        private bool? _GranContribuyente;
        public bool bSetGranContribuyente { get; private set; }
        public bool? GranContribuyente { get { return _GranContribuyente; } set { _GranContribuyente = value; bSetGranContribuyente = true; } }

        private bool? _EsAutoretenedor;
        public bool bSetEsAutoretenedor { get; private set; }
        public bool? EsAutoretenedor { get { return _EsAutoretenedor; } set { _EsAutoretenedor = value; bSetEsAutoretenedor = true; } }

        private bool? _EsAgenteRetenedorIVA;
        public bool bSetEsAgenteRetenedorIVA { get; private set; }
        public bool? EsAgenteRetenedorIVA { get { return _EsAgenteRetenedorIVA; } set { _EsAgenteRetenedorIVA = value; bSetEsAgenteRetenedorIVA = true; } }

        private bool? _EsAgenteRetenedorICA;
        public bool bSetEsAgenteRetenedorICA { get; private set; }
        public bool? EsAgenteRetenedorICA { get { return _EsAgenteRetenedorICA; } set { _EsAgenteRetenedorICA = value; bSetEsAgenteRetenedorICA = true; } }

        /// <summary>
        /// Like the other flags, this one is raised even when null is assigned.
        /// </summary>
        private bool? _EsAgenteRetenedorReteFuente;
        public bool bSetEsAgenteRetenedorReteFuente { get; private set; }
        public bool? EsAgenteRetenedorReteFuente { get { return _EsAgenteRetenedorReteFuente; } set { _EsAgenteRetenedorReteFuente = value; bSetEsAgenteRetenedorReteFuente = true; } }

        private string _Usuario;
        public bool bSetUsuario { get; private set; }
        public string Usuario { get { return _Usuario; } set { _Usuario = value; bSetUsuario = true; } }

        private int? _Estado;
        public bool bSetEstado { get; private set; }
        public int? Estado { get { return _Estado; } set { _Estado = value; bSetEstado = true; } }

        /// <summary>
        /// El objeto de una fila; DBNull queda en null y una columna que la fila no trae queda sin asignar.
        /// </summary>
        public static Tercero getObject(DataRow fila)
        {
            // A new object has all flags false. Each column found in the row raises the matching
            // flag, even for DBNull, so a full row yields an object with every property marked as
            // assigned.
            Tercero objeto = new Tercero();
            // Columns come from the row's own table, so a partial query gives a partly flagged
            // object. A null fila throws NullReferenceException here.
            DataColumnCollection columnas = fila.Table.Columns;
            // Only a boxed Int64 converts; DBNull or an Int32 Id gives null with no exception.
            if (columnas.Contains("Id_Tercero")) objeto.Id_Tercero = fila["Id_Tercero"] as long?;
            if (columnas.Contains("CodigoTercero")) objeto.CodigoTercero = fila["CodigoTercero"] as string;
            if (columnas.Contains("CodigoTipoPersona")) objeto.CodigoTipoPersona = fila["CodigoTipoPersona"] as string;
            if (columnas.Contains("CodigoTipoRegimen")) objeto.CodigoTipoRegimen = fila["CodigoTipoRegimen"] as string;
            if (columnas.Contains("CodigoTipoIdentificacion")) objeto.CodigoTipoIdentificacion = fila["CodigoTipoIdentificacion"] as string;
            if (columnas.Contains("NumeroIdentificacion")) objeto.NumeroIdentificacion = fila["NumeroIdentificacion"] as string;
            // "as string" returns null if DV's column holds a number or a char instead of text.
            if (columnas.Contains("DV")) objeto.DV = fila["DV"] as string;
            if (columnas.Contains("NombreTercero")) objeto.NombreTercero = fila["NombreTercero"] as string;
            if (columnas.Contains("Email")) objeto.Email = fila["Email"] as string;
            if (columnas.Contains("EmailRespuesta")) objeto.EmailRespuesta = fila["EmailRespuesta"] as string;
            if (columnas.Contains("CodigoActividadEconomica")) objeto.CodigoActividadEconomica = fila["CodigoActividadEconomica"] as string;
            // Each boolean needs a Boolean cell; an integer 0 or 1 comes back as null rather than
            // false or true.
            if (columnas.Contains("GranContribuyente")) objeto.GranContribuyente = fila["GranContribuyente"] as bool?;
            if (columnas.Contains("EsAutoretenedor")) objeto.EsAutoretenedor = fila["EsAutoretenedor"] as bool?;
            if (columnas.Contains("EsAgenteRetenedorIVA")) objeto.EsAgenteRetenedorIVA = fila["EsAgenteRetenedorIVA"] as bool?;
            if (columnas.Contains("EsAgenteRetenedorICA")) objeto.EsAgenteRetenedorICA = fila["EsAgenteRetenedorICA"] as bool?;
            // The key must match the column name exactly, or Contains fails and the property stays
            // unassigned.
            if (columnas.Contains("EsAgenteRetenedorReteFuente")) objeto.EsAgenteRetenedorReteFuente = fila["EsAgenteRetenedorReteFuente"] as bool?;
            if (columnas.Contains("Usuario")) objeto.Usuario = fila["Usuario"] as string;
            // Estado is filled only from Int32 cells; other numeric types arrive as null.
            if (columnas.Contains("Estado")) objeto.Estado = fila["Estado"] as int?;
            return objeto;
        }
    }
}
