/*
 * Reads and sends chat messages for an interest id, and the offer summary for it, by posting
 * request objects built with ProcessServices.Token through ProcessServices.RequestManager. Each
 * method builds its request, posts it, and swaps a null reply for a failed response carrying the
 * SemConexao message, so callers always receive a non-null OpResponse whose success flag and
 * message they must inspect.
 */
using System;
using System.Collections.Generic;

using br.com.lanraro.commons;
using br.com.lanraro.commons.model;

using br.com.lanraro.fretefacil.model;

namespace br.com.lanraro.fretefacil.process
{
    public class MensagemProcess
    {
        internal MensagemProcess() { }

        /// <summary>
        /// ultimaData goes in the request's Data field; which messages come back relative to it is
        /// decided by the endpoint behind URL.ObterMensagensAntigas.
        /// </summary>
        public OpResponse<IList<Mensagem>> ObterMensagensAntigas(Int64 idInteresse, DateTime ultimaData)
        {
            ObterMensagemRequest obterMensagemRequest = new ObterMensagemRequest(ProcessServices.Token);
            obterMensagemRequest.IdInteresse = idInteresse;
            obterMensagemRequest.Data = ultimaData;
            OpResponse<IList<Mensagem>> opResponse = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Mensagem>>>(URL.ObterMensagensAntigas, obterMensagemRequest, "", "");
            if (opResponse == null)
                opResponse = new OpResponse<IList<Mensagem>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);

            return opResponse;
        }

        /// <summary>
        /// Same request shape as ObterMensagensAntigas, posted with primeiraData to the
        /// newer-messages endpoint.
        /// </summary>
        public OpResponse<IList<Mensagem>> ObterMensagensNovas(Int64 idInteresse, DateTime primeiraData)
        {
            ObterMensagemRequest obterMensagemRequest = new ObterMensagemRequest(ProcessServices.Token);
            obterMensagemRequest.IdInteresse = idInteresse;
            obterMensagemRequest.Data = primeiraData;
            OpResponse<IList<Mensagem>> opResponse = ProcessServices.RequestManager.PostJsonObject<OpResponse<IList<Mensagem>>>(URL.ObterMensagensNovas, obterMensagemRequest, "", "");

            if (opResponse == null)
                opResponse = new OpResponse<IList<Mensagem>>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);

            return opResponse;
        }

        /// <summary>
        /// A reply that arrives is returned as it came, whatever its success flag.
        /// </summary>
        public OpResponse<object> EnviarMensagem(Int64 idInteresse, Mensagem mensagem)
        {
            // Blank or whitespace-only text fails here with MensagemTextoInvalido, so no request
            // is sent.
            if (String.IsNullOrWhiteSpace(mensagem.Texto))
                return new OpResponse<object>(false, MensagemServices.Mensagens[ProcessMessage.MensagemTextoInvalido]);
            EnviarMensagemRequest enviarMensagemRequest = new EnviarMensagemRequest(ProcessServices.Token);
            enviarMensagemRequest.IdInteresse = idInteresse;
            enviarMensagemRequest.NovaMensagem = mensagem;

            OpResponse<object> opResponse = ProcessServices.RequestManager.PostJsonObject<OpResponse<object>>(URL.EnviarMensagem, enviarMensagemRequest, null, null);
            if (opResponse == null)
                opResponse = new OpResponse<object>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);

            return opResponse;
        }

        public OpResponse<ResumoOfertaComInteresse> ObterResumoOfertaComInteresse(Int64 idInteresse)
        {
            ObterResumoOfertaComInteresseRequest request = new ObterResumoOfertaComInteresseRequest(ProcessServices.Token);
            request.IdInteresse = idInteresse;

            // Posted with only the URL and request, without the two trailing arguments the message
            // calls pass.
            OpResponse<ResumoOfertaComInteresse> opResponse = ProcessServices.RequestManager.PostJsonObject<OpResponse<ResumoOfertaComInteresse>>(URL.ObterResumoOfertaComInteresse, request);

            if (opResponse == null)
                opResponse = new OpResponse<ResumoOfertaComInteresse>(MensagemServices.Mensagens[ProcessMessage.SemConexao]);

            return opResponse;
        }

    }
}
