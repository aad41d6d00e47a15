using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Tareas;

namespace Dalrazo.Planner.Api.Controladores.Tareas;

/// <summary>
/// Extender los valores de los casos de uso de las tareas.
/// </summary>
public static class Extensiones
{
    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso del grupo de tareas 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static GruposTareasDameListaOkTarea AModeloDeRespuesta
    (this IGruposTareasDameLista.Tarea p_valor)
    {
        // Each overload only forwards to the static mapper on the response type, so the mapping
        // rule lives in one place per model. The overload is chosen by the nested type of the
        // use-case interface, such as IGruposTareasDameLista.Tarea, which lets controllers call
        // AModeloDeRespuesta on any use-case value without naming the target model.
        return GruposTareasDameListaOkTarea.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de la tarea 'Asigna'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasAsignaOkTarea AModeloDeRespuesta
    (this ITareasAsigna.Tarea p_valor)
    {
        // Forwards to TareasAsignaOkTarea; any change to which fields are exposed belongs in that
        // mapper, not here.
        return TareasAsignaOkTarea.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas consumos 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasConsumosDameListaOkConsumo AModeloDeRespuesta
    (this ITareasConsumosDameLista.Consumo p_valor)
    {
        // Forwards to the consumed-material model, whose fields are article fields plus a decimal
        // quantity rather than task fields.
        return TareasConsumosDameListaOkConsumo.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de la tarea 'Crea'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasCreaCreadoTarea AModeloDeRespuesta
    (this ITareasCrea.Tarea p_valor)
    {
        // Forwards to the 'Created' model of the create use case, not an 'Ok' model, matching the
        // response kind that use case returns.
        return TareasCreaCreadoTarea.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de la tarea 'Da ficha'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasDameFichaOkTarea AModeloDeRespuesta
    (this ITareasDameFicha.Tarea p_valor)
    {
        // Forwards to the detail model of the single-task lookup.
        return TareasDameFichaOkTarea.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de la tarea 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasDameListaOkTarea AModeloDeRespuesta
    (this ITareasDameLista.Tarea p_valor)
    {
        // Forwards to the list model of tasks; it is a separate type from the group list model
        // even though both carry the same fields.
        return TareasDameListaOkTarea.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas dependencias 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasDependenciasDameListaOkTarea AModeloDeRespuesta
    (this ITareasDependenciasDameLista.Tarea p_valor)
    {
        // Forwards to the dependency list model, which is distinct from the dependents list model
        // below despite having identical fields.
        return TareasDependenciasDameListaOkTarea.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas dependientes 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasDependientesDameListaOkTarea AModeloDeRespuesta
    (this ITareasDependientesDameLista.Tarea p_valor)
    {
        // Forwards to the dependents list model.
        return TareasDependientesDameListaOkTarea.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas productos 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasProductosDameListaOkArticulo AModeloDeRespuesta
    (this ITareasProductosDameLista.Articulo p_valor)
    {
        // Forwards to the product model, which maps an article with unit and quantity.
        return TareasProductosDameListaOkArticulo.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas recursos 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasRecursosDameListaOkRecurso AModeloDeRespuesta
    (this ITareasRecursosDameLista.Recurso p_valor)
    {
        // Forwards to the resource model: the resource's number within the task, its kind and its
        // default option.
        return TareasRecursosDameListaOkRecurso.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas recursos opciones 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasRecursosOpcionesDameListaOkOpcion AModeloDeRespuesta
    (this ITareasRecursosOpcionesDameLista.Opcion p_valor)
    {
        // Forwards to the resource option model, which has the same fields as the default option
        // nested in the resource model.
        return TareasRecursosOpcionesDameListaOkOpcion.AModeloDeRespuesta(p_valor);
    }

    /// <summary>
    /// Deriva el modelo de respuesta del valor del caso de uso de las tareas subtareas 'Da lista'.
    /// </summary>
    /// <param name="p_valor">Valor.</param>
    /// <returns>Modelo de respuesta.</returns>
    public static TareasSubtareasDameListaOkSubtarea AModeloDeRespuesta
    (this ITareasSubtareasDameLista.Subtarea p_valor)
    {
        // Forwards to the subtask model, whose required strings are non-nullable unlike the task
        // models.
        return TareasSubtareasDameListaOkSubtarea.AModeloDeRespuesta(p_valor);
    }
}
