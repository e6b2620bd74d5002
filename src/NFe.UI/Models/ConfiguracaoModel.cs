/*
 * Bindable model that carries one logo path; setting it raises a change notification so bound
 * views refresh.
 */
using Syvalor.Libs.Comum.Util;

namespace NFe.UI.Models
{
    public class ConfiguracaoModel : BindableBase
    {

        private string _caminhoLogoTipo;

        public string CaminhoLogoTipo
        {
            get { return _caminhoLogoTipo; }
            set 
            {
                _caminhoLogoTipo = value;
                // Fires on every assignment, even when the new value equals the old one.
                this.NotifyPropertyChanged(() => CaminhoLogoTipo);
            }
        }
    }
}
