/*
 * Keeps string-keyed values as JSON in one file in the base directory: Carregar loads the whole
 * file, Recuperar converts one entry, and AdicionarAsync sets one entry and rewrites the file.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Syvalor.Libs.Comum.Util
{
    public class LocalStorageService
    {
        #region Private  Attributes

        private readonly string _caminho = Path.Combine(Diretorios.Raiz().FullName, "LocalStorage.json");

        private Dictionary<string, JToken> _valores = new Dictionary<string, JToken>();

        #endregion

        #region Public Methods

        public void Carregar()
        {
            if (File.Exists(this._caminho))
            {
                // Replaces the dictionary, so entries added earlier on this instance are
                // discarded.
                this._valores = JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(this._caminho));
            }
        }

        public T Recuperar<T>(string chave)
        {
            // A missing key gives default(T), which is null for reference types.
            return this._valores.TryGetValue(chave, out JToken valor) ? valor.ToObject<T>() : default(T);
        }

        public async Task AdicionarAsync<T>(string chave, T valor)
        {
            this._valores[chave] = JToken.FromObject(valor);

            // StreamWriter truncates the file, so every entry held in memory is written each time.
            using (var arquivo = new StreamWriter(this._caminho))
            {
                await arquivo.WriteAsync(JsonConvert.SerializeObject(this._valores, Formatting.Indented));
            }
        }

        #endregion
    }
}
