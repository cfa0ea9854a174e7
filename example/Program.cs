// Runs one invoice through the e-invoice service at the address given as the argument,
// such as http://localhost:8090/InvoiceAPI/, and prints each reply in order.
using System;
using System.ServiceModel;
using InvPost;
using InvPost.CetustekService;

// Records each operation's reply, or its fault message, in a collection keyed by operation name,
// then prints them in the order they were added. The calls follow a fixed order: a number is
// applied for and taken, and then the invoice built from it is uploaded, queried, given an
// allowance and voided.
var replies = new FitsCollection<string>();
InvoiceAPI api = new ChannelFactory<InvoiceAPI>(new BasicHttpBinding(), new EndpointAddress(args[0])).CreateChannel();

// Only a FaultException is caught, so any other failure, such as an unreachable address, ends the
// program.
void Call(string psOperation, Func<string> call) {
    try {
        replies[psOperation] = call();
    } catch (FaultException e) {
        replies[psOperation] = "fault: " + e.Message;
    }
}

Call("DateTimeSync", () => api.DateTimeSync(new DateTimeSyncRequest()).@return);
Call("ApplyInvoiceNumber", () => api.ApplyInvoiceNumber(new ApplyInvoiceNumberRequest { count = "10" }).@return);
Call("TakeInvoiceNumber", () => api.TakeInvoiceNumber(new TakeInvoiceNumberRequest()).@return);
// If taking failed, this holds the fault text or whatever the service returned, and the later
// calls carry it as is.
string number = replies["TakeInvoiceNumber"];
string invoice = $"<Invoice><InvoiceNumber>{number}</InvoiceNumber></Invoice>";
string allowance = $"<Allowance><AllowanceNumber>AL{number}</AllowanceNumber><InvoiceNumber>{number}</InvoiceNumber></Allowance>";
Call("UploadInvoice", () => api.UploadInvoice(new UploadInvoiceRequest { invoicexml = invoice }).@return);
Call("QueryInvoiceStatus", () => api.QueryInvoiceStatus(new QueryInvoiceStatusRequest { invoicenumber = number }).@return);
Call("UploadAllowance", () => api.UploadAllowance(new UploadAllowanceRequest { allowancexml = allowance }).@return);
Call("UploadVoidInvoice", () => api.UploadVoidInvoice(new UploadVoidInvoiceRequest { invoicexml = invoice }).@return);

foreach (string key in replies.Keys) {
    Console.WriteLine(key + ": " + replies[key]);
}
