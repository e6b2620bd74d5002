/*
 * Raises PropertyChanged with the name read from a lambda like () => Prop; a lambda whose body
 * isn't a member access throws InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Syvalor.Libs.Comum.Util
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Protected Methods

        protected void NotifyPropertyChanged<T>(Expression<Func<T>> propriedade)
        {
            var nome = ((MemberExpression)propriedade.Body).Member.Name;
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nome));
        }

        #endregion
    }
}
