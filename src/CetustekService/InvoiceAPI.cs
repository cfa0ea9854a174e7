using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace InvPost.CetustekService {
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://webservice.cetustek.com/", ConfigurationName="CetustekService.InvoiceAPI")]
    public interface InvoiceAPI {
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/UploadCancelInvoiceRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/UploadCancelInvoiceResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [FaultContractAttribute(typeof(IOException), Action="http://webservice.cetustek.com/InvoiceAPI/UploadCancelInvoice/Fault/IOException", Name="IOException")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        UploadCancelInvoiceResponse UploadCancelInvoice(UploadCancelInvoiceRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/UploadCancelAllowanceRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/UploadCancelAllowanceResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [FaultContractAttribute(typeof(IOException), Action="http://webservice.cetustek.com/InvoiceAPI/UploadCancelAllowance/Fault/IOException", Name="IOException")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        UploadCancelAllowanceResponse UploadCancelAllowance(UploadCancelAllowanceRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/ApplyInvoiceNumberRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/ApplyInvoiceNumberResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        ApplyInvoiceNumberResponse ApplyInvoiceNumber(ApplyInvoiceNumberRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/DateTimeSyncRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/DateTimeSyncResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        DateTimeSyncResponse DateTimeSync(DateTimeSyncRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/TakeInvoiceNumberRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/TakeInvoiceNumberResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        TakeInvoiceNumberResponse TakeInvoiceNumber(TakeInvoiceNumberRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/UploadInvoiceRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/UploadInvoiceResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [FaultContractAttribute(typeof(IOException), Action="http://webservice.cetustek.com/InvoiceAPI/UploadInvoice/Fault/IOException", Name="IOException")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        UploadInvoiceResponse UploadInvoice(UploadInvoiceRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/QueryLoveCodeRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/QueryLoveCodeResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        QueryLoveCodeResponse QueryLoveCode(QueryLoveCodeRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/QueryOfficeInfoRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/QueryOfficeInfoResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        QueryOfficeInfoResponse QueryOfficeInfo(QueryOfficeInfoRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/UploadAllowanceRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/UploadAllowanceResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [FaultContractAttribute(typeof(Exception), Action="http://webservice.cetustek.com/InvoiceAPI/UploadAllowance/Fault/Exception", Name="Exception")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        UploadAllowanceResponse UploadAllowance(UploadAllowanceRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/UploadVoidInvoiceRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/UploadVoidInvoiceResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [FaultContractAttribute(typeof(IOException), Action="http://webservice.cetustek.com/InvoiceAPI/UploadVoidInvoice/Fault/IOException", Name="IOException")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        UploadVoidInvoiceResponse UploadVoidInvoice(UploadVoidInvoiceRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/QueryInvoiceStatusRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/QueryInvoiceStatusResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [FaultContractAttribute(typeof(IOException), Action="http://webservice.cetustek.com/InvoiceAPI/QueryInvoiceStatus/Fault/IOException", Name="IOException")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        QueryInvoiceStatusResponse QueryInvoiceStatus(QueryInvoiceStatusRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/RegisterInvoiceNumberRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/RegisterInvoiceNumberResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        RegisterInvoiceNumberResponse RegisterInvoiceNumber(RegisterInvoiceNumberRequest request);
        
        [OperationContractAttribute(Action="http://webservice.cetustek.com/InvoiceAPI/CheckInvoiceNumberRequest", ReplyAction="http://webservice.cetustek.com/InvoiceAPI/CheckInvoiceNumberResponse")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        [FaultContractAttribute(typeof(IOException), Action="http://webservice.cetustek.com/InvoiceAPI/CheckInvoiceNumber/Fault/IOException", Name="IOException")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="return")]
        CheckInvoiceNumberResponse CheckInvoiceNumber(CheckInvoiceNumberRequest request);
    }

    // The service's fault details; here, not in InvPost, so that only this contract finds them.
    public class IOException { }

    public class Exception { }
}
