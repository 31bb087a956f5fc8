/*
 * Counts open pedidos, open promotions and trajetos in progress, returned inside LoginResponse.
 */
namespace br.com.lanraro.fretefacil.model
{
    public class ResumoAtividades
    {
        public ResumoAtividades()
        {

        }

        public int QtdPedidosAbertos { get; set; }

        public int QtdPromocoesAbertas { get; set; }

        public int QtdTrajetosEmAndamento { get; set; }
    }
}
