/*
 * Records card transactions from a JSON response and links them to treasury movements and their
 * payment rows. It uses RecebimentoService and RecebimentoTefService for lookups. On top of these
 * it adds receipt-key generation from the CUP sequence, insertion of records built from JSON
 * fields, cancellation and a company tax-id lookup. It also checks whether a movement belongs to a
 * non-cancelled cash closing in reception status.
 */
using CardPaymentServiceApp.Data;
using CardPaymentServiceApp.Exceptions;
using CardPaymentServiceApp.JsonModels;
using CardPaymentServiceApp.Model;
using CardPaymentServiceApp.Model.Constants;
using CardPaymentServiceApp.Util;
using System.Text.Json;

namespace CardPaymentServiceApp.Service
{
    public class RecebimentoTefWebService : DatabaseService<RecebimentoTef>
    {
        private readonly RecebimentoService rdiService = new();

        private readonly RecebimentoTefService rdiTefService = new();

        public string GerarRequestKey()
        {
            bool isValidKey = false;
            string requestKey = string.Empty;
            while (!isValidKey)
            {
                // Draws sequence numbers until one matches no stored Cupom, formatting each to at
                // least six digits (42 becomes "000042"). The loop sets no limit on the number of
                // attempts.
                requestKey = GenerateNextId("CUP").ToString("D6");

                if (rdiTefService.BuscarRecebimentosTefPorNumeroCupom(requestKey).Length == 0)
                {
                    isValidKey = true;
                }
            }

            return requestKey;
        }

        private RecebimentoTef BuscarRecebimentoTef(int id)
        {
            // Throws RecebimentoTefNotFoundException when no row has the id; otherwise it returns
            // the first match.
            var queryRdiTef = db.RecebimentosTef.Where(rec => rec.Id == id).ToList();
            if (queryRdiTef.Count == 0)
                throw new RecebimentoTefNotFoundException(id);

            return queryRdiTef.FirstOrDefault()
                ?? throw new RecebimentoTefNotFoundException(id);
        }

        public RecebimentoTef InsertRecebimentoTEF(string opcao, string cupomCompleto, JsonElement? jsonResponseLinx, string? numeroCupomCancelamento)
        {
            ArgumentNullException.ThrowIfNull(opcao, nameof(opcao));
            ArgumentNullException.ThrowIfNull(cupomCompleto, nameof(cupomCompleto));
            // jsonResponseLinx is a nullable struct, so this rejects a missing response and the
            // .Value read below cannot throw.
            ArgumentNullException.ThrowIfNull(jsonResponseLinx, nameof(jsonResponseLinx));

            int id = GenerateNextId("TEF");
            var rdiTef = CreatePaymentReceipt(id, opcao, cupomCompleto, jsonResponseLinx.Value, numeroCupomCancelamento);
            Insert(rdiTef);
            Commit();

            return rdiTef;
        }

        private static RecebimentoTef CreatePaymentReceipt(int id, string opcao, string cupomCompleto, JsonElement jsonResponseLinx, string? numeroCupomCancelamento)
        {
            // administrativeCode becomes the NSU. A missing NSU or paymentAmount throws
            // ArgumentNullException, named after the variable or the key.
            string nsu = jsonResponseLinx.GetStringOrNull("administrativeCode")
                ?? throw new ArgumentNullException(nameof(nsu));

            double paymentAmount = jsonResponseLinx.GetDoubleOrNull("paymentAmount")
                ?? throw new ArgumentNullException("paymentAmount");
            decimal valor = (decimal)paymentAmount;

            // Cupom comes from requestKey and falls back to numeroCupomCancelamento; it throws
            // only when both are absent.
            string cupom = jsonResponseLinx.GetStringOrNull("requestKey") ?? numeroCupomCancelamento ?? throw new ArgumentNullException(nameof(numeroCupomCancelamento));

            // Trimmed upper-case opcao is what gets stored and compared with the
            // RecebimentoTefTipo constants below.
            opcao = opcao.Trim().ToUpper();

            // Valor stores paymentAmount times 100, so 12.34 becomes 1234. Credit gets Parcela 1
            // and any other type gets 0. A cancellation is stored already Cancelado, and fields
            // the JSON does not supply are zeroed or emptied.
            return new RecebimentoTef
            {
                Id = id,
                Nsu = nsu,
                Tipo = opcao,
                Cupom = cupom,
                CupomCompleto = cupomCompleto,
                Valor = valor * 100,
                NumeroCartao = jsonResponseLinx.GetStringOrNull("customerCardPan"),
                Data = jsonResponseLinx.GetDateTimeOrNull("acquirerAuthorizationDateTime"),
                Operadora = jsonResponseLinx.GetStringOrNull("cardOperator"),
                Rede = jsonResponseLinx.GetStringOrNull("acquirerCode"),
                Parcela = opcao == RecebimentoTefTipo.Credito ? 1 : 0,
                Status = opcao == RecebimentoTefTipo.Cancelamento ? RecebimentoTefStatus.Cancelado : RecebimentoTefStatus.Gerado,

                ValorParcela = 0,
                Taxa = 0,
                Log = "",
                CupomEstendido = "",
            };
        }

        public string BuscarCupom(int mteSerie, int mteSeq, int rdiSeq)
        {
            try
            {
                // Keeps only the rows linked to a TEF record and loads each one. It returns the
                // first CupomCompleto, or "" when no row matches, none is linked, or the receipt
                // text is null.
                List<string> cupons = rdiService.BuscarRecebimentos(mteSerie, mteSeq, rdiSeq)
                    .Where(rdi => rdi.RecebimentoTEFId != null)
                    .Select(rdi =>
                    {
                        int rdiTefId = rdi.RecebimentoTEFId.Value;
                        // A link to a missing TEF id throws RecebimentoTefNotFoundException, which
                        // this method does not catch.
                        RecebimentoTef rdiTef = BuscarRecebimentoTef(rdiTefId);
                        return rdiTef.CupomCompleto ?? "";
                    })
                    .ToList();
                return cupons.Count > 0 ? cupons[0] : "";
            }
            catch (RecebimentoNotFoundException)
            {
                return "";
            }
        }

        public RecebimentoTef BuscarRdiTef(int? rdiTefId)
        {
            ArgumentNullException.ThrowIfNull(rdiTefId, nameof(rdiTefId));
            return rdiTefService.BuscarRecebimentoTef(rdiTefId.Value);
        }

        public void CancelarPagamento(int? rdiTefId)
        {
            ArgumentNullException.ThrowIfNull(rdiTefId, nameof(rdiTefId));

            // An unknown id throws RecebimentoTefNotFoundException before anything is updated.
            var rdiTef = BuscarRdiTef(rdiTefId);
            rdiTef.Status = RecebimentoTefStatus.Cancelado;
            Update(rdiTef);
            Commit();
        }

        public string BuscarCnpj(int mteSerie, int mteSeq)
        {
            // Joins the movement to a sector by its reception sector code, and the sector to a
            // company by company code. It returns the first EmpCgc, and no match or a null value
            // throws EmpresaNotFoundException.
            var cnpj = (from mte in db.MovimentosTesouraria
                        from str in db.Setores
                        from emp in db.Empresas
                        where mte.MteSerie == mteSerie && mte.MteSeq == mteSeq
                            && mte.MteStrRecep == str.StrCod
                            && str.StrEmpCod == emp.EmpCod
                        select emp.EmpCgc).FirstOrDefault();

            return cnpj ?? throw new EmpresaNotFoundException();
        }

        public bool VerificarFechamentoCaixaRecepcao(int mteSerie, int mteSeq)
        {
            // True when the movement appears in a closing record that matches a cash closing on
            // FcxCcrCaixa and FcxDthrAtual, where that closing is in reception status and not
            // cancelled.
            return (from ifr in db.CompFechamentosRecep
                    from fcx in db.FechamentosCaixa
                    where ifr.IfrMteSerie == mteSerie && ifr.IfrMteSeq == mteSeq
                        && ifr.IfrFcxCcrCaixa == fcx.FcxCcrCaixa && ifr.IfrFcxDthrAtual == fcx.FcxDthrAtual
                        && fcx.FcxRecepStatus == FechamentoCaixaStatus.Recepcao
                        && fcx.FcxStatus != FechamentoCaixaStatus.Cancelado
                    select ifr).Any();
        }

        public RecebimentoTef? BuscarRdiTefPorMteRdi(int mteSeq, int mteSerie, int rdiSeq)
        {
            try
            {
                // Only the first payment row of the triple is used. An unmatched triple, a row
                // with no TEF link or an unknown TEF id all return null. This method takes mteSeq
                // before mteSerie, the reverse of BuscarRecebimentos, and the call passes the
                // values in that method's order.
                int? rdiTefId = rdiService.BuscarRecebimentos(mteSerie, mteSeq, rdiSeq)[0].RecebimentoTEFId
                    ?? throw new RecebimentoTefNotFoundException();

                return rdiTefService.BuscarRecebimentoTef(rdiTefId.Value);
            }
            catch (RecebimentoNotFoundException)
            {
                return null;
            }
            catch (RecebimentoTefNotFoundException)
            {
                return null;
            }
        }
    }
}
