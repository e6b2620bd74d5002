/*
 * Tests for the saved configuration. A ConfiguracaoModel stored under configuracao-nfe must come
 * back through the view model's Loaded command, and with nothing stored the model's logo path
 * stays null. Several keys must share one file, and the model must report a changed logo path.
 * LocalStorage.json is deleted before and after each test, because xUnit makes a new instance per
 * test.
 */
using NFe.UI.Models;
using NFe.UI.ViewModels;
using Syvalor.Libs.Comum.Util;
using System;
using System.IO;
using System.Threading.Tasks;
using Xunit;

namespace NFe.UI.Tests
{
    public class ConfiguracaoTests : IDisposable
    {
        /// <summary>
        /// This is the same path LocalStorageService builds, so the deletes hit the real store.
        /// </summary>
        private readonly string _arquivo = Path.Combine(Diretorios.Raiz().FullName, "LocalStorage.json");

        public ConfiguracaoTests()
        {
            File.Delete(this._arquivo);
        }

        public void Dispose()
        {
            File.Delete(this._arquivo);
        }

        [Fact]
        public async Task Loaded_RestauraOLogoSalvo()
        {
            var salvo = new ConfiguracaoModel { CaminhoLogoTipo = "C:/Sistema/Logos/logo.png" };
            // Saved through a separate instance, so the view model can only find it by reading the
            // file.
            await new LocalStorageService().AdicionarAsync("configuracao-nfe", salvo);

            var viewModel = new ConfiguracaoWindowViewModel();
            viewModel.Loaded.Execute(null);

            Assert.Equal("C:/Sistema/Logos/logo.png", viewModel.Model.CaminhoLogoTipo);
        }

        [Fact]
        public void Loaded_SemNadaSalvo_DeixaOModeloVazio()
        {
            var viewModel = new ConfiguracaoWindowViewModel();
            viewModel.Loaded.Execute(null);

            Assert.Null(viewModel.Model.CaminhoLogoTipo);
        }

        [Fact]
        public async Task Armazenamento_GuardaUmaSegundaChaveAoLadoDaPrimeira()
        {
            var armazenamento = new LocalStorageService();
            await armazenamento.AdicionarAsync("primeira", "um");
            await armazenamento.AdicionarAsync("segunda", "dois");

            var recarregado = new LocalStorageService();
            // A fresh instance reading the file shows that the second write kept the first key.
            recarregado.Carregar();

            Assert.Equal("um", recarregado.Recuperar<string>("primeira"));
            Assert.Equal("dois", recarregado.Recuperar<string>("segunda"));
            Assert.Null(recarregado.Recuperar<string>("terceira"));
        }

        [Fact]
        public void Modelo_AvisaAMudancaDoCaminhoDoLogo()
        {
            var modelo = new ConfiguracaoModel();
            string propriedade = null;
            modelo.PropertyChanged += (sender, e) => propriedade = e.PropertyName;

            modelo.CaminhoLogoTipo = "logo.png";

            Assert.Equal(nameof(ConfiguracaoModel.CaminhoLogoTipo), propriedade);
        }
    }
}
