/*
 * A trajeto id and its recorded map positions; Posicoes starts as an empty list.
 */
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class Trajeto
    {
        public Trajeto()
        {
            Posicoes = new List<PosicaoMapa>();
        }

        public long IdTrajeto { get; set; }

        public IList<PosicaoMapa> Posicoes { get; set; }
    }
}
