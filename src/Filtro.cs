using System.Collections.Generic;

namespace WebFront
{
    /// <summary>
    /// Condiciones de una consulta: los criterios se unen con AND; criterioAvanzado es una
    /// condición SQL que va tal cual.
    /// </summary>
    public class Filtro
    {
        public List<Criterio> criterios = new List<Criterio>();
        public string criterioAvanzado;
    }
}
