// Substituto do DelegateCommand do Prism (Prism.Core), que não está disponível aqui:
// só o que o NFe.UI chama. Todo comando pode sempre ser executado.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand<T> : ICommand
    {
        #region Private  Attributes

        private readonly Action<T> _acao;

        #endregion

        #region Constructor

        public DelegateCommand(Action<T> acao)
        {
            this._acao = acao;
        }

        #endregion

        #region ICommand

        /// <summary>
        /// Handlers are dropped here. Prism keeps and notifies them.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            this._acao((T)parameter);
        }

        #endregion
    }

    public class DelegateCommand : DelegateCommand<object>
    {
        #region Constructor

        public DelegateCommand(Action acao)
            : base(parameter => acao())
        {
        }

        #endregion
    }
}
