namespace Dalrazo.Planner.Api.Controladores.Actividades;

/// <summary>
/// Implementa métodos de extensión de los tipos relacionados con la gestión de actividades.
/// </summary>
public static class Extensiones
{
	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesAsignaOkActividad" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesAsigna.Actividad" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesAsignaOkActividad AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesAsigna.Actividad p_valor)
	{
		// Each extension forwards to the static factory on the response model, so the field
		// copying lives in one place per type and this class only adds the extension-method call
		// syntax.
		return ActividadesAsignaOkActividad.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesCargasDameListaOkCarga" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Carga" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesCargasDameListaOkCarga AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesCargasDameLista.Carga p_valor)
	{
		// Copies only start, end and time; any other member of the use-case load is dropped from
		// the response.
		return ActividadesCargasDameListaOkCarga.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesDameFichaOkActividad" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDameFicha.Actividad" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesDameFichaOkActividad AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDameFicha.Actividad p_valor)
	{
		// Same forwarding pattern; overloads differ only by the nested use-case type, so two
		// use-case types sharing a nested name never collide here.
		return ActividadesDameFichaOkActividad.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesDameListaOkActividad" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDameLista.Actividad" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesDameListaOkActividad AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDameLista.Actividad p_valor)
	{
		// Overload resolution picks this method by the static type of the argument, so the caller
		// must hold the list item as this exact nested type.
		return ActividadesDameListaOkActividad.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesDivideOkActividad" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesDivideOkActividad AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesDivide.Actividad p_valor)
	{
		// Forwards the split result; the conversion rules belong to the response model, not to
		// this extension.
		return ActividadesDivideOkActividad.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesModificaOkActividad" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesModificaOkActividad AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesModifica.Actividad p_valor)
	{
		// Forwards the modify result unchanged to the response factory.
		return ActividadesModificaOkActividad.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesRecursosAsignaOkRecurso" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosAsigna.Recurso" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesRecursosAsignaOkRecurso AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosAsigna.Recurso p_valor)
	{
		// Resource overloads follow the same rule: adding a response type means adding both its
		// static factory and one line here.
		return ActividadesRecursosAsignaOkRecurso.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesRecursosDameFichaOkRecurso" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosDameFicha.Recurso" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesRecursosDameFichaOkRecurso AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosDameFicha.Recurso p_valor)
	{
		// Forwards the resource detail result to its response factory.
		return ActividadesRecursosDameFichaOkRecurso.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesRecursosDameListaOkRecurso" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosDameLista.Recurso" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesRecursosDameListaOkRecurso AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosDameLista.Recurso p_valor)
	{
		// Forwards a resource list item; suitable as a projection over a result array.
		return ActividadesRecursosDameListaOkRecurso.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesRecursosModificaOkRecurso" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosModifica.Recurso" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesRecursosModificaOkRecurso AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesRecursosModifica.Recurso p_valor)
	{
		// Forwards the modified resource to its response factory.
		return ActividadesRecursosModificaOkRecurso.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesSubtareasAsignaOkSubtarea" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasAsigna.Subtarea" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesSubtareasAsignaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasAsigna.Subtarea p_valor)
	{
		// Subtask overloads mirror the resource ones, one per use case.
		return ActividadesSubtareasAsignaOkSubtarea.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesSubtareasDameFichaOkSubtarea" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasDameFicha.Subtarea" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesSubtareasDameFichaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasDameFicha.Subtarea p_valor)
	{
		// Forwards the subtask detail result to its response factory.
		return ActividadesSubtareasDameFichaOkSubtarea.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesSubtareasDameListaOkSubtarea" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasDameLista.Subtarea" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesSubtareasDameListaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasDameLista.Subtarea p_valor)
	{
		// Forwards a subtask list item to its response factory.
		return ActividadesSubtareasDameListaOkSubtarea.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesSubtareasModificaOkSubtarea" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasModifica.Subtarea" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesSubtareasModificaOkSubtarea AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesSubtareasModifica.Subtarea p_valor)
	{
		// Forwards the modified subtask to its response factory.
		return ActividadesSubtareasModificaOkSubtarea.AModeloDeRespuesta(p_valor);
	}

	/// <summary>
	/// Devuelve un valor de tipo <see cref="ActividadesUneOkActividad" /> a partir de un valor de tipo <see cref="Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesUne.Actividad" />.
	/// </summary>
	/// <param name="p_valor">Valor a partir del cual crear el nuevo valor.</param>
	public static ActividadesUneOkActividad AModeloDeRespuesta(this Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Actividades.IActividadesUne.Actividad p_valor)
	{
		// Forwards the merge result; null input reaches the factory, which decides what happens.
		return ActividadesUneOkActividad.AModeloDeRespuesta(p_valor);
	}
}
