/*
 * Creates a new option for a filter on behalf of a company, with the next free number among that
 * company's options for the filter. Creation happens under the Cerrojo lock.
 */
using Dalrazo.Planner.Api.CasosDeUso.Abstracciones.Filtros;

namespace Dalrazo.Planner.Api.CasosDeUso.Filtros;

public class EmpresasFiltrosOpcionesCrea : IEmpresasFiltrosOpcionesCrea
{
    private readonly Almacen _almacen;

    public EmpresasFiltrosOpcionesCrea(Almacen p_almacen) => _almacen = p_almacen;

    public Task<IEmpresasFiltrosOpcionesCrea.Opcion> EjecutaAsync(string p_empresa_cod, string p_filtro_cod, IEmpresasFiltrosOpcionesCrea.Campo[] p_campos)
    {
        lock (_almacen.Cerrojo)
        {
            // The filter is looked up through the company, so a filter outside the company's
            // configuration throws InexistenciaException.
            Filtro v_filtro = _almacen.DameFiltroDeEmpresa(p_empresa_cod, p_filtro_cod);
            EmpresaFiltroOpcion v_opcion = new()
            {
                Empresa_cod = p_empresa_cod,
                Filtro_cod = p_filtro_cod,
                N_opcion = FiltrosComun.SiguienteNumero(_almacen.EmpresasFiltrosOpciones
                    .Where(v_otra => v_otra.Empresa_cod == p_empresa_cod && v_otra.Filtro_cod == p_filtro_cod).Select(v_otra => v_otra.N_opcion)),
                Campos = FiltrosComun.ValidaCampos(v_filtro, p_campos.Select(v_campo => new FiltroOpcionCampo { Nombre = v_campo.Nombre, Valor = v_campo.Valor }))
            };
            // Added only after numbering and validation have succeeded, so a rejected request adds
            // nothing.
            _almacen.EmpresasFiltrosOpciones.Add(v_opcion);
            return Task.FromResult(AResultado(v_opcion));
        }
    }

    /// <summary>
    /// La opción del almacén como resultado.
    /// </summary>
    internal static IEmpresasFiltrosOpcionesCrea.Opcion AResultado(EmpresaFiltroOpcion p_opcion)
    {
        return new IEmpresasFiltrosOpcionesCrea.Opcion(p_opcion.N_opcion, p_opcion.Campos.Select(v_campo => new IEmpresasFiltrosOpcionesCrea.Opcion.Campo(v_campo.Valor, v_campo.Nombre)).ToArray());
    }
}
