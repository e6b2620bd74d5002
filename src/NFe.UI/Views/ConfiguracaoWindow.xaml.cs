/*
 * Code-behind of the configuration window: when WPF raises Loaded, it runs the view model's Loaded
 * command, which the tests show restores the saved logo path.
 */
using NFe.UI.ViewModels;
using System.Windows;

namespace NFe.UI.Views
{
    public partial class ConfiguracaoWindow : Window
    {
        #region Constructor

        public ConfiguracaoWindow()
        {
            this.InitializeComponent();
            this.Loaded += (sender, e) => ((ConfiguracaoWindowViewModel)this.DataContext).Loaded.Execute(null);
        }

        #endregion
    }
}
