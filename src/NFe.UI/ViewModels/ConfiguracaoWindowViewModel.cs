/*
 * Loads a stored configuration into a bindable model, lets the user pick a logo image, and saves
 * the model back under the key "configuracao-nfe". Loaded calls Carregar before Recuperar, so
 * stored data is read before the lookup. SelecionarLogo copies the image into a Logos folder under
 * Diretorios.Raiz() and points the model at that copy.
 */
using Microsoft.Win32;
using NFe.UI.Models;
using NFe.UI.Views;
using Prism.Commands;
using Syvalor.Libs.Comum.Util;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace NFe.UI.ViewModels
{
    public class ConfiguracaoWindowViewModel
    {
        #region Private  Attributes

        private readonly LocalStorageService _localStorageService;

        #endregion

        #region Public Attributes

        public ConfiguracaoModel Model { get; }

        #endregion

        #region Constructor

        public ConfiguracaoWindowViewModel() 
        {
            this._localStorageService = new LocalStorageService();
            this.Model = new ConfiguracaoModel();
        }

        #endregion

        #region Commands 

        /// <summary>
        /// Each read of a command property builds a new DelegateCommand.
        /// </summary>
        public ICommand Loaded
            => new DelegateCommand(() => 
            {
                this._localStorageService.Carregar();

                ConfiguracaoModel configModel = this._localStorageService.Recuperar<ConfiguracaoModel>("configuracao-nfe");

                // Null when nothing was stored under the key; the model then keeps its empty path.
                if (configModel != null) 
                {
                    this.Model.CaminhoLogoTipo = configModel.CaminhoLogoTipo;
                }
            });

        public ICommand Sair
            => new DelegateCommand<ConfiguracaoWindow>((window) => 
            {
                window.Close();
            });

        public ICommand Salvar
            => new DelegateCommand<ConfiguracaoWindow>(async (window) => 
            {
                // The window closes only after the save has completed.
                await this._localStorageService.AdicionarAsync<ConfiguracaoModel>("configuracao-nfe", this.Model);
                window.Close();
            });

        public ICommand SelecionarLogo
            => new DelegateCommand(() => 
            {
                var ofd = new OpenFileDialog 
                {
                    Filter = "Logo tipos|*.png;*.jpg;*.bmp",
                    Title = "Selecione uma imagem para a logo",
                    Multiselect = false,
                };

                if (ofd.ShowDialog() == true)
                {
                    var file = new FileInfo(ofd.FileName);

                    // If the chosen path no longer exists, the model is left unchanged.
                    if (!file.Exists)
                        return;

                    var logosPath = Path.Combine(Diretorios.Raiz().FullName, "Logos");

                    if (!Directory.Exists(logosPath))
                        Directory.CreateDirectory(logosPath);

                    var finalPath = Path.Combine(logosPath, file.Name);

                    // Skips copying when the picked file already is the target, e.g. choosing
                    // Logos/a.png itself, since the delete below would remove the source.
                    if (!string.Equals(file.FullName, Path.GetFullPath(finalPath), StringComparison.OrdinalIgnoreCase))
                    {
                        if (File.Exists(finalPath))
                            File.Delete(finalPath);

                        file.CopyTo(finalPath);
                    }

                    // Stores the path with forward slashes, e.g. C:\App\Logos\a.png becomes
                    // C:/App/Logos/a.png.
                    this.Model.CaminhoLogoTipo = finalPath.Replace('\\', '/');
                }
            });

        #endregion
    }
}
