/*
 * A chat message with its text, time and a flag for its direction.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
    public class Mensagem
    {
        public Mensagem()
        {
            // Defaults to the local current time; overwrite when loading stored messages.
            Data = DateTime.Now;
        }

        public string Texto { get; set; }

        public DateTime Data { get; set; }

        public Boolean EhParaDonoDaOferta { get; set; }
    }
}
