/*
 * Copies each model in a list into a new record through NativeMethods and reports, model by model,
 * whether the record was stored. For every model the calls run in a fixed order: InsertaCteProv
 * opens the record, SetDatoCteProv writes each non-empty string property under a key text that
 * MessageTexts.GetClientProviderText returns for a fixed number, and GuardaCteProv saves. After
 * that save, EditaCteProv, one more SetDatoCteProv for the long name and a second GuardaCteProv
 * follow. The static NativeMethods.ResultCode is the state these steps share: each native result
 * is stored there, and a nonzero value stops the remaining writes and the first save for that
 * model. The error text for a failure comes from NativeMethods.GetErrorText, which is called while
 * the code is still in ResultCode.
 */
using System;
using System.Collections.Generic;
using RGiesecke.DllExport;
using System.Text;
using sku_5;
using Messages;
using Conecta.Native;
using System.Runtime.ConstrainedExecution;

namespace ClientProviderValidation
{
    /// <summary>
    /// Holds no fields of its own, so callers get results only through the returned list. After the
    /// method returns, NativeMethods.ResultCode still holds the result of the last native call that
    /// was assigned to it.
    /// </summary>
    internal class ClientProviderValidator
    {
        /// <summary>
        /// An empty list makes no native call and returns an empty list. Each model gets a record
        /// of its own and one entry: success, or the native error code and its text. A null list
        /// throws before any native call.
        /// </summary>
        public List<_error_model> ValidateClientProviders(List<_cliente_proveedor_model> o)
        {
            // Entries are added in input order, and every path through one loop pass adds exactly
            // one entry, so entry i describes model i. For three models where only the second
            // fails its insert, the list reads success, error, success.
            List<_error_model> resp = new List<_error_model>();

            // One record per model: nothing is opened when there is nothing to load.
            foreach (var model in o)
            {
                // The model's insert is opened here, so its SetDatoCteProv calls target this
                // open record.
                NativeMethods.ResultCode = NativeMethods.InsertaCteProv();

                // Every pass begins by assigning InsertaCteProv's result to ResultCode, so a
                // failure left by the previous model does not block this one. Only zero counts as
                // success here; any other value goes to the error branch at the bottom. A null
                // entry in the list passes this check and then throws at the first property read
                // below, after InsertaCteProv has already run. The entries built so far are not
                // returned in that case.
                if (NativeMethods.ResultCode == 0)
                {
                    // Holds the long name until after the first save, when it is written in a
                    // separate edit. It starts empty so that the trimmed check after the save
                    // skips the edit write when the model supplied no long name.
                    string mensaje = "";

                    {
                        // Every field follows the same rule: null and empty strings are skipped,
                        // so the field keeps whatever value the record already has.
                        // Whitespace-only strings are not skipped and are passed through as given.
                        // A field the native side rejects keeps its code in ResultCode, and no
                        // later field is sent.
                        if (model.ccodigocliente != "" && model.ccodigocliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(3976), model.ccodigocliente);
                        // Each field goes through two checks in this order: the value check
                        // decides whether there is anything to send, and the ResultCode check
                        // decides whether sending is still allowed. The key lookup sits inside the
                        // call, so GetClientProviderText runs only for a field that is actually
                        // sent. For example, if ccodigocliente was rejected with code 5,
                        // crazonsocial is not sent even when it holds a value, and ResultCode
                        // stays 5.
                        if (model.crazonsocial != "" && model.crazonsocial != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4008), model.crazonsocial);
                        // The long name is not sent here. It is only remembered, to be written
                        // after the first save.
                        if (model.cnombrelargo != "" && model.cnombrelargo != null)
                            mensaje = model.cnombrelargo;
                        // The long-name line just above does not test ResultCode, so mensaje is
                        // filled even after a rejection. It is read only in the success branch, so
                        // in that case the value goes unused. Date strings such as cfechaalta are
                        // handed over exactly as the model holds them. Nothing here parses or
                        // reformats them.
                        if (model.cfechaalta != "" && model.cfechaalta != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4036), model.cfechaalta);
                        // TaxId, like the other mixed-case properties FtpUser and CfdiUse, follows
                        // the same null-or-empty rule as the lowercase ones; only the key number
                        // differs. Each property is tied to its own fixed number, so moving a line
                        // changes the send order but not the key its value goes under.
                        if (model.TaxId != "" && model.TaxId != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4060), model.TaxId);
                        if (model.ccurp != "" && model.ccurp != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4072), model.ccurp);
                        if (model.cdencomercial != "" && model.cdencomercial != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4086), model.cdencomercial);
                        if (model.creplegal != "" && model.creplegal != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4116), model.creplegal);
                        // cidmoneda is sent here and cidmoneda2 much later. They are separate
                        // properties with separate key numbers, and supplying one has no effect on
                        // whether the other is sent.
                        if (model.cidmoneda != "" && model.cidmoneda != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(2812), model.cidmoneda);
                        // Because the first rejection ends the chain, the order of these lines
                        // decides which error a model reports when several of its values would be
                        // rejected. Only the earliest rejected field's code reaches the result
                        // entry.
                        if (model.clistapreciocliente != "" && model.clistapreciocliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4138), model.clistapreciocliente);
                        if (model.cdescuentodocto != "" && model.cdescuentodocto != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4180), model.cdescuentodocto);
                        if (model.cdescuentomovto != "" && model.cdescuentomovto != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4214), model.cdescuentomovto);
                        // Properties whose names start with cban are strings like the rest, and
                        // their text is sent unchanged. A value of "0" is sent, not skipped,
                        // because only null and the empty string are skipped.
                        if (model.cbanventacredito != "" && model.cbanventacredito != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4248), model.cbanventacredito);
                        // The six cidvalorclasifcliente properties are checked one by one, so any
                        // subset can be supplied. A model with only cidvalorclasifcliente3 set
                        // makes one call for that key and leaves the other five keys untouched on
                        // the record.
                        if (model.cidvalorclasifcliente1 != "" && model.cidvalorclasifcliente1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4284), model.cidvalorclasifcliente1);
                        if (model.cidvalorclasifcliente2 != "" && model.cidvalorclasifcliente2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4332), model.cidvalorclasifcliente2);
                        if (model.cidvalorclasifcliente3 != "" && model.cidvalorclasifcliente3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4380), model.cidvalorclasifcliente3);
                        if (model.cidvalorclasifcliente4 != "" && model.cidvalorclasifcliente4 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4428), model.cidvalorclasifcliente4);
                        if (model.cidvalorclasifcliente5 != "" && model.cidvalorclasifcliente5 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4476), model.cidvalorclasifcliente5);
                        if (model.cidvalorclasifcliente6 != "" && model.cidvalorclasifcliente6 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4524), model.cidvalorclasifcliente6);
                        if (model.ctipocliente != "" && model.ctipocliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4572), model.ctipocliente);
                        // Once an earlier line has left a nonzero code, every remaining line here
                        // is just a pair of checks with no native call. The loop still walks
                        // through all of them before it reaches the save check.
                        if (model.cestatus != "" && model.cestatus != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4600), model.cestatus);
                        if (model.cfechabaja != "" && model.cfechabaja != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(590), model.cfechabaja);
                        if (model.cfechaultimarevision != "" && model.cfechaultimarevision != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4620), model.cfechaultimarevision);
                        // Numeric-looking values such as climitecreditocliente are passed as
                        // strings too, and this method does no conversion. "1500.50" is sent as
                        // those seven characters. A value the native side does not accept shows up
                        // only as a nonzero ResultCode, which then becomes this model's error
                        // entry.
                        if (model.climitecreditocliente != "" && model.climitecreditocliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4664), model.climitecreditocliente);
                        if (model.cdiascreditocliente != "" && model.cdiascreditocliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4710), model.cdiascreditocliente);
                        if (model.cbanexcedercredito != "" && model.cbanexcedercredito != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4752), model.cbanexcedercredito);
                        if (model.cdescuentoprontopago != "" && model.cdescuentoprontopago != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4792), model.cdescuentoprontopago);
                        // cdescuentoprontopago and cdiasprontopago are checked separately, so
                        // either can be sent without the other. Nothing here requires them to be
                        // supplied together.
                        if (model.cdiasprontopago != "" && model.cdiasprontopago != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4836), model.cdiasprontopago);
                        if (model.cinteresmoratorio != "" && model.cinteresmoratorio != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4870), model.cinteresmoratorio);
                        if (model.cdiapago != "" && model.cdiapago != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4908), model.cdiapago);
                        if (model.cdiasrevision != "" && model.cdiasrevision != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4928), model.cdiasrevision);
                        if (model.cmensajeria != "" && model.cmensajeria != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4958), model.cmensajeria);
                        if (model.ccuentamensajeria != "" && model.ccuentamensajeria != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(4984), model.ccuentamensajeria);
                        // Native calls per successful model: one InsertaCteProv, one
                        // SetDatoCteProv per non-empty property other than cnombrelargo, one
                        // GuardaCteProv, one EditaCteProv, one more SetDatoCteProv when the
                        // trimmed long name is non-empty, and a second GuardaCteProv. For example,
                        // 20 filled properties including cnombrelargo make 1 + 19 + 1 + 1 + 1 + 1
                        // = 24 calls.
                        if (model.cdiasembarquecliente != "" && model.cdiasembarquecliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5022), model.cdiasembarquecliente);
                        if (model.cidalmacen != "" && model.cidalmacen != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5066), model.cidalmacen);
                        if (model.cidagenteventa != "" && model.cidagenteventa != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5090), model.cidagenteventa);
                        if (model.cidagentecobro != "" && model.cidagentecobro != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5122), model.cidagentecobro);
                        if (model.crestriccionagente != "" && model.crestriccionagente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5154), model.crestriccionagente);
                        // cimpuesto1 to cimpuesto3 here and cimpuestoproveedor1 to
                        // cimpuestoproveedor3 further down are six distinct properties, each sent
                        // under its own key. Filling one set does not fill the other.
                        if (model.cimpuesto1 != "" && model.cimpuesto1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(614), model.cimpuesto1);
                        if (model.cimpuesto2 != "" && model.cimpuesto2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(638), model.cimpuesto2);
                        if (model.cimpuesto3 != "" && model.cimpuesto3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(662), model.cimpuesto3);
                        if (model.cretencioncliente1 != "" && model.cretencioncliente1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5194), model.cretencioncliente1);
                        if (model.cretencioncliente2 != "" && model.cretencioncliente2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5234), model.cretencioncliente2);
                        // The cidvalorclasifproveedor properties go into the same open record, in
                        // the same pass, as the cidvalorclasifcliente ones. There is no separate
                        // insert or save for them.
                        if (model.cidvalorclasifproveedor1 != "" && model.cidvalorclasifproveedor1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5274), model.cidvalorclasifproveedor1);
                        if (model.cidvalorclasifproveedor2 != "" && model.cidvalorclasifproveedor2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5326), model.cidvalorclasifproveedor2);
                        if (model.cidvalorclasifproveedor3 != "" && model.cidvalorclasifproveedor3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5378), model.cidvalorclasifproveedor3);
                        if (model.cidvalorclasifproveedor4 != "" && model.cidvalorclasifproveedor4 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5430), model.cidvalorclasifproveedor4);
                        if (model.cidvalorclasifproveedor5 != "" && model.cidvalorclasifproveedor5 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5482), model.cidvalorclasifproveedor5);
                        if (model.cidvalorclasifproveedor6 != "" && model.cidvalorclasifproveedor6 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5534), model.cidvalorclasifproveedor6);
                        // climitecreditoproveedor and climitecreditocliente are independent.
                        // Either, both or neither may be sent, each only when its own string is
                        // non-empty.
                        if (model.climitecreditoproveedor != "" && model.climitecreditoproveedor != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5586), model.climitecreditoproveedor);
                        if (model.cdiascreditoproveedor != "" && model.cdiascreditoproveedor != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5636), model.cdiascreditoproveedor);
                        if (model.ctiempoentrega != "" && model.ctiempoentrega != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5682), model.ctiempoentrega);
                        if (model.cdiasembarqueproveedor != "" && model.cdiasembarqueproveedor != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5714), model.cdiasembarqueproveedor);
                        if (model.cimpuestoproveedor1 != "" && model.cimpuestoproveedor1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5762), model.cimpuestoproveedor1);
                        if (model.cimpuestoproveedor2 != "" && model.cimpuestoproveedor2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5804), model.cimpuestoproveedor2);
                        if (model.cimpuestoproveedor3 != "" && model.cimpuestoproveedor3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5846), model.cimpuestoproveedor3);
                        // cretencionproveedor1 and 2 match cretencioncliente1 and 2 above in shape
                        // only. Each has its own key number and is sent on its own check.
                        if (model.cretencionproveedor1 != "" && model.cretencionproveedor1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5888), model.cretencionproveedor1);
                        if (model.cretencionproveedor2 != "" && model.cretencionproveedor2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5932), model.cretencionproveedor2);
                        if (model.cbaninteresmoratorio != "" && model.cbaninteresmoratorio != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(5976), model.cbaninteresmoratorio);
                        if (model.ccomventaexcepcliente != "" && model.ccomventaexcepcliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6020), model.ccomventaexcepcliente);
                        if (model.ccomcobroexcepcliente != "" && model.ccomcobroexcepcliente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6066), model.ccomcobroexcepcliente);
                        if (model.cbanproductoconsignacion != "" && model.cbanproductoconsignacion != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6112), model.cbanproductoconsignacion);
                        // The seven csegcontcliente properties and the seven csegcontproveedor
                        // ones below are each checked on their own, so gaps are allowed. Values in
                        // 1 and 4 only produce two calls, in that order.
                        if (model.csegcontcliente1 != "" && model.csegcontcliente1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6164), model.csegcontcliente1);
                        if (model.csegcontcliente2 != "" && model.csegcontcliente2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6200), model.csegcontcliente2);
                        if (model.csegcontcliente3 != "" && model.csegcontcliente3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6236), model.csegcontcliente3);
                        if (model.csegcontcliente4 != "" && model.csegcontcliente4 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6272), model.csegcontcliente4);
                        if (model.csegcontcliente5 != "" && model.csegcontcliente5 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6308), model.csegcontcliente5);
                        if (model.csegcontcliente6 != "" && model.csegcontcliente6 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6344), model.csegcontcliente6);
                        if (model.csegcontcliente7 != "" && model.csegcontcliente7 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6380), model.csegcontcliente7);
                        if (model.csegcontproveedor1 != "" && model.csegcontproveedor1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6416), model.csegcontproveedor1);
                        if (model.csegcontproveedor2 != "" && model.csegcontproveedor2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6456), model.csegcontproveedor2);
                        if (model.csegcontproveedor3 != "" && model.csegcontproveedor3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6496), model.csegcontproveedor3);
                        if (model.csegcontproveedor4 != "" && model.csegcontproveedor4 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6536), model.csegcontproveedor4);
                        if (model.csegcontproveedor5 != "" && model.csegcontproveedor5 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6576), model.csegcontproveedor5);
                        if (model.csegcontproveedor6 != "" && model.csegcontproveedor6 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6616), model.csegcontproveedor6);
                        if (model.csegcontproveedor7 != "" && model.csegcontproveedor7 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6656), model.csegcontproveedor7);
                        // ctextoextra1 to 3 are sent here, while ctextoextra4 and 5 come much
                        // later, after cbancfd. A rejection anywhere in between means 4 and 5 are
                        // never sent, even when they hold values.
                        if (model.ctextoextra1 != "" && model.ctextoextra1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1290), model.ctextoextra1);
                        if (model.ctextoextra2 != "" && model.ctextoextra2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1318), model.ctextoextra2);
                        if (model.ctextoextra3 != "" && model.ctextoextra3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1346), model.ctextoextra3);
                        if (model.cfechaextra != "" && model.cfechaextra != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1374), model.cfechaextra);
                        // The cimporteextra strings are passed unconverted like every other value.
                        // An empty cimporteextra2 between two filled ones produces no call for
                        // that key.
                        if (model.cimporteextra1 != "" && model.cimporteextra1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1400), model.cimporteextra1);
                        if (model.cimporteextra2 != "" && model.cimporteextra2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1432), model.cimporteextra2);
                        if (model.cimporteextra3 != "" && model.cimporteextra3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1464), model.cimporteextra3);
                        if (model.cimporteextra4 != "" && model.cimporteextra4 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1496), model.cimporteextra4);
                        if (model.cbandomicilio != "" && model.cbandomicilio != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6696), model.cbandomicilio);
                        if (model.cbancreditoycobranza != "" && model.cbancreditoycobranza != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6726), model.cbancreditoycobranza);
                        if (model.cbanenvio != "" && model.cbanenvio != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6770), model.cbanenvio);
                        if (model.cbanagente != "" && model.cbanagente != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6792), model.cbanagente);
                        if (model.cbanimpuesto != "" && model.cbanimpuesto != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1884), model.cbanimpuesto);
                        if (model.cbanprecio != "" && model.cbanprecio != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1860), model.cbanprecio);
                        // ctimestamp is sent like any other field when supplied. The method adds
                        // no value of its own for it, so when the model leaves it null or empty,
                        // no call is made for this key.
                        if (model.ctimestamp != "" && model.ctimestamp != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(1978), model.ctimestamp);
                        if (model.cfacterc01 != "" && model.cfacterc01 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6816), model.cfacterc01);
                        if (model.ccomventa != "" && model.ccomventa != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6840), model.ccomventa);
                        if (model.ccomcobro != "" && model.ccomcobro != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6862), model.ccomcobro);
                        if (model.cidmoneda2 != "" && model.cidmoneda2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6884), model.cidmoneda2);
                        // The three cemail properties are sent as given, with no format check
                        // here. A string the native side rejects stops every later field,
                        // including ctextoextra4, cimporteextra5 and CfdiUse.
                        if (model.cemail1 != "" && model.cemail1 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6908), model.cemail1);
                        if (model.cemail2 != "" && model.cemail2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6926), model.cemail2);
                        if (model.cemail3 != "" && model.cemail3 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6944), model.cemail3);
                        if (model.ctipoentre != "" && model.ctipoentre != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6962), model.ctipoentre);
                        if (model.cconcteema != "" && model.cconcteema != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(6986), model.cconcteema);
                        // Field order also fixes the order of native calls within one record.
                        // Calls for one model never interleave with another model's, since each
                        // pass finishes its saves before the next InsertaCteProv.
                        if (model.cftoaddend != "" && model.cftoaddend != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7010), model.cftoaddend);
                        if (model.cidcertcte != "" && model.cidcertcte != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7034), model.cidcertcte);
                        if (model.cencripent != "" && model.cencripent != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7058), model.cencripent);
                        if (model.cbancfd != "" && model.cbancfd != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7082), model.cbancfd);
                        if (model.ctextoextra4 != "" && model.ctextoextra4 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7100), model.ctextoextra4);
                        if (model.ctextoextra5 != "" && model.ctextoextra5 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7128), model.ctextoextra5);
                        if (model.cimporteextra5 != "" && model.cimporteextra5 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7156), model.cimporteextra5);
                        if (model.cidaddenda != "" && model.cidaddenda != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7188), model.cidaddenda);
                        if (model.ccodprovco != "" && model.ccodprovco != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7212), model.ccodprovco);
                        if (model.cenvacuse != "" && model.cenvacuse != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7236), model.cenvacuse);
                        // ccon1nom and ccon1tel are sent separately. Supplying only one of them
                        // makes only that call.
                        if (model.ccon1nom != "" && model.ccon1nom != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7258), model.ccon1nom);
                        if (model.ccon1tel != "" && model.ccon1tel != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7278), model.ccon1tel);
                        if (model.cquitablan != "" && model.cquitablan != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7298), model.cquitablan);
                        if (model.cfmtoentre != "" && model.cfmtoentre != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7322), model.cfmtoentre);
                        if (model.cidcomplem != "" && model.cidcomplem != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7346), model.cidcomplem);
                        if (model.cdesglosai2 != "" && model.cdesglosai2 != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(2904), model.cdesglosai2);
                        if (model.climdoctos != "" && model.climdoctos != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7370), model.climdoctos);
                        if (model.csitioftp != "" && model.csitioftp != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7394), model.csitioftp);
                        if (model.FtpUser != "" && model.FtpUser != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7416), model.FtpUser);
                        // cmetodopag, cnumctapag and cidcuenta act, like every line here, on the
                        // record opened by this pass's InsertaCteProv, not on any record from an
                        // earlier model.
                        if (model.cmetodopag != "" && model.cmetodopag != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7434), model.cmetodopag);
                        if (model.cnumctapag != "" && model.cnumctapag != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7458), model.cnumctapag);
                        if (model.cidcuenta != "" && model.cidcuenta != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7482), model.cidcuenta);
                        // CfdiUse is the last field written before the first save. A new field
                        // line must go inside this block, before the GuardaCteProv call that
                        // follows it, to be stored by that save and to be stopped by an earlier
                        // rejection.
                        if (model.CfdiUse != "" && model.CfdiUse != null)
                            if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7504), model.CfdiUse);
                    }

                    // Saves everything set above when every field was accepted. Its result, or the
                    // rejected field's code, decides between the success entry and the error entry.
                    if (NativeMethods.ResultCode == 0) NativeMethods.ResultCode = NativeMethods.GuardaCteProv();

                    // Zero here means the insert, every field that was sent and the first save all
                    // returned zero. A model whose strings are all null or empty reaches that save
                    // with no field calls, so only the insert and the save decide this test.
                    if (NativeMethods.ResultCode == 0)
                    {
                        // EditaCteProv comes after the first save, and the long-name write sits
                        // between it and the second GuardaCteProv. That value is therefore written
                        // into the record opened for edit and stored by the second save. When no
                        // long name was supplied, EditaCteProv and the second save still run, with
                        // nothing set between them.
                        NativeMethods.ResultCode = NativeMethods.EditaCteProv();
                        // The check and the write both use the trimmed text. For example,
                        // cnombrelargo "  Alpha  " was kept untrimmed in mensaje and is written as
                        // "Alpha". A value of three spaces passed the null-or-empty check earlier,
                        // trims to "", and no write is made.
                        if (mensaje.Trim() != "")
                            NativeMethods.SetDatoCteProv(MessageTexts.GetClientProviderText(7524), mensaje.Trim());
                        // This second save stores the record as it stands after EditaCteProv and
                        // the optional long-name write.
                        NativeMethods.ResultCode = NativeMethods.GuardaCteProv();
                        // The success entry carries Kind 0, the boolean true in valor, and the
                        // text MessageTexts returns for 7552. Error entries carry Kind 1 and the
                        // numeric code in valor, so callers can tell the two shapes apart by Kind.
                        resp.Add(new _error_model {
                            Kind = 0,
                            valor = true,
                            mensaje = MessageTexts.GetClientProviderText(7552)
                        });
                    }
                    else
                    {
                        // Reads the text for the failing field's or save's code while ResultCode
                        // still holds that code.
                        StringBuilder mensajeError = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                        // GetErrorText is given ResultCode, and valor then reads ResultCode again
                        // for the same entry. For example, a field rejected with code 7 yields
                        // Kind 1, valor 7 and the text GetErrorText returned for 7.
                        resp.Add(new _error_model {
                            Kind = 1,
                            valor = NativeMethods.ResultCode,
                            mensaje = mensajeError.ToString()
                        });
                    }
                }
                else
                {
                    // Reached when the initial insert fails. No fields were set and nothing was
                    // saved, so only this error entry is added for the model.
                    StringBuilder mensajeError = NativeMethods.GetErrorText(NativeMethods.ResultCode);
                    // This entry has the same shape as the field-error entry above, so Kind alone
                    // does not tell a caller whether the insert, a field or the first save failed.
                    // Only the code and its text differ.
                    resp.Add(new _error_model {
                        Kind = 1,
                        valor = NativeMethods.ResultCode,
                        mensaje = mensajeError.ToString()
                    });
                }
            }

            // The list holds no entries when the input was empty, and one entry per model otherwise.
            return resp;
        }
    }
}
