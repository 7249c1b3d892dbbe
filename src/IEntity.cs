namespace WebFront
{
    /// <summary>
    /// Una fila de una tabla: lo que cada DALC recibe y devuelve.
    /// </summary>
    public interface IEntity
    {
    }
}
