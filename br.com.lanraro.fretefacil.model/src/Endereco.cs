/*
 * Holds a postal address with coordinates and builds two display strings from its parts.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
    public class Endereco
    {
        public Endereco()
        {
            // Only Complemento starts non-null; the other strings stay null until set.
            Complemento = string.Empty;
        }

        /// <summary>
        /// Short form without the number, e.g. Rua "A", Cidade "B", Estado "SP" gives "A, B - SP".
        /// </summary>
        public String Exibicao()
        {
            return Rua + ", " + Cidade + " - " + Estado;
        }

        /// <summary>
        /// Adds the number after the street; an unset Numero prints as "0", e.g. "A 0, B - SP".
        /// </summary>
        public override string ToString()
        {
            return Rua + " " + Numero.ToString() + ", " + Cidade + " - " + Estado;
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public String Estado { get; set; }

        public String Cidade { get; set; }

        public String Rua { get; set; }

        public String Cep { get; set; }

        public String Bairro { get; set; }

        public int Numero { get; set; }

        public String Complemento { get; set; }
    }
}
