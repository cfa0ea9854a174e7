/*
 * Declares the request and response bodies that the InvoiceAPI channels send and receive; WCF
 * builds each SOAP body from the class's MessageContract and MessageBodyMember settings. Every
 * response carries one string part named return. Every request carries zero, one or two strings,
 * so an XML document such as an invoice travels as escaped text, not as child elements.
 */
using System.ServiceModel;

namespace InvPost {
    // The messages of the InvoiceAPI contracts, live and test alike: document/literal wrapped SOAP,
    // a request wrapped in its operation's name, a response in that name + "Response", parts unqualified.

    [MessageContract(WrapperName = "UploadInvoice", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadInvoiceRequest {
        /// <summary>
        /// The whole invoice document is one string, so the serializer escapes its markup; the
        /// receiver must parse the element's text again, as the test service does with
        /// XElement.Parse.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string invoicexml;
    }

    [MessageContract(WrapperName = "UploadInvoiceResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadInvoiceResponse {
        /// <summary>
        /// The @ lets the field take the keyword as its name, so the part is the element return
        /// that the reply is read from.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "UploadVoidInvoice", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadVoidInvoiceRequest {
        /// <summary>
        /// The example sends the very string it uploaded with UploadInvoice.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string invoicexml;
    }

    [MessageContract(WrapperName = "UploadVoidInvoiceResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadVoidInvoiceResponse {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "UploadCancelInvoice", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadCancelInvoiceRequest {
        [MessageBodyMember(Namespace = "", Order = 0)] public string invoicexml;
    }

    [MessageContract(WrapperName = "UploadCancelInvoiceResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadCancelInvoiceResponse {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "UploadAllowance", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadAllowanceRequest {
        /// <summary>
        /// The allowance document holds both its own number and the invoice's; the example builds
        /// both from the taken invoice number.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string allowancexml;
    }

    [MessageContract(WrapperName = "UploadAllowanceResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadAllowanceResponse {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "UploadCancelAllowance", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadCancelAllowanceRequest {
        [MessageBodyMember(Namespace = "", Order = 0)] public string allowancexml;
    }

    [MessageContract(WrapperName = "UploadCancelAllowanceResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class UploadCancelAllowanceResponse {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "QueryInvoiceStatus", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class QueryInvoiceStatusRequest {
        /// <summary>
        /// A bare invoice number, not a document, unlike the upload requests.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string invoicenumber;
    }

    [MessageContract(WrapperName = "QueryInvoiceStatusResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class QueryInvoiceStatusResponse {
        /// <summary>
        /// In the tests this is the invoice's state word, moving from uploaded to void to
        /// cancelled.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "QueryOfficeInfo", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class QueryOfficeInfoRequest {
        [MessageBodyMember(Namespace = "", Order = 0)] public string taxid;
    }

    [MessageContract(WrapperName = "QueryOfficeInfoResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class QueryOfficeInfoResponse {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "QueryLoveCode", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class QueryLoveCodeRequest {
        [MessageBodyMember(Namespace = "", Order = 0)] public string lovecode;
    }

    [MessageContract(WrapperName = "QueryLoveCodeResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class QueryLoveCodeResponse {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "ApplyInvoiceNumber", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class ApplyInvoiceNumberRequest {
        /// <summary>
        /// The count travels as text, such as "10" in the example; turning it into a number is left
        /// to the receiver, so a non-number still reaches the service.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string count;
    }

    [MessageContract(WrapperName = "ApplyInvoiceNumberResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class ApplyInvoiceNumberResponse {
        /// <summary>
        /// In the tests the range comes back as first-last, such as AB00000001-AB00000003 for a
        /// count of 3.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    /// <summary>
    /// With no body members, the request is just the empty wrapper element.
    /// </summary>
    [MessageContract(WrapperName = "TakeInvoiceNumber", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class TakeInvoiceNumberRequest { }

    [MessageContract(WrapperName = "TakeInvoiceNumberResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class TakeInvoiceNumberResponse {
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "RegisterInvoiceNumber", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class RegisterInvoiceNumberRequest {
        /// <summary>
        /// Order 0 puts startnumber ahead of endnumber inside the wrapper, since WCF writes body
        /// members by ascending Order.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string startnumber;
        [MessageBodyMember(Namespace = "", Order = 1)] public string endnumber;
    }

    [MessageContract(WrapperName = "RegisterInvoiceNumberResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class RegisterInvoiceNumberResponse {
        /// <summary>
        /// The reply is the count of numbers added, as text, such as "3" in the tests.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    [MessageContract(WrapperName = "CheckInvoiceNumber", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class CheckInvoiceNumberRequest {
        [MessageBodyMember(Namespace = "", Order = 0)] public string invoicenumber;
    }

    [MessageContract(WrapperName = "CheckInvoiceNumberResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class CheckInvoiceNumberResponse {
        /// <summary>
        /// In the tests this reads taken or free.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }

    /// <summary>
    /// Empty like TakeInvoiceNumberRequest; the wrapper element alone makes up the body.
    /// </summary>
    [MessageContract(WrapperName = "DateTimeSync", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class DateTimeSyncRequest { }

    [MessageContract(WrapperName = "DateTimeSyncResponse", WrapperNamespace = "http://webservice.cetustek.com/", IsWrapped = true)]
    public class DateTimeSyncResponse {
        /// <summary>
        /// The time comes back as a string, so the caller parses it; the tests use DateTime.Parse.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)] public string @return;
    }
}
