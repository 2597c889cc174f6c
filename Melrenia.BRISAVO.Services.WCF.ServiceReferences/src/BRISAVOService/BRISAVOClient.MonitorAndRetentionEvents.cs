/*
 * Declares completion events on the client, each carrying its own typed event-args class; this
 * part of the partial class holds no state or logic, so results reach a subscriber only through
 * whatever code raises these events.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<IESEMT>, IESEMT {
        
        /// <summary>
        /// These are field-like events, so with no handler attached the backing delegate is null
        /// and any code raising it must check for that first.
        /// </summary>
        public event System.EventHandler<GetUserBalanceAndMaxCountCompletedEventArgs> GetUserBalanceAndMaxCountCompleted;
        
        public event System.EventHandler<CheckAccountFeeCompletedEventArgs> CheckAccountFeeCompleted;
        
        public event System.EventHandler<CheckAccountFeeOrNotCompletedEventArgs> CheckAccountFeeOrNotCompleted;
        
        public event System.EventHandler<CheckAccountTryCompletedEventArgs> CheckAccountTryCompleted;
        
        /// <summary>
        /// Count and data results come in separate events with distinct args types, as here and for
        /// retention IP data and monitor IP list dates, so one handler cannot serve both.
        /// </summary>
        public event System.EventHandler<GetMonitorIPDataCountCompletedEventArgs> GetMonitorIPDataCountCompleted;
        
        public event System.EventHandler<GetMonitorIPDataCompletedEventArgs> GetMonitorIPDataCompleted;
        
        public event System.EventHandler<GetRetentionIPDataCompletedEventArgs> GetRetentionIPDataCompleted;
        
        public event System.EventHandler<GetRetentionIPDataCountCompletedEventArgs> GetRetentionIPDataCountCompleted;
        
        public event System.EventHandler<GetMonitorCodeCompletedEventArgs> GetMonitorCodeCompleted;
        
        public event System.EventHandler<ApplyMonitorCodeCompletedEventArgs> ApplyMonitorCodeCompleted;
        
        /// <summary>
        /// Adding and deleting a retention IP report through separate events, so a caller wanting
        /// both outcomes subscribes to each.
        /// </summary>
        public event System.EventHandler<AddRetentionIPCompletedEventArgs> AddRetentionIPCompleted;
        
        public event System.EventHandler<DelRetentionIPCompletedEventArgs> DelRetentionIPCompleted;
        
        public event System.EventHandler<GetMonitorIPListDateCompletedEventArgs> GetMonitorIPListDateCompleted;
        
        public event System.EventHandler<GetMonitorIPListDateCountCompletedEventArgs> GetMonitorIPListDateCountCompleted;
        
        public event System.EventHandler<SyncLocalKeywordAndServerKeywordCompletedEventArgs> SyncLocalKeywordAndServerKeywordCompleted;
        
        public event System.EventHandler<AddInterceptionSetCompletedEventArgs> AddInterceptionSetCompleted;
        
        public event System.EventHandler<GetMetroMessagesCompletedEventArgs> GetMetroMessagesCompleted;
        
        public event System.EventHandler<SetMetroMessageReadCompletedEventArgs> SetMetroMessageReadCompleted;
        
        public event System.EventHandler<GetHuangLiCompletedEventArgs> GetHuangLiCompleted;
        
        public event System.EventHandler<FromSEMUpdateToSDTCompletedEventArgs> FromSEMUpdateToSDTCompleted;
        
        public event System.EventHandler<FromSEMUpdateToSDTTimeCompletedEventArgs> FromSEMUpdateToSDTTimeCompleted;
        
        /// <summary>
        /// Every handler takes the sender plus the typed args, following EventHandler&lt;T&gt;.
        /// </summary>
        public event System.EventHandler<AppendDorraLiaUserEnterpriseInfoCompletedEventArgs> AppendDorraLiaUserEnterpriseInfoCompleted;
    }
}
