// Stand-in for the maker's framework (Dalrazo.CasosDeUso.Excepciones): the exceptions that the use
// cases throw and that the start turns into 404, 403 and 400 problem responses.
namespace Dalrazo.CasosDeUso.Excepciones;

/// <summary>
/// Lo que se pide no existe (404).
/// </summary>
public class InexistenciaException : Exception
{
    public InexistenciaException(string? p_mensaje = null) : base(p_mensaje ?? "No existe lo que se pide.") { }
}

/// <summary>
/// La operación no está permitida (403).
/// </summary>
public class OperacionDenegadaException : Exception
{
    public OperacionDenegadaException(string? p_mensaje = null) : base(p_mensaje ?? "La operación no está permitida.") { }
}

/// <summary>
/// Los parámetros no son correctos (400).
/// </summary>
public class ParametrosIncorrectosException : Exception
{
    public ParametrosIncorrectosException(string? p_mensaje = null) : base(p_mensaje ?? "Los parámetros no son correctos.") { }
}
