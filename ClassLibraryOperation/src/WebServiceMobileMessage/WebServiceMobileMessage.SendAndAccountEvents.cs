/*
 * Declares a set of public events on a web service client class derived from
 * SoapHttpClientProtocol, the .NET Framework base class for XML Web service client proxies. Each
 * event is named for the completion of one service operation and adds no logic of its own. Callers
 * attach handlers with += and detach them with -=.
 */
namespace ClassLibraryOperation.WebServiceMobileMessage {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class WebServiceMobileMessage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event has its own delegate type, so a handler method can be attached only to events
        /// whose delegate signatures it matches.
        /// </summary>
        public event getCysalinStaffCompletedEventHandler getCysalinStaffCompleted;
        
        public event getCysalinHKMethodCompletedEventHandler getCysalinHKMethodCompleted;
        
        public event getAccountAddMoneyListCompletedEventHandler getAccountAddMoneyListCompleted;
        
        public event getKQStaffDSCompletedEventHandler getKQStaffDSCompleted;

        /// <summary>
        /// Like every event here, this is a field-like event: with no subscribers its backing
        /// delegate is null, so any code raising it must test for null before invoking.
        /// </summary>
        public event saveKQStaffInfoCompletedEventHandler saveKQStaffInfoCompleted;

        public event getCertainAccountAddressListDSCompletedEventHandler getCertainAccountAddressListDSCompleted;

        public event saveMessageStateCompletedEventHandler saveMessageStateCompleted;

        public event saveBindComputerSCompletedEventHandler saveBindComputerSCompleted;

        public event saveManageSaleMessageSetInfoCompletedEventHandler saveManageSaleMessageSetInfoCompleted;

        public event savePOSSaleMessageSetInfoCompletedEventHandler savePOSSaleMessageSetInfoCompleted;

        /// <summary>
        /// Attaching several handlers makes a multicast delegate; when the event is raised, they
        /// run one after another in the order they were added.
        /// </summary>
        public event checkMessageAcountHaveEnoughMoneyCompletedEventHandler checkMessageAcountHaveEnoughMoneyCompleted;

        public event insertWaitSendedMessageCompletedEventHandler insertWaitSendedMessageCompleted;

        public event insertTestWaitSendedMessageCompletedEventHandler insertTestWaitSendedMessageCompleted;

        public event upLoadMemberMessageCompletedEventHandler upLoadMemberMessageCompleted;

        public event insertWaitSendedMessageServiceCompletedEventHandler insertWaitSendedMessageServiceCompleted;

        /// <summary>
        /// This is a separate event from insertWaitSendedMessageServiceCompleted above, so a
        /// handler attached to one is never invoked through the other.
        /// </summary>
        public event insertWaitSendedMessageService01CompletedEventHandler insertWaitSendedMessageService01Completed;

        public event insertAddressListCompletedEventHandler insertAddressListCompleted;

        public event insertCheckOnWorkMessageCompletedEventHandler insertCheckOnWorkMessageCompleted;

        public event getWaitSendMessageListCompletedEventHandler getWaitSendMessageListCompleted;

        public event getWaitSendConfirmMessageListCompletedEventHandler getWaitSendConfirmMessageListCompleted;

        public event getMessageParasCompletedEventHandler getMessageParasCompleted;

        public event executeMessageTransCompletedEventHandler executeMessageTransCompleted;

        public event checkMessageCanSendCompletedEventHandler checkMessageCanSendCompleted;

        public event checkExistLoginKQMessageCompletedEventHandler checkExistLoginKQMessageCompleted;

        /// <summary>
        /// Removing a handler with -= that was never added leaves the event unchanged and does not
        /// throw.
        /// </summary>
        public event checkMessageCanSendMobileMessageServiceCompletedEventHandler checkMessageCanSendMobileMessageServiceCompleted;

        /// <summary>
        /// This event name and some below start with a capital letter. Subscribers must match that
        /// casing exactly, since C# names are case-sensitive.
        /// </summary>
        public event InsertAddMoneyListCompletedEventHandler InsertAddMoneyListCompleted;

        public event UpdateAddMoneyListCompletedEventHandler UpdateAddMoneyListCompleted;

        public event DeleteAddMoneyListCompletedEventHandler DeleteAddMoneyListCompleted;

        public event getNewAddMoneyIDCompletedEventHandler getNewAddMoneyIDCompleted;

        public event getUserTerminateTimeCompletedEventHandler getUserTerminateTimeCompleted;

        public event addMoneyIDExistCompletedEventHandler addMoneyIDExistCompleted;

        /// <summary>
        /// Outside this class the event can only be subscribed to or unsubscribed from; only the
        /// class itself can raise it or read its delegate.
        /// </summary>
        public event ClearUserAccountMoneyCompletedEventHandler ClearUserAccountMoneyCompleted;
    }
}
