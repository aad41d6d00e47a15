/*
 * Defines the body shape for the not-found (404) outcome of the single-article read, holding the
 * five problem-details fields type, title, status, detail and instance. The controller refers to
 * it only in its response metadata.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Dalrazo.Planner.Api.Controladores.Articulos;


// Respuesta de no encontrado de ArticulosDameFicha

[System.Runtime.Serialization.DataContract( Name = "ArticulosDameFichaNoEncontradoRespuesta" )]
public class ArticulosDameFichaNoEncontradoRespuesta {

    public String Type { get; init; }
    public String Title { get; init; }
    public String Status { get; init; }
    public String Detail { get; init; }
    public String Instance { get; init; }

    public ArticulosDameFichaNoEncontradoRespuesta( string p_type, string p_title, string p_status, string p_detail, string p_instance )
    {
        Type = p_type;
        Title = p_title;
        Status = p_status;
        Detail = p_detail;
        Instance = p_instance;
    }

}
