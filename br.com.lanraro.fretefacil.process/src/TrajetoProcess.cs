/*
 * Wraps calls to the freight server for routes, offers, delivery receipts and position tracking.
 * Each method builds a request object, posts it as JSON through ProcessServices.RequestManager,
 * and turns a null reply into a failed OpResponse carrying the no-connection message. Route
 * listings, offer details, route release and route editing authenticate with
 * ProcessServices.Token. The receipt upload and position registration instead send the voucher and
 * hashed password held in two fields, which only ValidarVoucher fills, so it must run before
 * EnviarReciboEntrega or RegistrarTrajeto. Positions go through a local store first, so points
 * that fail to send are retried with the next one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using br.com.lanraro.commons.model;
using br.com.lanraro.fretefacil.dao;
using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.process
{
    /// <summary>
    /// Holds the voucher credentials for the session. The constructor is internal, so only code in
    /// this assembly creates instances.
    /// </summary>
    public class TrajetoProcess
    {
        /// <summary>
        /// Voucher last passed to ValidarVoucher; it stays null until that call.
        /// </summary>
        string _voucher;
        /// <summary>
        /// SHA-1 hex digest of the password last passed to ValidarVoucher. It is set before the
        /// server answers, so a rejected voucher still replaces the previous pair.
        /// </summary>
        string _senhaVoucher;
        /// <summary>
        /// Guards only RegistrarTrajeto, so that two calls cannot interleave their insert, load,
        /// post and delete on the local store.
        /// </summary>
        object _locker;

        internal TrajetoProcess()
        {
            _locker = new object();
        }

        /// <summary>
        /// Reads the login that ValidarVoucher saved to the local store after a successful check.
        /// </summary>
        public void CarregarLogin(out string voucher, out string senha) { DaoServices.Trajeto.CarregarLogin(out voucher, out senha); }

        /// <summary>
        /// Pages are numbered from 1 here and indexed from 0 on the server: pagina 1 is sent as
        /// IndicePagina 0 and pagina 3 as 2. The status enum is sent as its integer value.
        /// </summary>
        public OpResponse<IList<OfertaTrajeto>> ListarTrajetosEmbarcador(int pagina, StatusTrajeto statusTrajeto)
        {
            ListarTrajetosRequest opRequest;
            OpResponse<IList<OfertaTrajeto>> response;

            opRequest = new ListarTrajetosRequest(ProcessServices.Token);
            opRequest.IndicePagina = pagina - 1;
            opRequest.Status = (int)statusTrajeto;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<OfertaTrajeto>>>(URL.TrajetosEmbarcador, opRequest);
            // A null from PostJsonObject is replaced by a failure carrying the no-connection
            // message, so callers never receive null.
            if (response == null) { response = new OpResponse<IList<OfertaTrajeto>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        /// <summary>
        /// Identical to ListarTrajetosEmbarcador, including the page shift, except for the URL it
        /// posts to.
        /// </summary>
        public OpResponse<IList<OfertaTrajeto>> ListarTrajetosTransportador(int pagina, StatusTrajeto statusTrajeto)
        {
            ListarTrajetosRequest opRequest;
            OpResponse<IList<OfertaTrajeto>> response;

            opRequest = new ListarTrajetosRequest(ProcessServices.Token);
            opRequest.IndicePagina = pagina - 1;
            opRequest.Status = (int)statusTrajeto;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<OfertaTrajeto>>>(URL.TrajetosTransportador, opRequest);
            if (response == null) { response = new OpResponse<IList<OfertaTrajeto>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        /// <summary>
        /// The four ListarTrajetosCompleto methods send the same request, carrying only the route
        /// id, and differ only in the endpoint. Each returns the route together with its offers.
        /// </summary>
        public OpResponse<TrajetoComOfertas> ListarTrajetosCompletoCotacaoEmbarcador(long idTrajeto)
        {
            ListarPosicaoMapaRequest opRequest;
            OpResponse<TrajetoComOfertas> response;

            opRequest = new ListarPosicaoMapaRequest(ProcessServices.Token);
            opRequest.IdTrajeto = idTrajeto;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<TrajetoComOfertas>>(URL.TrajetoCompletoEmbarcador, opRequest);
            if (response == null) { response = new OpResponse<TrajetoComOfertas>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        public OpResponse<TrajetoComOfertas> ListarTrajetosCompletoPromocaoTransportador(long idTrajeto)
        {
            ListarPosicaoMapaRequest opRequest;
            OpResponse<TrajetoComOfertas> response;

            opRequest = new ListarPosicaoMapaRequest(ProcessServices.Token);
            opRequest.IdTrajeto = idTrajeto;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<TrajetoComOfertas>>(URL.TrajetoCompletoTransportador, opRequest);
            if (response == null) { response = new OpResponse<TrajetoComOfertas>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        public OpResponse<TrajetoComOfertas> ListarTrajetosCompletoPromocaoEmbarcador(long idTrajeto)
        {
            ListarPosicaoMapaRequest opRequest;
            OpResponse<TrajetoComOfertas> response;

            opRequest = new ListarPosicaoMapaRequest(ProcessServices.Token);
            opRequest.IdTrajeto = idTrajeto;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<TrajetoComOfertas>>(URL.TrajetoCompletoPromocaoEmbarcador, opRequest);
            if (response == null) { response = new OpResponse<TrajetoComOfertas>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        public OpResponse<TrajetoComOfertas> ListarTrajetosCompletoCotacaoTransportador(long idTrajeto)
        {
            ListarPosicaoMapaRequest opRequest;
            OpResponse<TrajetoComOfertas> response;

            opRequest = new ListarPosicaoMapaRequest(ProcessServices.Token);
            opRequest.IdTrajeto = idTrajeto;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<TrajetoComOfertas>>(URL.TrajetoCompletoCotacaoTransportador, opRequest);
            if (response == null) { response = new OpResponse<TrajetoComOfertas>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        /// <summary>
        /// Sends a delivery-receipt photo under the voucher credentials, so ValidarVoucher must
        /// have run first. A null or empty photo fails locally with the invalid-photo message, and
        /// the server is never contacted.
        /// </summary>
        public OpResponse<object> EnviarReciboEntrega(byte[] foto)
        {
            EnviarReciboRequest opRequest;
            OpResponse<object> response;

            if (foto == null || foto.Length == 0)
            {
                return new OpResponse<object>(false, MensagemServices.Mensagens[ProcessMessage.FotoInvalido]);
            }

            // Each byte becomes an int from 0 to 255, so the photo travels as an array of numbers;
            // for example, bytes {0xFF, 0x01} become [255, 1].
            opRequest = new EnviarReciboRequest
            {
                Voucher = _voucher,
                SenhaVoucher = _senhaVoucher,
                Foto = foto.Select((b) => { return (int)b; }).ToArray()
            };

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EnviarReciboEntrega, opRequest);
            if (response == null) { response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        /// <summary>
        /// Queues one position and sends the whole backlog. The point is stored locally, all stored
        /// points for the voucher are loaded and posted together, and they are deleted only after
        /// the server reports success. A failed or unanswered post leaves them stored, so the next
        /// call resends them along with its new point. posicao must not be null, because only an
        /// ArgumentException from validation is turned into a failed response.
        /// </summary>
        public OpResponse<object> RegistrarTrajeto(PosicaoMapa posicao)
        {
            lock (_locker)
            {
                OpResponse<object> response;

                // A position at exactly 0,0 is rejected before anything is stored.
                try { Validar(posicao); }
                catch (ArgumentException e) { return new OpResponse<object>(false, e.Message); }

                DaoServices.Trajeto.Inserir(_voucher, _senhaVoucher, posicao);
                var trajetos = DaoServices.Trajeto.Carregar(_voucher, _senhaVoucher);

                var opRequest = new RegistrarTrajetoOperationRequest()
                {
                    Voucher = _voucher,
                    SenhaVoucher = _senhaVoucher,
                    Posicoes = trajetos
                };

                response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.RegistrarTrajeto, opRequest);
                if (response == null) { response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }
                // Deleting only on success keeps undelivered points for the next attempt. A null
                // reply has already been replaced by a failure at this point, so Success is false
                // in that case.
                if (response.Success) { DaoServices.Trajeto.Remover(_voucher, _senhaVoucher); }

                return response;
            }
        }
        /// <summary>
        /// Checks for blank fields locally, then hashes the password and asks the server to
        /// validate the pair.
        /// </summary>
        public OpResponse<object> ValidarVoucher(string voucher, string senha)
        {
            try { Validar(voucher, senha); }
            catch (ArgumentException e) { return new OpResponse<object>(false, e.Message); }

            string senhaSHA1;
            ValidarVoucherOperationRequest opRequest;
            OpResponse<object> response;

            // Only the SHA-1 hex digest is sent and kept in the field; see ToSHA1.
            senhaSHA1 = senha.ToSHA1();

            // Stored before the request, so later voucher calls use this pair whatever the server
            // answers.
            _voucher = voucher;
            _senhaVoucher = senhaSHA1;

            opRequest = new ValidarVoucherOperationRequest { Voucher = voucher, SenhaVoucher = senhaSHA1 };

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.VaidarVoucher, opRequest);
            if (response == null) { response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }
            if (response.Success)
            {
                // Persisted only after the server accepts the pair. The password handed to
                // SalvarLogin is the one passed in, not the digest.
                DaoServices.Trajeto.SalvarLogin(voucher, senha);
            }

            return response;
        }
        /// <summary>
        /// Posts the offer id with the session token, wrapped in the promotion-interest request
        /// type. Nothing is checked locally.
        /// </summary>
        public OpResponse<object> LiberarTrajeto(long idOferta)
        {
            DarInteressePromocaoRequest opRequest;
            OpResponse<object> response;

            opRequest = new DarInteressePromocaoRequest(ProcessServices.Token);
            opRequest.IdOferta = idOferta;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.LiberarTrajeto, opRequest);
            if (response == null) { response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        /// <summary>
        /// The profile process checks the route list first. An ArgumentException from that check
        /// becomes a failed response, and nothing is posted.
        /// </summary>
        public OpResponse<object> EditarRotas(IList<Rota> lstRotas)
        {
            try { ProcessServices.Perfil.ValidarRotasFavoritas(lstRotas); }
            catch (ArgumentException e) { return new OpResponse<object>(false, e.Message); }

            EditarRotasRequest opRequest;
            OpResponse<object> response;

            opRequest = new EditarRotasRequest(ProcessServices.Token);
            opRequest.Rotas = lstRotas;

            response = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EditarRotas, opRequest);
            if (response == null) { response = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]); }

            return response;
        }
        /// <summary>
        /// Builds a fixed list of the 27 Brazilian federative units, with ids 1 to 27 in
        /// alphabetical order of name, and makes no server call. A new list is built on each call,
        /// so callers may change it freely.
        /// </summary>
        public IList<Estado> ListarEstados()
        {
            IList<Estado> lstEstados = new List<Estado>();
            lstEstados.Add(new Estado() { IdEstado = 1, NomeEstado = "Acre", SiglaEstado = "AC" });
            lstEstados.Add(new Estado() { IdEstado = 2, NomeEstado = "Alagoas", SiglaEstado = "AL" });
            lstEstados.Add(new Estado() { IdEstado = 3, NomeEstado = "Amapá", SiglaEstado = "AP" });
            lstEstados.Add(new Estado() { IdEstado = 4, NomeEstado = "Amazonas", SiglaEstado = "AM" });
            lstEstados.Add(new Estado() { IdEstado = 5, NomeEstado = "Bahia", SiglaEstado = "BA" });
            lstEstados.Add(new Estado() { IdEstado = 6, NomeEstado = "Ceará", SiglaEstado = "CE" });
            lstEstados.Add(new Estado() { IdEstado = 7, NomeEstado = "Distrito Federal", SiglaEstado = "DF" });
            lstEstados.Add(new Estado() { IdEstado = 8, NomeEstado = "Espírito Santo", SiglaEstado = "ES" });
            lstEstados.Add(new Estado() { IdEstado = 9, NomeEstado = "Goiás", SiglaEstado = "GO" });
            lstEstados.Add(new Estado() { IdEstado = 10, NomeEstado = "Maranhão", SiglaEstado = "MA" });
            lstEstados.Add(new Estado() { IdEstado = 11, NomeEstado = "Mato Grosso", SiglaEstado = "MT" });
            lstEstados.Add(new Estado() { IdEstado = 12, NomeEstado = "Mato Grosso do Sul", SiglaEstado = "MS" });
            lstEstados.Add(new Estado() { IdEstado = 13, NomeEstado = "Minas Gerais", SiglaEstado = "MG" });
            lstEstados.Add(new Estado() { IdEstado = 14, NomeEstado = "Pará", SiglaEstado = "PA" });
            lstEstados.Add(new Estado() { IdEstado = 15, NomeEstado = "Paraíba", SiglaEstado = "PB" });
            lstEstados.Add(new Estado() { IdEstado = 16, NomeEstado = "Paraná", SiglaEstado = "PR" });
            lstEstados.Add(new Estado() { IdEstado = 17, NomeEstado = "Pernambuco", SiglaEstado = "PE" });
            lstEstados.Add(new Estado() { IdEstado = 18, NomeEstado = "Piauí", SiglaEstado = "PI" });
            lstEstados.Add(new Estado() { IdEstado = 19, NomeEstado = "Rio de Janeiro", SiglaEstado = "RJ" });
            lstEstados.Add(new Estado() { IdEstado = 20, NomeEstado = "Rio Grande do Norte", SiglaEstado = "RN" });
            lstEstados.Add(new Estado() { IdEstado = 21, NomeEstado = "Rio Grande do Sul", SiglaEstado = "RS" });
            lstEstados.Add(new Estado() { IdEstado = 22, NomeEstado = "Rondônia", SiglaEstado = "RO" });
            lstEstados.Add(new Estado() { IdEstado = 23, NomeEstado = "Roraima", SiglaEstado = "RR" });
            lstEstados.Add(new Estado() { IdEstado = 24, NomeEstado = "Santa Catarina", SiglaEstado = "SC" });
            lstEstados.Add(new Estado() { IdEstado = 25, NomeEstado = "São Paulo", SiglaEstado = "SP" });
            lstEstados.Add(new Estado() { IdEstado = 26, NomeEstado = "Sergipe", SiglaEstado = "SE" });
            lstEstados.Add(new Estado() { IdEstado = 27, NomeEstado = "Tocantins", SiglaEstado = "TO" });

            return lstEstados;

        }

        /// <summary>
        /// Only the exact pair 0,0 counts as an invalid GPS reading; latitude 0 with a nonzero
        /// longitude passes.
        /// </summary>
        void Validar(PosicaoMapa posicao)
        {
            if (posicao.Latitude == 0 && posicao.Longitude == 0)
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.GPSInvalido]);
            }
        }
        /// <summary>
        /// The voucher is checked before the password, so when both are blank the voucher message
        /// is returned.
        /// </summary>
        void Validar(string voucher, string senha)
        {
            if (string.IsNullOrWhiteSpace(voucher))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.VoucherInvalido]);
            }
            if (string.IsNullOrWhiteSpace(senha))
            {
                throw new ArgumentException(MensagemServices.Mensagens[ProcessMessage.SenhaInvalido]);
            }
        }
    }
}
