namespace Dalrazo.Planner.Api.Abstracciones.Configuraciones;

/// <summary>
/// Opciones de la sección "Planner": los catálogos que ningún punto de acceso escribe.
/// </summary>
public class OpcionesPlanner
{
    /// <summary>
    /// Usuarios; el usuario en curso es el que tiene por Id_autenticacion el nombre identificado.
    /// </summary>
    public OpcionUsuario[] Usuarios { get; set; } = [];

    /// <summary>
    /// Modos de planificación.
    /// </summary>
    public OpcionCatalogo[] Modos { get; set; } = [];

    /// <summary>
    /// Reglas de planificación.
    /// </summary>
    public OpcionCatalogo[] Reglas { get; set; } = [];

    /// <summary>
    /// Fichero JSON del sistema de producción del que se cargan las planificaciones.
    /// </summary>
    public string? Produccion { get; set; }

    public class OpcionUsuario
    {
        public string Cod { get; set; } = "";
        public string Nombre { get; set; } = "";
        public string Id_autenticacion { get; set; } = "";
        public string? Imagen { get; set; }
        public string? Idioma { get; set; }
        public string? Empresa_cod { get; set; }
    }

    public class OpcionCatalogo
    {
        public string Cod { get; set; } = "";
        public string Nombre { get; set; } = "";
        public string? Descripcion { get; set; }
    }
}
