using FUToCloudApp.Data.DAO;
using FUToCloudApp.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace FUToCloudApp.Controller
{
    /// <summary>
    /// Reads a slip: recognises its layout in the PDF's text and takes the value after each of the
    /// layout's labels.
    /// </summary>
    public class ManipulaTextController
    {
        private static readonly CultureInfo culturaBr = new CultureInfo("pt-BR");
        private readonly LayoutsGuiasDAO _layoutsdao = new LayoutsGuiasDAO();
        private readonly EmpresasDAO _empresasdao = new EmpresasDAO();

        /// <summary>
        /// Returns an Arquivos with DescErro set when no layout is recognised or no company is
        /// found. A file that is not a readable PDF, a missing label or a value that does not
        /// parse throws; a database that cannot be read throws DataException.
        /// </summary>
        public Arquivos ExtraiTextoPdf(string caminhoArquivo, string cnpjUser)
        {
            StringBuilder texto = new StringBuilder();
            using (PdfDocument documento = PdfDocument.Open(caminhoArquivo))
            {
                foreach (Page pagina in documento.GetPages())
                {
                    texto.AppendLine(ContentOrderTextExtractor.GetText(pagina));
                }
            }
            string textoPdf = texto.ToString();

            Arquivos arquivo = new Arquivos { CaminhoArquivo = caminhoArquivo };
            List<LayoutGuias> layouts = _layoutsdao.BuscaLayouts() ?? throw new DataException("Não foi possível ler os layouts das guias");
            LayoutGuias layout = layouts.FirstOrDefault(l => textoPdf.IndexOf(l.ReconhecidoComo, StringComparison.OrdinalIgnoreCase) >= 0);
            if (layout == null)
            {
                arquivo.DescErro = "Layout não reconhecido";
                return arquivo;
            }

            string identificacao = ValorAposRotulo(textoPdf, layout.RefCnpj);
            if (layout.TipoIdentificacao == "ERP")
            {
                arquivo.CodErp = identificacao;
                arquivo.Cnpj = _empresasdao.BuscaCnpjEmpresaPorErp(cnpjUser, identificacao);
            }
            else if (layout.TipoIdentificacao == "IE")
            {
                arquivo.Cnpj = _empresasdao.BuscaCnpjEmpresaPorInscricaoEstadual(cnpjUser, identificacao);
            }
            else
            {
                arquivo.Cnpj = identificacao;
            }
            if (arquivo.Cnpj == null)
            {
                throw new DataException("Não foi possível buscar a empresa no banco do escritório");
            }
            if (string.IsNullOrEmpty(arquivo.Cnpj))
            {
                arquivo.DescErro = "Empresa não encontrada (" + layout.TipoIdentificacao + " " + identificacao + ")";
                return arquivo;
            }

            arquivo.DescArquivo = layout.ReconhecidoComo;
            arquivo.TipoArquivo = layout.Tipo;
            arquivo.TipoCompetencia = layout.TipoComp;
            arquivo.Competencia = DateTime.ParseExact(ValorAposRotulo(textoPdf, layout.RefData), layout.TipoDatacomp, culturaBr).ToString("MM/yyyy", culturaBr);
            arquivo.Vencimento = DateTime.ParseExact(ValorAposRotulo(textoPdf, layout.RefVencimento), "dd/MM/yyyy", culturaBr);
            arquivo.Valor = double.Parse(ValorAposRotulo(textoPdf, layout.RefValor), NumberStyles.Number, culturaBr);
            return arquivo;
        }

        /// <summary>
        /// The first word after the label; throws when the label is not in the text.
        /// </summary>
        private static string ValorAposRotulo(string texto, string rotulo)
        {
            int posicao = texto.IndexOf(rotulo, StringComparison.OrdinalIgnoreCase);
            if (posicao < 0)
            {
                throw new FormatException("Rótulo não encontrado no arquivo: " + rotulo);
            }
            return texto.Substring(posicao + rotulo.Length).Split((char[])null, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
        }
    }
}
