/*
 * A received review: text, a numeric Nota and the title of the quotation it refers to.
 */
using System;

namespace br.com.lanraro.fretefacil.model
{
    public class Review
    {
        public Review()
        {
        }

        public String Texto { get; set; }
        
        public Double Nota { get; set; }

        public String TituloCotacao { get; set; }
    }
}
