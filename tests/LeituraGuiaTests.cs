/*
 * Writes small one-page PDFs with Apoio.GravaGuia and reads them through
 * ManipulaTextController.ExtraiTextoPdf. The tests check that a layout is recognised, that the
 * company is looked up, and that bad values throw.
 */
using FUToCloudApp.Controller;
using FUToCloudApp.Models;
using System;
using Xunit;

namespace FUToCloudApp.Tests
{
    public class LeituraGuiaTests
    {
        /// <summary>
        /// Each test gets its own folder, because xUnit makes a new instance per test; every slip
        /// in it is written as guia.pdf.
        /// </summary>
        private readonly string pasta = Apoio.NovaPasta();
        private readonly ManipulaTextController manipula = new ManipulaTextController();

        private Arquivos Le(params string[] linhas)
        {
            return manipula.ExtraiTextoPdf(Apoio.GravaGuia(pasta, "guia.pdf", linhas), Apoio.CnpjUser);
        }

        [Fact]
        public void LayoutEReconhecidoSemDiferenciarMaiusculas()
        {
            // The upper-case title still finds a layout, because matching ignores case. "12,30" is
            // parsed with pt-BR rules, giving 12.3.
            Arquivos guia = Le("GUIA DA PREVIDÊNCIA SOCIAL", "Código da Empresa: 101", "Competência: 12/2023", "Vencimento: 19/01/2024", "Valor Total: 12,30");
            Assert.Null(guia.DescErro);
            Assert.Equal("12.345.678/0001-95", guia.Cnpj);
            Assert.Equal("101", guia.CodErp);
            Assert.Equal("Mensal", guia.TipoCompetencia);
            Assert.Equal(12.3, guia.Valor);
        }

        [Theory]
        [InlineData("Guia da Previdência Social", "Código da Empresa: 999", "ERP 999")]
        [InlineData("Guia de Recolhimento do ICMS", "Inscrição Estadual: 999999999999", "IE 999999999999")]
        public void EmpresaNaoEncontradaViraErro(string titulo, string identificacao, string procurado)
        {
            // Code 999 matches no company, so the lookup returns an empty CNPJ rather than null,
            // and the slip gets DescErro instead of throwing.
            Arquivos guia = Le(titulo, identificacao, "Competência: 03/2024", "Referência: 03/2024", "Vencimento: 19/04/2024", "Valor Total: 1,00");
            Assert.Equal("Empresa não encontrada (" + procurado + ")", guia.DescErro);
        }

        [Theory]
        [InlineData("Competência: 13/2024", "Valor Total: 10,00")]
        [InlineData("Competência: 03/2024", "Valor Total: R$")]
        [InlineData("Competência: 03/2024", "Total: 10,00")]
        public void ValorQueNaoConverteOuRotuloAusenteLanca(string competencia, string valor)
        {
            // Month 13 fails ParseExact, a bare "R$" fails double.Parse, and a text without "Valor
            // Total:" throws from ValorAposRotulo; all three are FormatException.
            Assert.Throws<FormatException>(() => Le("Guia da Previdência Social", "Código da Empresa: 101", competencia, "Vencimento: 19/04/2024", valor));
        }
    }
}
