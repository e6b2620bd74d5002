/*
 * Gives the application's base directory, where LocalStorageService keeps its JSON file.
 */
using System;
using System.IO;

namespace Syvalor.Libs.Comum.Util
{
    public static class Diretorios
    {
        #region Public Methods

        public static DirectoryInfo Raiz()
        {
            return new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
        }

        #endregion
    }
}
