namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    public partial class BRISAVOClient : System.ServiceModel.ClientBase<BRISAVOService.IESEMT>, BRISAVOService.IESEMT {

        /// <remarks/>
        public event System.EventHandler<CNZZAddAdvertiseCompletedEventArgs> CNZZAddAdvertiseCompleted;

        /// <remarks/>
        public event System.EventHandler<GetLessPopulerProxyCompletedEventArgs> GetLessPopulerProxyCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ReleaseProxyCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteProxyCompleted;

        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AddQualithPercentForAccountCompleted;

        /// <remarks/>
        public event System.EventHandler<GetQualithPercentForAccountCompletedEventArgs> GetQualithPercentForAccountCompleted;

        /// <remarks/>
        public event System.EventHandler<OptimizationWarningDataClientCompletedEventArgs> OptimizationWarningDataClientCompleted;

        /// <remarks/>
        public event System.EventHandler<GetWarnCountByKpiClientCompletedEventArgs> GetWarnCountByKpiClientCompleted;

        /// <remarks/>
        public event System.EventHandler<GetKPIWarningDataClientCompletedEventArgs> GetKPIWarningDataClientCompleted;

        /// <remarks/>
        public event System.EventHandler<GetWarnDataByPageSizeClientCompletedEventArgs> GetWarnDataByPageSizeClientCompleted;

        /// <remarks/>
        public event System.EventHandler<GetKPISumCountClientCompletedEventArgs> GetKPISumCountClientCompleted;

        /// <remarks/>
        public event System.EventHandler<GetWarnLenghtByKpiCompletedEventArgs> GetWarnLenghtByKpiCompleted;

        /// <remarks/>
        public event System.EventHandler<GetPageSizeWarnDataByKPICompletedEventArgs> GetPageSizeWarnDataByKPICompleted;

        /// <remarks/>
        public event System.EventHandler<GetKPISumCountByKpiCompletedEventArgs> GetKPISumCountByKpiCompleted;

        /// <remarks/>
        public event System.EventHandler<AddAndGetExchangeFormForActivityCompletedEventArgs> AddAndGetExchangeFormForActivityCompleted;

        /// <remarks/>
        public event System.EventHandler<CheckUserPayAccountHasAmpleBalanceCompletedEventArgs> CheckUserPayAccountHasAmpleBalanceCompleted;

        /// <remarks/>
        public event System.EventHandler<GetUserPayAccountBalanceCompletedEventArgs> GetUserPayAccountBalanceCompleted;

        /// <remarks/>
        public event System.EventHandler<UploadUserSettingFileCompletedEventArgs> UploadUserSettingFileCompleted;

        /// <remarks/>
        public event System.EventHandler<InsertAgreementLogCompletedEventArgs> InsertAgreementLogCompleted;

        /// <remarks/>
        public event System.EventHandler<CheckHasAgreementCompletedEventArgs> CheckHasAgreementCompleted;

        /// <remarks/>
        public event System.EventHandler<CheckUserBalanceCompletedEventArgs> CheckUserBalanceCompleted;
    }
}
