// Part of the stand-in for the app's backend: driver voucher login, GPS positions, trips, delivery receipts and messages.
using System;
using System.Collections.Generic;
using System.Linq;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.servidor
{
    internal partial class Backend
    {
        const double RaioKm = 100;

        #region Motorista

        /// <summary>
        /// O motorista não tem conta: entra com o voucher da oferta e o SHA-1 da senha que o
        /// transportador recebeu ao fechar o negócio, enquanto a viagem não terminou.
        /// </summary>
        Registro PorVoucher(ValidarVoucherOperationRequest req)
        {
            var r = _ofertas.Values.FirstOrDefault(x => x.SenhaMotorista != null && IgualSemCaixa(x.O.VoucherLocalizacao, (req.Voucher ?? "").Trim())
                                                        && IgualSemCaixa(Sha1(x.SenhaMotorista), req.SenhaVoucher));
            if (r == null)
                throw new Recusa("Voucher ou senha inválidos.");
            if (r.O.Status != Status.NegocioFechado && r.O.Status != Status.EmTrajeto)
                throw new Recusa("Este voucher não tem viagem em andamento.");
            return r;
        }

        OpResponse<object> ValidarVoucherMotorista(string json)
        {
            var r = PorVoucher(Ler<ValidarVoucherOperationRequest>(json));
            return Ok(null, "Voucher válido: " + r.O.Titulo);
        }

        /// <summary>
        /// O app reenvia tudo o que não foi confirmado: as posições são somadas sem repetir o
        /// horário, em ordem. A primeira põe a oferta EmTrajeto e avisa o embarcador.
        /// </summary>
        OpResponse<object> RegistrarPosicaoTrajeto(string json)
        {
            var req = Ler<RegistrarTrajetoOperationRequest>(json);
            var r = PorVoucher(req);
            var posicoes = r.O.Trajeto.Posicoes.ToList();
            foreach (var p in req.Posicoes ?? new List<PosicaoMapa>())
            {
                if (p != null && (p.Latitude != 0 || p.Longitude != 0) && !posicoes.Any(x => x.HoraDoRegistro == p.HoraDoRegistro))
                    posicoes.Add(p);
            }
            r.O.Trajeto.Posicoes = posicoes.OrderBy(x => x.HoraDoRegistro).ToList();
            if (r.O.Status == Status.NegocioFechado && posicoes.Count > 0)
            {
                MudarStatus(r, Status.EmTrajeto);
                Notificar(LadoEmbarcador(r), r.P != null ? TipoAcao.CotacaoEmTrajeto : TipoAcao.PromocaoEmTrajeto, Resumo(r));
            }
            return Ok();
        }

        /// <summary>
        /// A foto fica no servidor; a oferta fica Entregue e o embarcador recebe a entrega e o
        /// pedido de avaliação (DataJson com o transportador em InteresseEscolhido.Autor).
        /// </summary>
        OpResponse<object> EnviarComprovanteDeEntrega(string json)
        {
            var req = Ler<EnviarReciboRequest>(json);
            var r = PorVoucher(req);
            r.O.Comprovante = new ComprovanteEntrega
            {
                URLComprovanteEntrega = GuardarFoto(req.Foto),
                PosicaoEntrega = r.O.Trajeto.Posicoes.LastOrDefault()
            };
            MudarStatus(r, Status.Entregue);
            var embarcador = LadoEmbarcador(r);
            Notificar(embarcador, r.P != null ? TipoAcao.CotacaoEntregue : TipoAcao.PromocaoEntregue, Resumo(r));
            Notificar(embarcador, TipoAcao.AvaliarTransportador, new Pedido
            {
                IdOferta = r.O.IdOferta,
                Titulo = r.O.Titulo,
                InteresseEscolhido = new InteresseEmPedido { IdInteresse = Escolhido(r).IdInteresse, Autor = new Usuario { IdUsuario = LadoTransportador(r) } }
            });
            return Ok(null, "Comprovante enviado.");
        }

        #endregion

        #region Trajetos

        OpResponse<object> LiberarTrajeto(string json)
        {
            var req = Ler<DarInteressePromocaoRequest>(json);
            var c = ComoTransportador(req);
            var r = Achar(req.IdOferta, true);
            if (IdEscolhido(r) != c.Id)
                throw new Recusa("Só o transportador escolhido libera o trajeto.");
            if (!Fechada(r))
                throw new Recusa("O negócio não está em andamento.");
            r.P.TrajetoLiberado = true;
            return Ok(null, "Trajeto liberado.");
        }

        bool VeTrajeto(Registro r, Conta c)
        {
            return LadoTransportador(r) == c.Id || (LadoEmbarcador(r) == c.Id && (r.Pr != null || r.P.TrajetoLiberado));
        }

        /// <summary>
        /// StatusTrajeto.Cancelado: as canceladas depois de começar; Entregue: as entregues; os
        /// outros (EmAndamento, EmTrajeto): as em trajeto. Posicoes[0] é o registro mais recente.
        /// </summary>
        OpResponse<object> VisualizarTrajetos(string json)
        {
            var req = Ler<ListarTrajetosRequest>(json);
            var c = Autenticar(req);
            var estado = req.Status == (int)StatusTrajeto.Cancelado ? Status.CanceladaPosInicio
                : req.Status == (int)StatusTrajeto.Entregue ? Status.Entregue : Status.EmTrajeto;
            var itens = _ofertas.Values
                .Where(r => r.O.Status == estado && r.O.Trajeto.Posicoes.Count > 0 && VeTrajeto(r, c))
                .OrderByDescending(r => r.O.Trajeto.Posicoes.Last().HoraDoRegistro)
                .Select(r => new OfertaTrajeto
                {
                    IdOferta = r.O.IdOferta, Titulo = r.O.Titulo, DataCriacao = r.O.DataCriacao, EhPedido = r.P != null,
                    Status = StatusVisto(r, c, Visao.Detalhe), Autor = Publico(r.O.Autor.IdUsuario),
                    Trajeto = new Trajeto { IdTrajeto = r.O.Trajeto.IdTrajeto, Posicoes = new List<PosicaoMapa> { r.O.Trajeto.Posicoes.Last() } }
                });
            return Ok(Pagina(itens, req.IndicePagina));
        }

        /// <summary>
        /// As posições em ordem e as ofertas abertas do outro tipo que saem perto do caminho
        /// (até RaioKm): cotações para o transportador, promoções para o embarcador.
        /// </summary>
        OpResponse<object> TrajetoCompleto(string json, bool cotacao)
        {
            var req = Ler<ListarPosicaoMapaRequest>(json);
            var c = Autenticar(req);
            var r = _ofertas.Values.FirstOrDefault(x => x.O.Trajeto.IdTrajeto == req.IdTrajeto && (x.P != null) == cotacao);
            if (r == null || !VeTrajeto(r, c))
                throw new Recusa("Trajeto não encontrado.");
            var posicoes = r.O.Trajeto.Posicoes;
            var perto = _ofertas.Values.Where(x => x.O.Status == Status.Aberto && (x.P != null) == c.EhTransportador)
                .Select(x => new { x, origem = x.P != null ? new PosicaoMapa(x.P.EnderecoOrigem.Latitude, x.P.EnderecoOrigem.Longitude)
                                                            : new PosicaoMapa(x.Pr.LatitudeOrigem, x.Pr.LongitudeOrigem) })
                .Where(o => posicoes.Any(p => Lugares.Km(p.Latitude, p.Longitude, o.origem.Latitude, o.origem.Longitude) <= RaioKm))
                .Select(o => new Oferta
                {
                    IdOferta = o.x.O.IdOferta, Titulo = o.x.O.Titulo,
                    Trajeto = new Trajeto { IdTrajeto = o.x.O.Trajeto.IdTrajeto, Posicoes = new List<PosicaoMapa> { o.origem } }
                }).ToList();
            return Ok(new TrajetoComOfertas { IdTrajeto = r.O.Trajeto.IdTrajeto, Posicoes = posicoes.ToList(), Ofertas = perto });
        }

        #endregion

        #region Mensagens

        /// <summary>
        /// As partes de um interesse: o autor da oferta e o autor do interesse.
        /// </summary>
        Registro Conversa(long idInteresse, Conta c, out Interesse interesse)
        {
            var r = AcharPorInteresse(idInteresse, out interesse);
            if (r.O.Autor.IdUsuario != c.Id && interesse.Autor.IdUsuario != c.Id)
                throw new Recusa("Interesse não encontrado.");
            return r;
        }

        /// <summary>
        /// Interesse de promoção vai como InteresseEmPedido com MoedaPreco NENHUMA: é assim que o
        /// app separa cotação de promoção.
        /// </summary>
        OpResponse<object> ObterResumo(string json)
        {
            var req = Ler<ObterResumoOfertaComInteresseRequest>(json);
            var c = Autenticar(req);
            Interesse i;
            var r = Conversa(req.IdInteresse, c, out i);
            InteresseEmPedido interesse;
            if (r.P != null)
            {
                interesse = VerInteresse((InteresseEmPedido)i);
                interesse.Ranking = Ranking(r.P).IndexOf((InteresseEmPedido)i) + 1;
            }
            else
                interesse = new InteresseEmPedido
                {
                    IdInteresse = i.IdInteresse, Autor = Publico(i.Autor.IdUsuario), DataLance = i.DataLance,
                    QtdMensagens = i.Mensagens.Count, MoedaPreco = TipoMoeda.NENHUMA
                };
            bool parte = r.O.Autor.IdUsuario == c.Id || IdEscolhido(r) == c.Id;
            return Ok(new ResumoOfertaComInteresse
            {
                Interesse = interesse, Autor = Publico(r.O.Autor.IdUsuario), IdOferta = r.O.IdOferta,
                Status = StatusVisto(r, c, Visao.Resumo), Situacao = Situacao(r, c), Titulo = r.O.Titulo,
                DataExpiracao = r.O.DataExpiracao, InfoAdicional = r.O.InfoAdicional, MotivoCancelamento = r.O.MotivoCancelamento,
                Voucher = parte ? r.O.VoucherLocalizacao : null
            });
        }

        /// <summary>
        /// Novas: as posteriores a Data, todas. Antigas: uma página das anteriores a Data. Sempre
        /// da mais antiga para a mais nova.
        /// </summary>
        OpResponse<object> ObterMensagens(string json, bool novas)
        {
            var req = Ler<ObterMensagemRequest>(json);
            var c = Autenticar(req);
            Interesse i;
            Conversa(req.IdInteresse, c, out i);
            var lista = novas ? i.Mensagens.Where(m => m.Data > req.Data)
                : i.Mensagens.Where(m => m.Data < req.Data).OrderByDescending(m => m.Data).Take(TamanhoPagina);
            return Ok(lista.OrderBy(m => m.Data).Select(Copia).ToList());
        }

        /// <summary>
        /// Com a hora do servidor; a direção vem de quem manda (o autor do interesse escreve para o
        /// dono da oferta). A outra parte é avisada.
        /// </summary>
        OpResponse<object> EnviarMensagem(string json)
        {
            var req = Ler<EnviarMensagemRequest>(json);
            var c = Autenticar(req);
            Interesse i;
            var r = Conversa(req.IdInteresse, c, out i);
            if (req.NovaMensagem == null || string.IsNullOrWhiteSpace(req.NovaMensagem.Texto))
                throw new Recusa("Mensagem vazia.");
            var agora = DateTime.Now;
            if (i.Mensagens.Count > 0 && i.Mensagens.Last().Data >= agora)
                agora = i.Mensagens.Last().Data.AddTicks(1);
            bool doInteressado = i.Autor.IdUsuario == c.Id;
            i.Mensagens.Add(new Mensagem { Texto = req.NovaMensagem.Texto, Data = agora, EhParaDonoDaOferta = doInteressado });
            i.QtdMensagens = i.Mensagens.Count;
            Notificar(doInteressado ? r.O.Autor.IdUsuario : i.Autor.IdUsuario,
                      r.P != null ? TipoAcao.CotacaoNovaMensagem : TipoAcao.PromocaoNovaMensagem, Resumo(r, i));
            return Ok(null, "Mensagem enviada.");
        }

        #endregion
    }
}
