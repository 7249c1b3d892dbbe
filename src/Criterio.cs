/*
 * Describes one filter condition: a column text together with either a binary operator and a
 * value, or a unary null test. esOperacionUnaria tells which pair is meaningful.
 */
namespace WebFront
{
    /// <summary>
    /// Una condición sobre una columna; elemento es el texto SQL de la columna.
    /// </summary>
    public class Criterio
    {
        public enum EOperadorBinario { Like, Diferente, Igual, Mayor, MayorIgual, Menor, MenorIgual }
        public enum EOperadorUnario { IsNull, IsNotNull }

        public string elemento;
        public object valor;
        /// <summary>
        /// False after the binary constructor and true after the unary one.
        /// </summary>
        public bool esOperacionUnaria;
        public EOperadorBinario operadorBinario;
        public EOperadorUnario operadorUnario;

        public Criterio(string elemento, EOperadorBinario operador, object valor)
        {
            this.elemento = elemento;
            this.operadorBinario = operador;
            this.valor = valor;
        }

        /// <summary>
        /// Here operadorBinario stays at its default Like and valor stays null, so check
        /// esOperacionUnaria before reading them.
        /// </summary>
        public Criterio(string elemento, EOperadorUnario operador)
        {
            this.elemento = elemento;
            this.operadorUnario = operador;
            this.esOperacionUnaria = true;
        }
    }
}
