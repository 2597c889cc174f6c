/*
 * Declares completion events on the partial service client, which derives from ClientBase over the
 * IESEMT contract and also implements that contract. Each event is a field-like event with its own
 * EventArgs type, so a handler receives an argument object typed for one operation. The events are
 * only declared in this file and none is raised here.
 */
namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System;
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT>, Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IESEMT {
        
        /// <summary>
        /// As a field-like event, its backing delegate stays null until a handler is attached, so
        /// code that raises it must check for null or use ?.Invoke, or a raise with no subscribers
        /// throws NullReferenceException.
        /// </summary>
        public event System.EventHandler<GetCompareKeywordCTRBySEMReportCompletedEventArgs> GetCompareKeywordCTRBySEMReportCompleted;
        
        public event System.EventHandler<GetQualityByAccountIdCompletedEventArgs> GetQualityByAccountIdCompleted;
        
        public event System.EventHandler<GetCompareKeywordCostCompletedEventArgs> GetCompareKeywordCostCompleted;
        
        public event System.EventHandler<GetCompareKeywordClickCompletedEventArgs> GetCompareKeywordClickCompleted;
        
        public event System.EventHandler<GetCompareKeywordImpressionCompletedEventArgs> GetCompareKeywordImpressionCompleted;
        
        public event System.EventHandler<GetCompareKeywordAveRankingCompletedEventArgs> GetCompareKeywordAveRankingCompleted;
        
        public event System.EventHandler<GetCompareKeywordCPCCompletedEventArgs> GetCompareKeywordCPCCompleted;
        
        public event System.EventHandler<GetCompareKeywordCTRCompletedEventArgs> GetCompareKeywordCTRCompleted;
        
        public event System.EventHandler<GetCompareKeywordScoreCompletedEventArgs> GetCompareKeywordScoreCompleted;
        
        public event System.EventHandler<GetQualityCompareByAccountIdCompletedEventArgs> GetQualityCompareByAccountIdCompleted;
        
        /// <summary>
        /// Handlers are multicast: attaching the same handler twice makes it run twice per raise,
        /// and removing it once leaves one copy attached.
        /// </summary>
        public event System.EventHandler<AddAccountCheckResultsCompletedEventArgs> AddAccountCheckResultsCompleted;
        
        public event System.EventHandler<GetOrderPermissionByAccountIdCompletedEventArgs> GetOrderPermissionByAccountIdCompleted;
        
        public event System.EventHandler<GetMonitorComputerCountByPermissionCompletedEventArgs> GetMonitorComputerCountByPermissionCompleted;
        
        public event System.EventHandler<GetYdzOrderCountCompletedEventArgs> GetYdzOrderCountCompleted;
        
        public event System.EventHandler<GetYdzIndexCountCompletedEventArgs> GetYdzIndexCountCompleted;
        
        public event System.EventHandler<GetExchangeCertificateInfoCompletedEventArgs> GetExchangeCertificateInfoCompleted;
        
        public event System.EventHandler<UseCertificateCompletedEventArgs> UseCertificateCompleted;
        
        public event System.EventHandler<GetExchangeFormPermissionCompletedEventArgs> GetExchangeFormPermissionCompleted;
        
        public event System.EventHandler<GetAccountExchangeFormPermissionCompletedEventArgs> GetAccountExchangeFormPermissionCompleted;
        
        public event System.EventHandler<GetPermissionByAccountIDListCompletedEventArgs> GetPermissionByAccountIDListCompleted;
        
        /// <summary>
        /// Each event is the operation name plus Completed, paired with an EventArgs class of the
        /// same stem; a new operation's event should keep that form so handler types line up.
        /// </summary>
        public event System.EventHandler<CNZZAddAdvertiseEnableCompletedEventArgs> CNZZAddAdvertiseEnableCompleted;
    }
}
