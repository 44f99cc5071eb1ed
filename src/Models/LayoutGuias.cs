/*
 * Holds one row of tab_layouts as loaded by LayoutsGuiasDAO.BuscaLayouts. Id comes from id_layout
 * and each other property from its snake_case column as a string, with NULL becoming empty.
 */
namespace FUToCloudApp.Models
{
    public class LayoutGuias
    {
        public int Id { get; set; }
        public string ReconhecidoComo { get; set; }
        public string Tipo { get; set; }
        public string RefCnpj { get; set; }
        public string RefData { get; set; }
        public string RefValor { get; set; }
        public string RefVencimento { get; set; }
        public string TipoIdentificacao { get; set; }
        public string TipoComp { get; set; }
        public string TipoDatacomp { get; set; }
        public string TipoPdf { get; set; }
    }
}
