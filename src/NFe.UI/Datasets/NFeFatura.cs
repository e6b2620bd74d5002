/*
 * Plain data holder for a string number, a date and a decimal amount, with no logic.
 */
using System;

namespace NFe.UI.Datasets
{
    public class NFeFatura
    {
        public string Numero { get; set; }

        public DateTime Data { get; set; }

        public decimal Valor { get; set; }
    }
}
