/*
 * A Usuario with carrier data: ANTT, company history, favourite routes and favourite freight
 * types.
 */
using System.Collections.Generic;

namespace br.com.lanraro.fretefacil.model
{
    public class Transportador : Usuario
    {
        public Transportador() : base()
        {			
            RotasFavoritas = new List<Rota>();
            FreteFavoritas = new List<TipoFrete>();
        }

        public Transportador(Transportador usuario) : base(usuario)
        {
            // Carrier fields are copied only when the source's TipoConta is Transportador;
            // otherwise RotasFavoritas and FreteFavoritas stay null, unlike with the parameterless
            // constructor.
            if (usuario.TipoConta == TipoConta.Transportador)
            {
                ANTT = usuario.ANTT;
                ExpiracaoPremium = usuario.ExpiracaoPremium;
                HistoriaEmpresa = usuario.HistoriaEmpresa;
                // The lists are shared with the source, not copied.
                RotasFavoritas = usuario.RotasFavoritas;
                FreteFavoritas = usuario.FreteFavoritas;
            }
        }

        public string ANTT { get; set; }

        public string HistoriaEmpresa { get; set; }

        public IList<Rota> RotasFavoritas { get; set; }

        public IList<TipoFrete> FreteFavoritas { get; set; }
    }
}
