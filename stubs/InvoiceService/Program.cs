// Stand-in for the e-invoice web service, which can't be had here: a small SOAP 1.1 endpoint that
// listens on the prefix given as its first argument (such as http://localhost:8090/InvoiceAPI/) and
// answers the InvoiceAPI contract's 13 operations from an in-memory pool of invoice numbers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;

namespace InvoiceService {
    public class Program {
        public static void Main(string[] args) {
            using (new Service(args[0])) {
                Console.WriteLine("Listening on " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }

    public class Service : IDisposable {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Ns = "http://webservice.cetustek.com/";
        private static readonly Dictionary<string, string> LoveCodes = new Dictionary<string, string> {
            ["123"] = "Green Hills Animal Shelter", ["8585"] = "Harbour Food Bank",
        };
        private static readonly Dictionary<string, string> Offices = new Dictionary<string, string> {
            ["12345678"] = "Example Trading Co., Ltd.", ["87654321"] = "Northwind Office Supplies",
        };

        private readonly HttpListener _listener = new HttpListener();
        private readonly SortedDictionary<string, bool> _pool = new SortedDictionary<string, bool>(); // number -> taken
        private readonly Dictionary<string, string> _invoices = new Dictionary<string, string>();    // number -> state
        private readonly Dictionary<string, string> _allowances = new Dictionary<string, string>();  // number -> state
        private int _next;

        public Service(string psPrefix) {
            _listener.Prefixes.Add(psPrefix);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose() {
            _listener.Close();
        }

        private void Serve() {
            while (_listener.IsListening) {
                HttpListenerContext context;
                try {
                    context = _listener.GetContext();
                } catch (Exception) {
                    return;
                }
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                string op = call.Name.LocalName;
                XElement body;
                try {
                    string reply = Answer(op, name => (string)call.Element(name) ?? "");
                    body = new XElement(Ns + (op + "Response"), new XElement("return", reply));
                } catch (Exception e) {
                    // Operations that declare a fault report errors as one; the others say them in return.
                    context.Response.StatusCode = 500;
                    body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", e.Message),
                        new XElement("detail", new XElement(Ns + (op == "UploadAllowance" ? "Exception" : "IOException"))));
                }
                context.Response.ContentType = "text/xml; charset=utf-8";
                new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body))
                    .Save(context.Response.OutputStream);
                context.Response.Close();
            }
        }

        private string Answer(string psOperation, Func<string, string> arg) {
            switch (psOperation) {
                case "ApplyInvoiceNumber": {
                    if (!int.TryParse(arg("count"), out int count) || count < 1) {
                        return "Error: count must be a positive whole number";
                    }
                    string first = null, last = null;
                    for (int i = 0; i < count; i++) {
                        do {
                            last = "AB" + (++_next).ToString("D8");
                        } while (_pool.ContainsKey(last));
                        _pool[last] = false;
                        first ??= last;
                    }
                    return first + "-" + last;
                }
                case "RegisterInvoiceNumber": {
                    string start = arg("startnumber"), end = arg("endnumber");
                    if (!IsNumber(start) || !IsNumber(end) || start[..2] != end[..2] || string.CompareOrdinal(start, end) > 0) {
                        return "Error: startnumber and endnumber must have the same two letters, start not after end";
                    }
                    int added = 0;
                    for (int n = int.Parse(start[2..]), last = int.Parse(end[2..]); n <= last; n++) {
                        if (_pool.TryAdd(start[..2] + n.ToString("D8"), false)) {
                            added++;
                        }
                    }
                    return added.ToString();
                }
                case "TakeInvoiceNumber": {
                    string free = _pool.FirstOrDefault(p => !p.Value).Key;
                    if (free == null) {
                        return "Error: no free invoice number";
                    }
                    _pool[free] = true;
                    return free;
                }
                case "CheckInvoiceNumber": {
                    if (!_pool.TryGetValue(arg("invoicenumber"), out bool taken)) {
                        throw new Exception("Not an invoice number of the pool");
                    }
                    return taken ? "taken" : "free";
                }
                case "UploadInvoice": {
                    string number = Field(arg("invoicexml"), "InvoiceNumber");
                    if (!_pool.TryGetValue(number, out bool taken) || !taken || _invoices.ContainsKey(number)) {
                        throw new Exception("Not a taken invoice number, or already uploaded: " + number);
                    }
                    _invoices[number] = "uploaded";
                    return number;
                }
                case "UploadVoidInvoice":
                    return SetState(_invoices, Field(arg("invoicexml"), "InvoiceNumber"), "void");
                case "UploadCancelInvoice":
                    return SetState(_invoices, Field(arg("invoicexml"), "InvoiceNumber"), "cancelled");
                case "UploadAllowance": {
                    string allowance = Field(arg("allowancexml"), "AllowanceNumber");
                    string invoice = Field(arg("allowancexml"), "InvoiceNumber");
                    if (_invoices.GetValueOrDefault(invoice) != "uploaded" || _allowances.ContainsKey(allowance)) {
                        throw new Exception("No open invoice " + invoice + ", or allowance " + allowance + " already uploaded");
                    }
                    _allowances[allowance] = "uploaded";
                    return allowance;
                }
                case "UploadCancelAllowance":
                    return SetState(_allowances, Field(arg("allowancexml"), "AllowanceNumber"), "cancelled");
                case "QueryInvoiceStatus":
                    return _invoices.TryGetValue(arg("invoicenumber"), out string state) ? state : throw new Exception("Unknown invoice");
                case "QueryLoveCode":
                    return LoveCodes.TryGetValue(arg("lovecode"), out string charity) ? charity : "No such love code";
                case "QueryOfficeInfo":
                    return Offices.TryGetValue(arg("taxid"), out string office) ? office : "No such tax id";
                case "DateTimeSync":
                    return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                default:
                    throw new Exception("Unknown operation " + psOperation);
            }
        }

        private static bool IsNumber(string psNumber) {
            return Regex.IsMatch(psNumber, @"^[A-Z]{2}\d{8}$");
        }

        private static string Field(string psXml, string psName) {
            return XElement.Parse(psXml).Descendants().FirstOrDefault(e => e.Name.LocalName == psName)?.Value ?? "";
        }

        private static string SetState(Dictionary<string, string> pStates, string psNumber, string psState) {
            if (!pStates.ContainsKey(psNumber)) {
                throw new Exception("Not uploaded: " + psNumber);
            }
            pStates[psNumber] = psState;
            return psNumber;
        }
    }
}
