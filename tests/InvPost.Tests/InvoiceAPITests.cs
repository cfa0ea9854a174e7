/*
 * xUnit builds a new instance of the class for each test and disposes it afterwards. Every test
 * therefore gets its own Service with an empty number pool and a counter at zero, which is why the
 * expected numbers start at AB00000001. The constructor picks a port, starts the service and opens
 * a channel of the live contract. Tests of the other contract open their own channel through Open.
 * UploadedInvoice chains apply, take and upload to give a test an invoice in the uploaded state.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using InvoiceService;
using Xunit;

namespace InvPost.Tests {
    // Each test calls the contracts over HTTP to a stand-in service of its own on a free loopback port.
    public class InvoiceAPITests : IDisposable {
        private readonly Service _service;
        private readonly EndpointAddress _address;
        private readonly CetustekService.InvoiceAPI _api;

        public InvoiceAPITests() {
            // Binding port 0 lets the system choose a free port; the probe is stopped at once so
            // that the Service's HttpListener can bind that same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string address = $"http://localhost:{((IPEndPoint)probe.LocalEndpoint).Port}/InvoiceAPI/";
            probe.Stop();
            // The Service starts listening and starts its serving thread in its constructor, so
            // calls can be made right away.
            _service = new Service(address);
            _address = new EndpointAddress(address);
            _api = Open<CetustekService.InvoiceAPI>();
        }

        /// <summary>
        /// Closing the listener makes the serving thread's wait for a request fail, which ends that
        /// thread.
        /// </summary>
        public void Dispose() {
            _service.Dispose();
        }

        private T Open<T>() {
            // Both contracts reach the same address, and the service tells operations apart only
            // by the body's wrapper element name.
            return new ChannelFactory<T>(new BasicHttpBinding(), _address).CreateChannel();
        }

        private string UploadedInvoice() {
            // The range reply is ignored; on a fresh service, the number taken next is the one
            // just applied for.
            _api.ApplyInvoiceNumber(new ApplyInvoiceNumberRequest { count = "1" });
            string number = _api.TakeInvoiceNumber(new TakeInvoiceNumberRequest()).@return;
            _api.UploadInvoice(new UploadInvoiceRequest { invoicexml = $"<Invoice><InvoiceNumber>{number}</InvoiceNumber></Invoice>" });
            return number;
        }

        [Fact]
        public void ApplyTakeAndCheckInvoiceNumbers() {
            // The counter starts at zero, so three numbers run from AB00000001 to AB00000003 and
            // come back as first-last.
            Assert.Equal("AB00000001-AB00000003", _api.ApplyInvoiceNumber(new ApplyInvoiceNumberRequest { count = "3" }).@return);
            // Taking gives the lowest free number in sorted order.
            Assert.Equal("AB00000001", _api.TakeInvoiceNumber(new TakeInvoiceNumberRequest()).@return);
            Assert.Equal("taken", _api.CheckInvoiceNumber(new CheckInvoiceNumberRequest { invoicenumber = "AB00000001" }).@return);
            Assert.Equal("free", _api.CheckInvoiceNumber(new CheckInvoiceNumberRequest { invoicenumber = "AB00000002" }).@return);
        }

        [Fact]
        public void RegisterInvoiceNumbersThroughTheTestContract() {
            var api = Open<CetustekServiceTest.InvoiceAPI>();
            // CD00000005 to CD00000007 adds three numbers, none of them held before, so the reply
            // is 3.
            Assert.Equal("3", api.RegisterInvoiceNumber(new RegisterInvoiceNumberRequest { startnumber = "CD00000005", endnumber = "CD00000007" }).@return);
            // The pool holds only the registered numbers, so the lowest free one is the first
            // registered.
            Assert.Equal("CD00000005", api.TakeInvoiceNumber(new TakeInvoiceNumberRequest()).@return);
        }

        [Fact]
        public void InvoiceIsUploadedQueriedVoidedAndCancelled() {
            string number = UploadedInvoice();
            Assert.Equal("uploaded", _api.QueryInvoiceStatus(new QueryInvoiceStatusRequest { invoicenumber = number }).@return);
            string invoice = $"<Invoice><InvoiceNumber>{number}</InvoiceNumber></Invoice>";
            Assert.Equal(number, _api.UploadVoidInvoice(new UploadVoidInvoiceRequest { invoicexml = invoice }).@return);
            Assert.Equal("void", _api.QueryInvoiceStatus(new QueryInvoiceStatusRequest { invoicenumber = number }).@return);
            // Cancelling after a void is accepted, because the service checks only that the
            // invoice was uploaded, not its current state.
            Assert.Equal(number, _api.UploadCancelInvoice(new UploadCancelInvoiceRequest { invoicexml = invoice }).@return);
            Assert.Equal("cancelled", _api.QueryInvoiceStatus(new QueryInvoiceStatusRequest { invoicenumber = number }).@return);
        }

        [Fact]
        public void AllowanceIsUploadedAndCancelled() {
            string allowance = $"<Allowance><AllowanceNumber>AL1</AllowanceNumber><InvoiceNumber>{UploadedInvoice()}</InvoiceNumber></Allowance>";
            // UploadAllowance needs its invoice in state uploaded, which UploadedInvoice provides.
            Assert.Equal("AL1", _api.UploadAllowance(new UploadAllowanceRequest { allowancexml = allowance }).@return);
            Assert.Equal("AL1", _api.UploadCancelAllowance(new UploadCancelAllowanceRequest { allowancexml = allowance }).@return);
        }

        [Fact]
        public void LoveCodeAndOfficeAreLookedUpThroughTheTestContract() {
            var api = Open<CetustekServiceTest.InvoiceAPI>();
            Assert.Equal("Green Hills Animal Shelter", api.QueryLoveCode(new QueryLoveCodeRequest { lovecode = "123" }).@return);
            Assert.Equal("Example Trading Co., Ltd.", api.QueryOfficeInfo(new QueryOfficeInfoRequest { taxid = "12345678" }).@return);
        }

        [Fact]
        public void DateTimeSyncGivesTheServiceTime() {
            DateTime time = DateTime.Parse(_api.DateTimeSync(new DateTimeSyncRequest()).@return);
            // The service formats local time to the second, so a window of a minute either way
            // allows for the round trip.
            Assert.InRange(time, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void ErrorsArriveAsTheDeclaredFaultsOrInReturn() {
            // An unknown number makes the service answer with a fault whose detail is IOException,
            // which the client surfaces as the typed fault.
            Assert.Throws<FaultException<CetustekService.IOException>>(
                () => _api.CheckInvoiceNumber(new CheckInvoiceNumberRequest { invoicenumber = "ZZ00000001" }));
            string allowance = "<Allowance><AllowanceNumber>AL1</AllowanceNumber><InvoiceNumber>ZZ00000001</InvoiceNumber></Allowance>";
            // UploadAllowance is the one operation whose fault detail is Exception instead.
            Assert.Throws<FaultException<CetustekService.Exception>>(
                () => _api.UploadAllowance(new UploadAllowanceRequest { allowancexml = allowance }));
            // With nothing applied for, the pool is empty, and the error comes back as return
            // text, not as a fault.
            Assert.StartsWith("Error", _api.TakeInvoiceNumber(new TakeInvoiceNumberRequest()).@return);
        }
    }
}
